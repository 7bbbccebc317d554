// Database stand-in: SQL Server does not run here, so this System.Data.SqlClient.SqlConnection (it takes
// the framework's place inside this assembly) hands on to MySqlConnector and MariaDB. Its command
// bridges two things SQL Server does that MariaDB does not: a stored procedure call may leave out
// parameters (each declared one left out is sent as NULL), and a table-valued parameter (a DataTable)
// is sent as JSON array text, which the procedure reads with JSON_TABLE.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using MySqlConnector;
using Newtonsoft.Json;

namespace System.Data.SqlClient
{
    /// <summary>
    /// Real SqlClient reports the SQL Server version here, but this stub reports the version string
    /// of the MariaDB server it is connected to.
    /// </summary>
    public sealed class SqlConnection : DbConnection
    {
        private readonly MySqlConnection _inner;

        public SqlConnection(string connectionString)
        {
            _inner = new MySqlConnection(connectionString);
        }

        public override string ConnectionString
        {
            get { return _inner.ConnectionString; }
            set { _inner.ConnectionString = value; }
        }

        public override string Database => _inner.Database;
        public override string DataSource => _inner.DataSource;
        public override string ServerVersion => _inner.ServerVersion;
        public override ConnectionState State => _inner.State;

        public override void ChangeDatabase(string databaseName) => _inner.ChangeDatabase(databaseName);
        public override void Close() => _inner.Close();
        public override void Open() => _inner.Open();

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => _inner.BeginTransaction(isolationLevel);

        protected override DbCommand CreateDbCommand() => new ProcedureCommand(_inner.CreateCommand(), this);

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _inner.Dispose();
            }
            base.Dispose(disposing);
        }

        private sealed class ProcedureCommand : DbCommand
        {
            private readonly MySqlCommand _command;
            private DbConnection _connection;

            public ProcedureCommand(MySqlCommand command, DbConnection connection)
            {
                _command = command;
                _connection = connection;
            }

            public override string CommandText { get => _command.CommandText; set => _command.CommandText = value; }
            public override int CommandTimeout { get => _command.CommandTimeout; set => _command.CommandTimeout = value; }
            public override CommandType CommandType { get => _command.CommandType; set => _command.CommandType = value; }
            public override bool DesignTimeVisible { get; set; }
            public override UpdateRowSource UpdatedRowSource { get => _command.UpdatedRowSource; set => _command.UpdatedRowSource = value; }
            protected override DbConnection DbConnection { get => _connection; set => _connection = value; }
            protected override DbParameterCollection DbParameterCollection => _command.Parameters;
            protected override DbTransaction DbTransaction { get => _command.Transaction; set => _command.Transaction = (MySqlTransaction)value; }

            public override void Cancel() => _command.Cancel();
            public override void Prepare() => _command.Prepare();
            protected override DbParameter CreateDbParameter() => _command.CreateParameter();

            public override int ExecuteNonQuery()
            {
                Complete();
                return _command.ExecuteNonQuery();
            }

            public override object ExecuteScalar()
            {
                Complete();
                return _command.ExecuteScalar();
            }

            protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
            {
                Complete();
                return _command.ExecuteReader(behavior);
            }

            /// <summary>
            /// Sends each DataTable as JSON text and, for a stored procedure, adds every declared
            /// parameter the call left out as NULL.
            /// </summary>
            private void Complete()
            {
                foreach (MySqlParameter parameter in _command.Parameters)
                {
                    if (parameter.Value is DataTable table)
                    {
                        // Real SqlClient sends a DataTable as a table-valued parameter of a
                        // declared table type, but this stub replaces it with its JSON array text
                        // before running.
                        parameter.Value = JsonConvert.SerializeObject(table);
                    }
                }
                if (_command.CommandType != CommandType.StoredProcedure)
                {
                    return;
                }
                var given = new HashSet<string>(
                    _command.Parameters.Cast<MySqlParameter>().Select(p => p.ParameterName.TrimStart('@')),
                    StringComparer.OrdinalIgnoreCase);
                var declared = new List<string>();
                using (var lookup = new MySqlCommand(
                    "SELECT PARAMETER_NAME FROM information_schema.PARAMETERS WHERE SPECIFIC_SCHEMA = DATABASE() AND SPECIFIC_NAME = @name AND PARAMETER_NAME IS NOT NULL",
                    _command.Connection))
                {
                    lookup.Parameters.AddWithValue("@name", _command.CommandText);
                    using (var reader = lookup.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            declared.Add(reader.GetString(0));
                        }
                    }
                }
                foreach (string name in declared.Where(n => !given.Contains(n)))
                {
                    // Real SqlClient sends only the parameters that were given, and SQL Server
                    // then uses each omitted parameter's declared default or fails when it has
                    // none. Here every omitted one is bound to NULL, even where a default exists.
                    _command.Parameters.AddWithValue("@" + name, DBNull.Value);
                }
            }
        }
    }
}
