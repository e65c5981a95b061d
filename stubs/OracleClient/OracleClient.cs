// Stand-in for .NET Framework's System.Data.OracleClient, holding only the members that src/ uses.
// It hands every call on to MariaDB through MySqlConnector; stubs/ww02.sql holds the procedures.
using System.Data.Common;
using MySqlConnector;

namespace System.Data.OracleClient
{
    public enum OracleType
    {
        VarChar
    }

    public sealed class OracleConnection
    {
        readonly MySqlConnection connection;

        /// <summary>
        /// Takes Oracle's form, data source=HOST:PORT/SERVICE;User ID=...;Password=..., and keeps
        /// the server, port, user and password; the service and Oracle's other keys are dropped.
        /// </summary>
        public OracleConnection(string connectionString)
        {
            DbConnectionStringBuilder oracle = new DbConnectionStringBuilder { ConnectionString = connectionString };
            string[] dataSource = oracle["data source"].ToString().Split('/')[0].Split(':');
            MySqlConnectionStringBuilder mariaDb = new MySqlConnectionStringBuilder
            {
                Server = dataSource[0],
                UserID = oracle["User ID"].ToString(),
                Password = oracle["Password"].ToString()
            };
            if (dataSource.Length > 1)
                mariaDb.Port = uint.Parse(dataSource[1]);
            connection = new MySqlConnection(mariaDb.ConnectionString);
        }

        public ConnectionState State
        {
            get { return connection.State; }
        }

        public void Open()
        {
            connection.Open();
        }

        public void Close()
        {
            connection.Close();
        }

        public OracleCommand CreateCommand()
        {
            return new OracleCommand(connection.CreateCommand());
        }
    }

    public sealed class OracleCommand
    {
        readonly MySqlCommand command;

        internal OracleCommand(MySqlCommand command)
        {
            this.command = command;
            Parameters = new OracleParameterCollection(command.Parameters);
        }

        public CommandType CommandType
        {
            get { return command.CommandType; }
            set { command.CommandType = value; }
        }

        public string CommandText
        {
            get { return command.CommandText; }
            set { command.CommandText = value; }
        }

        public OracleParameterCollection Parameters { get; }

        public int ExecuteNonQuery()
        {
            return command.ExecuteNonQuery();
        }
    }

    public sealed class OracleParameterCollection
    {
        readonly MySqlParameterCollection parameters;

        internal OracleParameterCollection(MySqlParameterCollection parameters)
        {
            this.parameters = parameters;
        }

        /// <summary>
        /// OracleType has only VarChar, so every parameter is a MariaDB VARCHAR of the given size.
        /// An output that the procedure leaves NULL reads back as DBNull.
        /// </summary>
        public MySqlParameter Add(string name, OracleType type, int size)
        {
            return parameters.Add(name, MySqlDbType.VarChar, size);
        }

        public MySqlParameter this[string name]
        {
            get { return parameters[name]; }
        }
    }

    /// <summary>
    /// src/ only declares a field of this type.
    /// </summary>
    public sealed class OracleDataReader
    {
    }
}
