// Stand-in for SQL Server Compact (System.Data.SqlServerCe), which does not run here.
// It holds only the members that the Utilities' DBManager calls, and hands the work on to
// SQLite through Mono.Data.Sqlite: the .sdf file named by the Data Source is an SQLite
// database (the Briderex Librarian stand-in writes it). The T-SQL that the given queries use
// and SQLite lacks is rewritten before it runs.
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeConnection : IDisposable
    {
        internal readonly SqliteConnection Connection;

        public SqlCeConnection(string connectionString)
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            // The Data Source is a Windows path: a backslash separates its folders.
            string path = ((string)builder["Data Source"]).Replace('\\', '/');
            Connection = new SqliteConnection("Data Source=" + path + ";Version=3;FailIfMissing=True");
        }

        public void Open()
        {
            Connection.Open();
        }

        public void Dispose()
        {
            Connection.Dispose();
        }
    }

    public sealed class SqlCeCommand : IDisposable
    {
        private static readonly Regex DateDiffSeconds = new Regex(
            @"DATEDIFF\(\s*s\s*,\s*([^,]+?)\s*,\s*CONVERT\(\s*DATETIME\s*,\s*('[^']*')\s*\)\s*\)", RegexOptions.IgnoreCase);
        private static readonly Regex BracedGuid = new Regex(@"'\{([0-9A-Fa-f]{8}(-[0-9A-Fa-f]{4}){3}-[0-9A-Fa-f]{12})\}'");

        private readonly SqliteCommand command;

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            command = new SqliteCommand(Rewrite(commandText), connection.Connection);
        }

        public CommandType CommandType
        {
            get { return command.CommandType; }
            set { command.CommandType = value; }
        }

        public IDataReader ExecuteReader()
        {
            return command.ExecuteReader();
        }

        public void Dispose()
        {
            command.Dispose();
        }

        /// <summary>
        /// DATEDIFF(s, a, CONVERT(DATETIME, 'x')) becomes the seconds from a to x, and a GUID
        /// literal in braces becomes the text that SQLite holds for a uniqueidentifier.
        /// </summary>
        private static string Rewrite(string sql)
        {
            sql = DateDiffSeconds.Replace(sql, "(strftime('%s', $2) - strftime('%s', $1))");
            return BracedGuid.Replace(sql, m => "'" + m.Groups[1].Value.ToLowerInvariant() + "'");
        }
    }
}
