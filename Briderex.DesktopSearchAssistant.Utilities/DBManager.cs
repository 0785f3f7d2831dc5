using System;
using System.Data;
using System.Data.SqlServerCe;

namespace Briderex.DesktopSearchAssistant.Utilities
{
    public enum DataProvider
    {
        SqlCe,
        PostgreSql,
        OleDb
    }

    public interface IDBManager : IDisposable
    {
        string ConnectionString { get; set; }
        IDataReader DataReader { get; }
        void Open();
        IDataReader ExecuteReader(CommandType commandType, string commandText);
    }

    /// <summary>
    /// Opens the catalog database of the given provider and runs queries on it; the reader of
    /// the last query stays in DataReader.
    /// </summary>
    public sealed class DBManager : IDBManager
    {
        private readonly DataProvider provider;
        private SqlCeConnection connection;

        public DBManager(DataProvider provider)
        {
            this.provider = provider;
        }

        public string ConnectionString { get; set; }

        public IDataReader DataReader { get; private set; }

        public void Open()
        {
            if (provider != DataProvider.SqlCe)
            {
                throw new NotSupportedException(provider.ToString());
            }
            connection = new SqlCeConnection(ConnectionString);
            connection.Open();
        }

        public IDataReader ExecuteReader(CommandType commandType, string commandText)
        {
            // The command is left to the reader, which still reads through it.
            SqlCeCommand command = new SqlCeCommand(commandText, connection);
            command.CommandType = commandType;
            DataReader = command.ExecuteReader();
            return DataReader;
        }

        public void Dispose()
        {
            if (DataReader != null)
            {
                DataReader.Dispose();
            }
            if (connection != null)
            {
                connection.Dispose();
            }
        }
    }
}
