// Stand-in for System.Data.SqlClient.SqlConnection / SqlTransaction over MariaDB (MySqlConnector).
// Declared in the global namespace, so the project's `using System.Data.SqlClient;` files bind to
// these types before the real ones. Written from this project's callers: only the members they use.
using System;
using System.Data;
using MySqlConnector;

public class SqlConnection : IDisposable
{
    internal readonly MySqlConnection Inner = new MySqlConnection();
    private string connectionString = "";

    public SqlConnection()
    {
    }

    public SqlConnection(string connectionString)
    {
        ConnectionString = connectionString;
    }

    /// <summary>Keeps the SQL Server text the caller gave; MariaDB gets its translation.</summary>
    public string ConnectionString
    {
        get { return connectionString; }
        set
        {
            Inner.ConnectionString = SqlDialect.TranslateConnectionString(value);
            connectionString = value ?? "";
        }
    }

    public ConnectionState State
    {
        get { return Inner.State; }
    }

    public void Open()
    {
        SqlException.Run(() => { Inner.Open(); return 0; });
    }

    public void Close()
    {
        Inner.Close();
    }

    public SqlTransaction BeginTransaction()
    {
        return new SqlTransaction(SqlException.Run(() => Inner.BeginTransaction()), this);
    }

    public void Dispose()
    {
        Inner.Dispose();
    }
}

public class SqlTransaction : IDisposable
{
    internal readonly MySqlTransaction Inner;

    internal SqlTransaction(MySqlTransaction inner, SqlConnection connection)
    {
        Inner = inner;
        Connection = connection;
    }

    /// <summary>The connection that began it; null once it is committed or rolled back.</summary>
    public SqlConnection Connection { get; private set; }

    public void Commit()
    {
        SqlException.Run(() => { Inner.Commit(); return 0; });
        Connection = null;
    }

    public void Rollback()
    {
        SqlException.Run(() => { Inner.Rollback(); return 0; });
        Connection = null;
    }

    public void Dispose()
    {
        Inner.Dispose();
    }
}
