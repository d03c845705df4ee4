// Stand-in for the Jet OLE DB provider, which runs on Windows alone: SQLite does the work.
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        internal SqliteConnection sqlite;
        public OleDbConnection(string connectionString) { sqlite = new SqliteConnection(connectionString); }
        public void Open() { sqlite.Open(); }
        public void Close() { sqlite.Close(); }
    }

    public class OleDbCommand
    {
        private SqliteCommand command;
        public OleDbCommand(string SQL, OleDbConnection connection) { command = new SqliteCommand(SQL, connection.sqlite); }
        /// <summary>
        /// Returns the command itself, not a parameter collection as in System.Data, so only
        /// AddWithValue is reachable.
        /// </summary>
        public OleDbCommand Parameters { get { return this; } }
        public void AddWithValue(string name, object value) { command.Parameters.AddWithValue(null, value); }
        public IDataReader ExecuteReader() { return command.ExecuteReader(); }

        public int ExecuteNonQuery()
        {
            try { return command.ExecuteNonQuery(); }
            catch (SqliteException e) { throw new OleDbException(e.Message); }
        }
    }

    public class OleDbException : Exception { public OleDbException(string message) : base(message) { } }
}
