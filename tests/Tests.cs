/*
 * Drives Form1 through adding, logging in and deleting, with a timer closing any second open form
 * and counting it, and returns the number of failed checks as the exit code. Each Check prints a
 * failure and carries on, so later steps still run.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace autoLogin
{
    class Tests
    {
        static int failed, dialogs;

        static void Check(bool ok, string job)
        {
            if (!ok) { failed++; Console.WriteLine("FAILED: " + job); }
        }

        static int Main()
        {
            new Timer { Enabled = true }.Tick += delegate
            {
                if (Application.OpenForms.Count > 1) { Application.OpenForms[1].Close(); dialogs++; }
            };
            Form1 form = new Form1();
            form.Show();
            form.user.Text = "ann";
            form.pwd.Text = "p'w";
            // The repeated alias a is expected to leave only two rows.
            foreach (string alias in new[] { "a", "b", "a" })
            {
                form.alias.Text = alias;
                form.url.Text = "file://" + Path.GetFullPath(alias);
                form.add.PerformClick();
            }
            Check(form.list.Items.Count == 2, "add");
            form.login.PerformClick();
            Check(dialogs == 4, "page not loaded");
            // The submit input has no name, so only u and p should be posted, to the file post
            // beside b.
            File.WriteAllText("b", "<form action='post'><input name=\"u\"><INPUT type=password name=p><input type=submit></form>");
            form.list.SelectedIndex = 1;
            form.login.PerformClick();
            Check(File.ReadAllText("post") == "u=ann&p=p'w", "log in");
            form.delete.PerformClick();
            form.Close();
            form = new Form1();
            Check(form.list.Items.Count == 1 && form.list.Text == "a", "delete, restart");
            Console.WriteLine(failed + " failed");
            return failed;
        }
    }
}
