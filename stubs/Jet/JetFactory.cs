// Stand-in for Access/Jet ("System.Data.OleDb", "Microsoft.Jet.OLEDB.4.0"), which Mono lacks.
// It hands every call on to SQLite through Mono.Data.Sqlite, reads "Data Source=" from the Jet
// connection string, turns Jet's "select top N" into SQLite's "limit N" and gives whole numbers
// back as Int32, as Jet does. The program's config names it for the provider name.
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;

namespace Stubs.Jet
{
    /// <summary>
    /// A Jet-shaped provider whose connections and commands each wrap a SQLite object from the
    /// shared factory in Sqlite.
    /// </summary>
    public class JetFactory : DbProviderFactory
    {
        public static readonly JetFactory Instance = new JetFactory();

        internal static DbProviderFactory Sqlite = (DbProviderFactory)Type.GetType(
            "Mono.Data.Sqlite.SqliteFactory, Mono.Data.Sqlite, Version=4.0.0.0, Culture=neutral, PublicKeyToken=0738eb9f132ed756", true)
            .GetField("Instance").GetValue(null);

        public override DbConnection CreateConnection()
        {
            return new JetConnection();
        }

        public override DbCommand CreateCommand()
        {
            return new JetCommand();
        }
    }

    public class JetConnection : DbConnection
    {
        private string connectionString = "";
        internal DbConnection Inner = JetFactory.Sqlite.CreateConnection();

        public override string ConnectionString
        {
            get { return connectionString; }
            set
            {
                connectionString = value;
                Match m = Regex.Match(value, @"Data Source=([^;]*)", RegexOptions.IgnoreCase);
                // Only Data Source is kept; Provider and every other key of the Jet string are
                // dropped, where OleDb would apply them.
                Inner.ConnectionString = "Data Source=" + m.Groups[1].Value.Trim().Replace('\\', Path.DirectorySeparatorChar);
            }
        }
        public override string Database { get { return Inner.Database; } }
        public override string DataSource { get { return Inner.DataSource; } }
        public override string ServerVersion { get { return Inner.ServerVersion; } }
        public override ConnectionState State { get { return Inner.State; } }

        public override void Open()
        {
            string path = Regex.Match(Inner.ConnectionString, "Data Source=(.*)").Groups[1].Value;
            // A missing file fails with FileNotFoundException here, where OleDb reports an
            // OleDbException; SQLite alone would create an empty database.
            if (!File.Exists(path))
            {
                throw new FileNotFoundException("Could not find file '" + path + "'.", path);
            }
            Inner.Open();
        }
        public override void Close() { Inner.Close(); }
        public override void ChangeDatabase(string databaseName) { Inner.ChangeDatabase(databaseName); }
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return Inner.BeginTransaction(isolationLevel); }
        protected override DbCommand CreateDbCommand() { return new JetCommand { Connection = this }; }
        protected override void Dispose(bool disposing)
        {
            if (disposing) Inner.Dispose();
            base.Dispose(disposing);
        }
    }

    public class JetCommand : DbCommand
    {
        private DbCommand inner = JetFactory.Sqlite.CreateCommand();
        private JetConnection connection;
        private string commandText = "";

        public override string CommandText
        {
            get { return commandText; }
            set
            {
                commandText = value;
                Match m = Regex.Match(value, @"^\s*select\s+top\s+(\d+)\s+(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                inner.CommandText = m.Success ? "select " + m.Groups[2].Value + " limit " + m.Groups[1].Value : value;
            }
        }
        public override int CommandTimeout { get { return inner.CommandTimeout; } set { inner.CommandTimeout = value; } }
        public override CommandType CommandType { get { return inner.CommandType; } set { inner.CommandType = value; } }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get { return inner.UpdatedRowSource; } set { inner.UpdatedRowSource = value; } }
        protected override DbConnection DbConnection
        {
            get { return connection; }
            set { connection = (JetConnection)value; inner.Connection = connection == null ? null : connection.Inner; }
        }
        protected override DbParameterCollection DbParameterCollection { get { return inner.Parameters; } }
        protected override DbTransaction DbTransaction { get { return inner.Transaction; } set { inner.Transaction = value; } }

        public override void Cancel() { inner.Cancel(); }
        public override void Prepare() { inner.Prepare(); }
        protected override DbParameter CreateDbParameter() { return inner.CreateParameter(); }
        public override int ExecuteNonQuery() { return inner.ExecuteNonQuery(); }

        public override object ExecuteScalar()
        {
            object value = inner.ExecuteScalar();
            return value is long ? (object)Convert.ToInt32(value) : value;
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            DataTable table = new DataTable();
            using (DbDataReader reader = inner.ExecuteReader())
            {
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    Type type = reader.GetFieldType(i);
                    table.Columns.Add(reader.GetName(i), type == typeof(long) ? typeof(int) : type);
                }
                object[] values = new object[reader.FieldCount];
                while (reader.Read())
                {
                    reader.GetValues(values);
                    for (int i = 0; i < values.Length; i++)
                    {
                        if (values[i] is long) values[i] = Convert.ToInt32(values[i]);
                    }
                    table.Rows.Add(values);
                }
            }
            return table.CreateDataReader();
        }
    }
}
