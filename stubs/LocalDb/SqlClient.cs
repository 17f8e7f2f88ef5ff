// Stand-in for SQL Server LocalDB: the System.Data.SqlClient types and members that GalmeRel calls, compiled into
// the program from source (a source type takes precedence over System.Data's). The attached database is an SQLite
// file at the AttachDbFilename path, handled by Mono's Mono.Data.Sqlite; the T-SQL the program sends is turned into
// SQLite's dialect where the two differ, and every SQL error is thrown as SqlException.
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    public sealed class SqlException : DbException
    {
        internal SqlException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    public sealed class SqlConnection : IDisposable
    {
        internal readonly SqliteConnection inner;
        internal readonly string file;

        public SqlConnection()
        {
        }

        public SqlConnection(string connectionString)
        {
            // Backslashes in the path are read as folder separators.
            file = Regex.Match(connectionString, "AttachDbFilename=([^;]*)", RegexOptions.IgnoreCase).Groups[1].Value.Replace('\\', '/');
            inner = new SqliteConnection("Data Source=" + file + ";Version=3;");
        }

        public ConnectionState State
        {
            get { return inner == null ? ConnectionState.Closed : inner.State; }
        }

        /// <summary>
        /// A missing database file is created from the script of the same name beside it; an existing file is
        /// never replaced.
        /// </summary>
        public void Open()
        {
            if (inner == null)
            {
                throw new InvalidOperationException("The ConnectionString property has not been initialized.");
            }
            string script = Path.ChangeExtension(file, ".sql");
            bool create = !File.Exists(file);
            if (create && !File.Exists(script))
            {
                throw new SqlException("Cannot attach the file '" + file + "' as database.", null);
            }
            Sql.Run(() =>
            {
                inner.Open();
                if (create)
                {
                    foreach (string statement in File.ReadAllText(script).Split(';').Where(s => s.Trim() != ""))
                    {
                        Sql.Command(statement, this, null).ExecuteNonQuery();
                    }
                }
                return 0;
            });
        }

        public void Close()
        {
            if (inner != null)
            {
                inner.Close();
            }
        }

        public SqlTransaction BeginTransaction()
        {
            if (State != ConnectionState.Open)
            {
                throw new InvalidOperationException("BeginTransaction requires an open and available Connection.");
            }
            return new SqlTransaction(inner.BeginTransaction());
        }

        public void Dispose()
        {
            Close();
        }
    }

    public sealed class SqlTransaction : IDisposable
    {
        readonly SqliteTransaction inner;

        internal SqlTransaction(SqliteTransaction inner)
        {
            this.inner = inner;
        }

        public void Commit()
        {
            inner.Commit();
        }

        public void Rollback()
        {
            inner.Rollback();
        }

        public void Dispose()
        {
            inner.Dispose();
        }
    }

    public sealed class SqlParameterCollection
    {
        internal readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public void AddWithValue(string parameterName, object value)
        {
            values[parameterName.TrimStart('@')] = value;
        }
    }

    public sealed class SqlCommand : IDisposable
    {
        public SqlCommand()
        {
            CommandTimeout = 30;
            Parameters = new SqlParameterCollection();
        }

        public SqlCommand(string cmdText, SqlConnection connection) : this()
        {
            CommandText = cmdText;
            Connection = connection;
        }

        public string CommandText { get; set; }
        public SqlConnection Connection { get; set; }
        public int CommandTimeout { get; set; }
        public SqlParameterCollection Parameters { get; private set; }

        public int ExecuteNonQuery()
        {
            if (Connection == null || Connection.State != ConnectionState.Open)
            {
                throw new InvalidOperationException("ExecuteNonQuery requires an open and available Connection.");
            }
            // BACKUP DATABASE [name] TO DISK = 'file' writes a copy of the attached database to the file.
            Match backup = Regex.Match(CommandText, @"^\s*BACKUP\s+DATABASE\s+\[(.*)\]\s+TO\s+DISK\s*=\s*'(.*)'\s*;?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (backup.Success)
            {
                if (Path.GetFullPath(backup.Groups[1].Value.Replace('\\', '/')) != Path.GetFullPath(Connection.file))
                {
                    throw new SqlException("Database '" + backup.Groups[1].Value + "' does not exist. Make sure that the name is entered correctly.", null);
                }
                return Sql.Run(() => Sql.Command("VACUUM INTO '" + backup.Groups[2].Value.Replace('\\', '/') + "'", Connection, null).ExecuteNonQuery());
            }
            return Sql.Run(() => Sql.Command(CommandText, Connection, Parameters).ExecuteNonQuery());
        }

        public void Dispose()
        {
        }
    }

    public sealed class SqlDataAdapter
    {
        readonly string query;
        readonly SqlConnection connection;

        public SqlDataAdapter(string selectCommandText, SqlConnection selectConnection)
        {
            query = selectCommandText;
            connection = selectConnection;
        }

        /// <summary>
        /// Like SqlClient's, opens a closed connection and closes it again.
        /// </summary>
        public int Fill(DataTable dataTable)
        {
            return Sql.Run(() => new SqliteDataAdapter(Sql.Command(query, connection, null)).Fill(dataTable));
        }
    }

    [Flags]
    public enum SqlBulkCopyOptions
    {
        Default = 0,
        KeepIdentity = 1
    }

    public sealed class SqlRowsCopiedEventArgs : EventArgs
    {
        public SqlRowsCopiedEventArgs(long rowsCopied)
        {
            RowsCopied = rowsCopied;
        }

        public long RowsCopied { get; private set; }
    }

    public delegate void SqlRowsCopiedEventHandler(object sender, SqlRowsCopiedEventArgs e);

    public sealed class SqlBulkCopyColumnMappingCollection
    {
        internal readonly List<KeyValuePair<string, string>> mappings = new List<KeyValuePair<string, string>>();

        public void Add(string sourceColumn, string destinationColumn)
        {
            mappings.Add(new KeyValuePair<string, string>(sourceColumn, destinationColumn));
        }
    }

    public sealed class SqlBulkCopy : IDisposable
    {
        readonly SqlConnection connection;

        public SqlBulkCopy(SqlConnection connection)
        {
            this.connection = connection;
            ColumnMappings = new SqlBulkCopyColumnMappingCollection();
        }

        /// <summary>
        /// The rows go through the connection, so they join a transaction open on it.
        /// </summary>
        public SqlBulkCopy(SqlConnection connection, SqlBulkCopyOptions copyOptions, SqlTransaction externalTransaction) : this(connection)
        {
        }

        public string DestinationTableName { get; set; }
        public SqlBulkCopyColumnMappingCollection ColumnMappings { get; private set; }
        public int BatchSize { get; set; }
        public int NotifyAfter { get; set; }
        public event SqlRowsCopiedEventHandler SqlRowsCopied;

        /// <summary>
        /// Inserts every row of the table, copying each mapped source column into its destination column.
        /// </summary>
        public void WriteToServer(DataTable table)
        {
            List<KeyValuePair<string, string>> mappings = ColumnMappings.mappings;
            string insert = "insert into " + DestinationTableName + "(" + string.Join(",", mappings.Select(m => m.Value)) +
                ") values(" + string.Join(",", mappings.Select((m, i) => "@p" + i)) + ")";
            long copied = 0;
            foreach (DataRow row in table.Rows)
            {
                SqlCommand command = new SqlCommand(insert, connection);
                for (int i = 0; i < mappings.Count; i++)
                {
                    command.Parameters.AddWithValue("p" + i, row[mappings[i].Key]);
                }
                command.ExecuteNonQuery();
                copied++;
                if (NotifyAfter > 0 && copied % NotifyAfter == 0 && SqlRowsCopied != null)
                {
                    SqlRowsCopied(this, new SqlRowsCopiedEventArgs(copied));
                }
            }
        }

        public void Dispose()
        {
        }
    }

    static class Sql
    {
        internal static T Run<T>(Func<T> action)
        {
            try
            {
                return action();
            }
            catch (SqliteException e)
            {
                throw new SqlException(e.Message, e);
            }
        }

        /// <summary>
        /// Only the parameters the statement names are bound; a date is bound in the text form of stored dates.
        /// </summary>
        internal static SqliteCommand Command(string text, SqlConnection connection, SqlParameterCollection parameters)
        {
            SqliteCommand command = new SqliteCommand(Translate(text), connection.inner);
            if (parameters != null)
            {
                foreach (KeyValuePair<string, object> parameter in parameters.values.Where(p => Regex.IsMatch(text, "@" + p.Key + @"\b")))
                {
                    object value = parameter.Value is DateTime ? ((DateTime)parameter.Value).ToString("yyyy-MM-dd HH:mm:ss") : parameter.Value;
                    command.Parameters.AddWithValue("@" + parameter.Key, value);
                }
            }
            return command;
        }

        /// <summary>
        /// convert(date, x) is the date part of x; a date-only literal means that day at 00:00:00, so a date stored
        /// in a datetime column and a date compared with one agree; INT IDENTITY PRIMARY KEY numbers the rows.
        /// </summary>
        internal static string Translate(string sql)
        {
            sql = Regex.Replace(sql, @"convert\s*\(\s*date\s*,\s*([^)]*)\)", "datetime(date($1))", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"'(\d{4}-\d{2}-\d{2})'", "'$1 00:00:00'");
            return Regex.Replace(sql, @"\bINT\s+IDENTITY\s+PRIMARY\s+KEY\b", "INTEGER PRIMARY KEY AUTOINCREMENT", RegexOptions.IgnoreCase);
        }
    }
}
