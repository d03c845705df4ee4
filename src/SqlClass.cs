/*
 * Wraps one OLE DB connection to a password-protected Jet database file in the application's base
 * folder; openConn must be called first, since Add, Delete and Close all use the connection it
 * creates.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;

namespace autoLogin
{
    class SqlClass
    {
        private OleDbConnection conn;

        public OleDbConnection openConn()
        {
            string connectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + AppDomain.CurrentDomain.SetupInformation.ApplicationBase + @"Login.dll;Jet OLEDB:Database Password=YOUR_DB_PASSWORD";

            conn = new OleDbConnection(connectionString);

            conn.Open();

            return conn;
        }

        public void Add(string SQL, params string[] values)
        {
            OleDbCommand cmd = new OleDbCommand(SQL, conn);
            // Parameters are positional: each value binds to the next ? placeholder in SQL, in
            // order.
            foreach (string value in values) cmd.Parameters.AddWithValue("?", value);
            try
            {
                cmd.ExecuteNonQuery();
                MessageBox.Show("添加成功");
            }
            catch (OleDbException)
            {
                // Every OleDbException is reported as an existing alias entry.
                MessageBox.Show("已存在该别名项！");
            }
        }

        public void Delete(string ID)
        {

            string SQL = "delete from  QQAABBCCKK where ID=?";
            OleDbCommand cmd = new OleDbCommand(SQL, conn);
            // A null ID is sent as DBNull.
            cmd.Parameters.AddWithValue("?", (object)ID ?? DBNull.Value);
            cmd.ExecuteNonQuery();
        }

        public void Close()
        {

            conn.Close();
        }
    }
}
