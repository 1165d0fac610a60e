// Stands in for the framework's System.Data.OracleClient (an Oracle server): hands InitInfo's calls on to PostgreSQL through Npgsql.
using System.Text.RegularExpressions;
using Npgsql;

namespace System.Data.OracleClient
{
    public sealed class OracleConnection
    {
        internal readonly NpgsqlConnection Conn;

        // "User ID=u;Password=p;Data Source=(DESCRIPTION=(ADDRESS=(HOST=h)(PORT=n))(CONNECT_DATA=(SERVICE_NAME=db)))"
        public OracleConnection(string connectionString)
        {
            Func<string, string> get = key => Regex.Match(connectionString, key + @"\s*=\s*([^;)]*?)\s*[;)]").Groups[1].Value;
            Conn = new NpgsqlConnection(new NpgsqlConnectionStringBuilder
            {
                Username = get("User ID"), Password = get("Password"), Host = get("HOST"),
                Port = int.Parse(get("PORT")), Database = get("SERVICE_NAME")
            }.ConnectionString);
        }

        public void Open() { Conn.Open(); }
        public void Close() { Conn.Close(); }
    }

    public sealed class OracleCommand
    {
        readonly NpgsqlCommand cmd = new NpgsqlCommand();
        OracleConnection con;

        public OracleCommand() { Parameters = new OracleParameterCollection(cmd.Parameters); }
        public OracleConnection Connection { get { return con; } set { con = value; cmd.Connection = value.Conn; } }
        public string CommandText { get { return cmd.CommandText; } set { cmd.CommandText = value; } }
        // Npgsql takes Oracle's ":name" placeholders as they are.
        public OracleParameterCollection Parameters { get; }
        public OracleDataReader ExecuteReader() { return new OracleDataReader(cmd.ExecuteReader()); }
    }

    public sealed class OracleParameterCollection
    {
        readonly NpgsqlParameterCollection p;
        internal OracleParameterCollection(NpgsqlParameterCollection p) { this.p = p; }
        public void AddWithValue(string parameterName, object value) { p.AddWithValue(parameterName, value); }
        public void Clear() { p.Clear(); }
    }

    public sealed class OracleDataReader
    {
        readonly NpgsqlDataReader r;
        internal OracleDataReader(NpgsqlDataReader r) { this.r = r; }
        public bool Read() { return r.Read(); }
        public void Close() { r.Close(); }
        public object this[int i] { get { return r[i]; } }
        // PostgreSQL folds unquoted names to lower case; Npgsql's lookup by name ignores case.
        public object this[string name] { get { return r[name]; } }
    }
}
