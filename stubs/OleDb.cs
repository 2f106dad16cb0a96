// Stand-in for the Jet OLE DB provider, on SQLite through Mono.Data.Sqlite.
using System.Collections.Generic;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        internal readonly SqliteConnection Sqlite;
        public OleDbConnection(string connectionString) => Sqlite = new SqliteConnection(connectionString);
        public void Open() => Sqlite.Open();
        public void Dispose() => Sqlite.Dispose();
    }

    public class OleDbCommand : IDisposable
    {
        readonly SqliteCommand command;
        public OleDbCommand(string sql, OleDbConnection connection) => command = new SqliteCommand(sql, connection.Sqlite);
        public void Dispose() => command.Dispose();

        public OleDbDataReader ExecuteReader(CommandBehavior behavior)
        {
            try { return new OleDbDataReader(command.ExecuteReader(behavior)); }
            catch (SqliteException e) { throw new OleDbException(e); }
        }
    }

    public class OleDbDataReader : IDisposable
    {
        readonly SqliteDataReader reader;
        internal OleDbDataReader(SqliteDataReader reader) => this.reader = reader;
        public bool Read() => reader.Read();
        public object this[int i] => reader[i];
        public void Dispose() => reader.Dispose();
    }

    public class OleDbException : Exception
    {
        /// <summary>
        /// The real Errors is an OleDbErrorCollection of OleDbError objects, while this stub holds
        /// the caught SqliteException itself.
        /// </summary>
        public readonly List<Exception> Errors;
        internal OleDbException(SqliteException e) : base(e.Message) => Errors = new List<Exception> { e };
    }
}
