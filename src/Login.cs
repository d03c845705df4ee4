/*
 * Drives a visible Internet Explorer window through COM to sign in to a web page. It navigates to
 * the URL and polls until the page reports complete. It then puts the user name in text inputs and
 * the password in password inputs, and clicks a submit button. If the page never completes within
 * the poll limit, a message box is shown instead.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SHDocVw;
using mshtml;
namespace autoLogin
{
    class Login
    {
        [DllImport("kernel32.dll")]
        public static extern int WinExec(string exeName, int operType);
        public void HttpLogining(String URL, String user, String pwd)
        {
            int i = 0;
            bool flag = false;
            InternetExplorer browser = new InternetExplorerClass();
            object Nil = null;
            // Navigate takes its optional arguments by ref, so one null object is passed for all
            // four.
            browser.Navigate(URL,ref Nil,ref Nil,ref Nil,ref Nil);
            browser.Visible = true;
            bool waiting = true;
            // The loop body is the if/else below; polling never sleeps, so the limit counts
            // checks, not time.
            while (waiting)

                if (browser.ReadyState == tagREADYSTATE.READYSTATE_COMPLETE)
                {
                    waiting = false;
                    HTMLDocumentClass myDocumentclass = 
                        (HTMLDocumentClass)browser.Document;

                    IHTMLElementCollection input_collection;//Inputs  
                    input_collection = myDocumentclass.getElementsByTagName("INPUT");

                    foreach (IHTMLInputElement inputTag in input_collection)
                    {//填写用户名
                        if (inputTag.type == "text")
                        {
                            inputTag.value = user;
                        }
                    }
                    foreach (IHTMLInputElement inputTag in input_collection)
                    {//填写密码
                        if (inputTag.type == "password")
                        {
                            // Without a password field, flag stays false and nothing is submitted.
                            flag = true;
                            inputTag.value = pwd;
                        }
                    }
                    foreach (HTMLInputElement inputTag in input_collection)
                    {//点击提交
                        if (inputTag.type == "submit" && flag == true)
                        {
                            inputTag.click();
                            flag = false;
                            // Only the first submit button is clicked.
                            break;
                        }
                    }
                }
                else
                {
                    i++;

                    if (i == 300000)
                    {
                        MessageBox.Show("你要打开的网页太慢,请稍后再试~~~");
                        waiting = false;
                    }
                }
        }
    }
}
