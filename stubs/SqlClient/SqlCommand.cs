// Stand-in for System.Data.SqlClient.SqlCommand, SqlParameter and SqlParameterCollection over
// MariaDB (MySqlConnector). A StoredProcedure command becomes a procedure call; text commands are
// sent after SqlDialect.Rewrite. Written from this project's callers: only the members they use.
using System;
using System.Collections.Generic;
using System.Data;
using MySqlConnector;

/// <summary>
/// Each execution builds a new MySqlCommand from the kept text and parameters, maps MySqlException
/// to SqlException, and copies output values back into the SqlParameter objects; ExecuteReader
/// leaves that copy to the reader's Close.
/// </summary>
public class SqlCommand : IDisposable
{
    private readonly SqlParameterCollection parameters = new SqlParameterCollection();

    public SqlCommand()
    {
        CommandText = "";
        CommandType = CommandType.Text;
    }

    public SqlCommand(string commandText) : this(commandText, null)
    {
    }

    public SqlCommand(string commandText, SqlConnection connection)
    {
        CommandText = commandText;
        Connection = connection;
        CommandType = CommandType.Text;
    }

    public string CommandText { get; set; }

    public CommandType CommandType { get; set; }

    public SqlConnection Connection { get; set; }

    public SqlTransaction Transaction { get; set; }

    /// <summary>
    /// Starts at 0 here, which keeps MySqlConnector's default timeout; SqlClient starts at 30
    /// seconds and reads 0 as no limit.
    /// </summary>
    public int CommandTimeout { get; set; }

    public SqlParameterCollection Parameters
    {
        get { return parameters; }
    }

    /// <summary>Builds the MariaDB command for one execution.</summary>
    internal MySqlCommand Build()
    {
        MySqlCommand command = new MySqlCommand(SqlDialect.Rewrite(CommandText), Connection == null ? null : Connection.Inner)
        {
            CommandType = CommandType,
            Transaction = Transaction == null ? null : Transaction.Inner,
        };
        if (CommandTimeout > 0)
            command.CommandTimeout = CommandTimeout;
        foreach (SqlParameter p in parameters)
        {
            p.Inner = new MySqlParameter(p.ParameterName, p.Value ?? DBNull.Value);
            // An input value may go to a procedure's OUTPUT parameter, as SQL Server allows: an
            // input parameter's direction is left unset, so MySqlConnector takes the procedure's
            // own (IN, or INOUT for an OUT/INOUT one, whose value is then not copied back).
            if (p.Direction != ParameterDirection.Input)
                p.Inner.Direction = p.Direction;
            command.Parameters.Add(p.Inner);
        }
        return command;
    }

    private T Execute<T>(Func<MySqlCommand, T> run)
    {
        using (MySqlCommand command = Build())
        {
            T result = SqlException.Run(() => run(command));
            parameters.CopyOutputs();
            return result;
        }
    }

    public int ExecuteNonQuery()
    {
        return Execute(c => c.ExecuteNonQuery());
    }

    public object ExecuteScalar()
    {
        return Execute(c => c.ExecuteScalar());
    }

    public SqlDataReader ExecuteReader()
    {
        MySqlCommand command = Build();
        return new SqlDataReader(SqlException.Run(() => command.ExecuteReader()), parameters);
    }

    public void Dispose()
    {
    }
}

public class SqlParameter
{
    internal MySqlParameter Inner;

    public SqlParameter()
    {
        Direction = ParameterDirection.Input;
    }

    public SqlParameter(string parameterName, object value) : this()
    {
        ParameterName = parameterName;
        Value = value;
    }

    public SqlParameter(string parameterName, SqlDbType dbType) : this()
    {
        ParameterName = parameterName;
        SqlDbType = dbType;
    }

    public SqlParameter(string parameterName, SqlDbType dbType, int size) : this(parameterName, dbType)
    {
        Size = size;
    }

    public string ParameterName { get; set; }

    public object Value { get; set; }

    /// <summary>
    /// Kept but ignored, like Size: Build sends only name, value and direction, whereas SqlClient
    /// sends these as the parameter's type and length.
    /// </summary>
    public SqlDbType SqlDbType { get; set; }

    public int Size { get; set; }

    public ParameterDirection Direction { get; set; }
}

public class SqlParameterCollection : IEnumerable<SqlParameter>
{
    private readonly List<SqlParameter> items = new List<SqlParameter>();

    public int Count
    {
        get { return items.Count; }
    }

    public SqlParameter this[int index]
    {
        get { return items[index]; }
    }

    public SqlParameter this[string parameterName]
    {
        // An unknown name gives null here; SqlClient's collection throws IndexOutOfRangeException.
        get { return items.Find(p => string.Equals(p.ParameterName, parameterName, StringComparison.OrdinalIgnoreCase)); }
    }

    public SqlParameter Add(SqlParameter value)
    {
        items.Add(value);
        return value;
    }

    public SqlParameter Add(string parameterName, object value)
    {
        return Add(new SqlParameter(parameterName, value));
    }

    public SqlParameter Add(string parameterName, SqlDbType sqlDbType)
    {
        return Add(new SqlParameter(parameterName, sqlDbType));
    }

    public SqlParameter Add(string parameterName, SqlDbType sqlDbType, int size)
    {
        return Add(new SqlParameter(parameterName, sqlDbType, size));
    }

    public SqlParameter AddWithValue(string parameterName, object value)
    {
        return Add(new SqlParameter(parameterName, value));
    }

    public void Insert(int index, SqlParameter value)
    {
        items.Insert(index, value);
    }

    public void Clear()
    {
        items.Clear();
    }

    /// <summary>Output and InputOutput values come back from the last execution.</summary>
    internal void CopyOutputs()
    {
        foreach (SqlParameter p in items)
            if (p.Direction != ParameterDirection.Input && p.Inner != null)
                p.Value = p.Inner.Value;
    }

    public IEnumerator<SqlParameter> GetEnumerator()
    {
        return items.GetEnumerator();
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
        return items.GetEnumerator();
    }
}
