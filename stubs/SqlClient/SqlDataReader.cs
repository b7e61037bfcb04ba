// Stand-in for System.Data.SqlClient.SqlDataReader and SqlDataAdapter over MariaDB
// (MySqlConnector). Written from this project's callers: only the members they use.
using System;
using System.Data;
using MySqlConnector;

public class SqlDataReader : IDisposable
{
    private readonly MySqlDataReader inner;
    private readonly SqlParameterCollection parameters;

    internal SqlDataReader(MySqlDataReader inner, SqlParameterCollection parameters)
    {
        this.inner = inner;
        this.parameters = parameters;
    }

    public bool HasRows
    {
        get { return inner.HasRows; }
    }

    public int FieldCount
    {
        get { return inner.FieldCount; }
    }

    public object this[string name]
    {
        get { return inner[name]; }
    }

    public object this[int ordinal]
    {
        get { return inner[ordinal]; }
    }

    public bool Read()
    {
        return SqlException.Run(() => inner.Read());
    }

    public bool NextResult()
    {
        return SqlException.Run(() => inner.NextResult());
    }

    /// <summary>As with SQL Server, output parameters are filled once the reader is closed.</summary>
    public void Close()
    {
        inner.Close();
        parameters.CopyOutputs();
    }

    public void Dispose()
    {
        Close();
    }
}

public class SqlDataAdapter : IDisposable
{
    public SqlDataAdapter(SqlCommand selectCommand)
    {
        SelectCommand = selectCommand;
    }

    public SqlDataAdapter(string selectCommandText, SqlConnection connection)
        : this(new SqlCommand(selectCommandText, connection))
    {
    }

    public SqlCommand SelectCommand { get; set; }

    /// <summary>Each result set becomes a table: "Table", "Table1", ... as with SQL Server.</summary>
    public int Fill(DataSet dataSet)
    {
        return Fill(a => a.Fill(dataSet));
    }

    public int Fill(DataSet dataSet, string srcTable)
    {
        return Fill(a => a.Fill(dataSet, srcTable));
    }

    public int Fill(DataTable dataTable)
    {
        return Fill(a => a.Fill(dataTable));
    }

    private int Fill(Func<MySqlDataAdapter, int> fill)
    {
        using (MySqlCommand command = SelectCommand.Build())
        using (MySqlDataAdapter adapter = new MySqlDataAdapter(command))
            return SqlException.Run(() => fill(adapter));
    }

    public void Dispose()
    {
    }
}
