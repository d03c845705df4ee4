/*
 * Keeps a list of login entries in the QQAABBCCKK table: Add and Delete pass the fields or the
 * selected ID to SqlClass and then call Reload, and Login passes the selected row's URL, user name
 * and password to Login. Reload reruns one select command built on the constructor's connection
 * and rebinds the list.
 */
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace autoLogin
{
    public class Form1 : Form
    {
        private SqlClass sql = new SqlClass();
        private OleDbCommand select;
        internal ListBox list = new ListBox { Dock = DockStyle.Left, DisplayMember = "ID" };
        internal TextBox alias = new TextBox(), url = new TextBox(), user = new TextBox(), pwd = new TextBox { PasswordChar = '*' };
        internal Button add = new Button(), delete = new Button(), login = new Button();

        public Form1()
        {
            string[] names = { "别名", "网址", "用户名", "密码", "添加", "删除", "登录" };
            Control[] controls = { alias, url, user, pwd, add, delete, login, list };
            Controls.AddRange(controls);
            for (int i = 0; i < names.Length; i++)
            {
                if (i < 4) Controls.Add(new Label { Text = names[i], Left = 135, Top = 13 + 30 * i });
                else controls[i].Text = names[i];
                // Rows step 30 pixels, so pwd (i=3) sits at top 100 beside its label at 103; the
                // list is left out of the loop and stays docked left.
                controls[i].SetBounds(185, 10 + 30 * i, 95, 25);
            }
            add.Click += delegate { sql.Add("insert into QQAABBCCKK values(?,?,?,?)", alias.Text, url.Text, user.Text, pwd.Text); Reload(); };
            delete.Click += delegate { sql.Delete((string)Selected["ID"]); Reload(); };
            login.Click += delegate { new Login().HttpLogining((string)Selected["URL"], (string)Selected["UserName"], (string)Selected["Pwd"]); };
            FormClosed += delegate { sql.Close(); };
            select = new OleDbCommand("select * from QQAABBCCKK", sql.openConn());
            Reload();
        }

        /// <summary>
        /// Items come out as DataRowView because the list is bound to a DataTable.
        /// </summary>
        private DataRowView Selected { get { return (DataRowView)list.SelectedItem; } }

        private void Reload()
        {
            DataTable logins = new DataTable();
            logins.Load(select.ExecuteReader());
            list.DataSource = logins;
        }
    }
}
