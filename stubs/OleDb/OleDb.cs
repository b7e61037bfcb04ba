// Stand-in for System.Data.OleDb (OleDbConnection, OleDbCommand, OleDbParameter,
// OleDbParameterCollection, OleDbDataAdapter, OleDbDataReader, OleDbException) and System.Data.Odbc
// (OdbcConnection, OdbcCommand) over the Windows-only drivers that the project's output files use:
// the Visual FoxPro OLE DB provider (vfpoledb), the Jet provider (Microsoft.Jet.OLEDB: an Access
// .mdb, or a dBase folder) and the Visual FoxPro ODBC driver. Declared in the global namespace, so
// the project's `using System.Data.OleDb;` / `using System.Data.Odbc;` files bind to these types
// before the real ones (System.Data.OleDb.OleDbType stays the real enum). The tables are plain text
// files in the folder the connection names (FileTables.cs tells the format). Written from this
// project's callers: only the members they use. Errors of both families are OleDbException (the
// code catches no OdbcException).
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Linq;

public sealed class OleDbException : DbException
{
    internal OleDbException(string message, int errorCode) : base(message, errorCode)
    {
    }
}

public class OleDbConnection
{
    private readonly string connectionString;

    public OleDbConnection(string connectionString)
    {
        this.connectionString = connectionString ?? "";
    }

    internal FileTables Tables { get; private set; }

    /// <summary>
    /// vfpoledb: Data Source is the folder of free tables (or a .dbc in it). Jet: Data Source is
    /// the .mdb file, which must exist, or with Extended Properties dBase the folder of .dbf tables.
    /// </summary>
    public void Open()
    {
        DbConnectionStringBuilder keys = new DbConnectionStringBuilder { ConnectionString = connectionString };
        Func<string, string> key = k => keys.ContainsKey(k) ? Convert.ToString(keys[k]).Trim() : "";
        string provider = key("Provider"), source = key("Data Source");
        if (provider.StartsWith("vfpoledb", StringComparison.OrdinalIgnoreCase))
            Tables = FileTables.OpenFolder(source);
        else if (provider.StartsWith("Microsoft.Jet.OLEDB", StringComparison.OrdinalIgnoreCase))
            Tables = key("Extended Properties").IndexOf("dBase", StringComparison.OrdinalIgnoreCase) >= 0
                ? FileTables.OpenFolder(source) : FileTables.OpenDatabase(source);
        else
            throw new OleDbException("The '" + provider + "' provider is not registered on the local machine (the stand-in "
                + "in stubs/OleDb has vfpoledb and Microsoft.Jet.OLEDB).", -2147467259);
    }

    public void Close()
    {
        Tables = null;
    }

    internal FileTables Open(string member)
    {
        if (Tables == null)
            throw new InvalidOperationException(member + " requires an open and available Connection.");
        return Tables;
    }
}

public class OleDbParameter
{
    internal OleDbParameter(string name, object value)
    {
        ParameterName = name;
        Value = value;
    }

    public OleDbParameter(string name, OleDbType dataType, int size, string sourceColumn) : this(name, null)
    {
        SourceColumn = sourceColumn;
    }

    internal string ParameterName;
    internal object Value;
    internal string SourceColumn;
}

/// <summary>As with OLE DB, parameters bind to the ? (or @name) markers by their order.</summary>
public class OleDbParameterCollection
{
    internal readonly List<OleDbParameter> Items = new List<OleDbParameter>();

    public OleDbParameter Add(OleDbParameter value)
    {
        Items.Add(value);
        return value;
    }

    public OleDbParameter AddWithValue(string parameterName, object value)
    {
        return Add(new OleDbParameter(parameterName, value));
    }

    public void Clear()
    {
        Items.Clear();
    }
}

public class OleDbCommand
{
    private readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

    public OleDbCommand(string commandText, OleDbConnection connection)
    {
        CommandText = commandText;
        Connection = connection;
    }

    public string CommandText { get; set; }

    internal OleDbConnection Connection;

    public OleDbParameterCollection Parameters
    {
        get { return parameters; }
    }

    internal object Run(string member)
    {
        if (Connection == null)
            throw new InvalidOperationException(member + ": Connection property has not been initialized.");
        return Connection.Open(member).Execute(CommandText, parameters.Items.Select(p => p.Value).ToList());
    }

    public int ExecuteNonQuery()
    {
        object result = Run("ExecuteNonQuery");
        return result is int ? (int)result : -1;
    }

    public OleDbDataReader ExecuteReader()
    {
        FileTables.Result result = Run("ExecuteReader") as FileTables.Result;
        if (result == null)
            throw new OleDbException("ExecuteReader needs a SELECT: " + CommandText, -2147467259);
        return new OleDbDataReader(result);
    }
}

public class OleDbDataReader
{
    private readonly FileTables.Result result;
    private int row = -1;

    internal OleDbDataReader(FileTables.Result result)
    {
        this.result = result;
    }

    public bool Read()
    {
        return ++row < result.Rows.Count;
    }

    public object this[string name]
    {
        get
        {
            int i = Array.FindIndex(result.Names, n => n.Equals(name, StringComparison.OrdinalIgnoreCase));
            if (i < 0)
                throw new IndexOutOfRangeException(name);
            if (row < 0 || row >= result.Rows.Count)
                throw new InvalidOperationException("No data exists for the row/column.");
            return result.Rows[row][i];
        }
    }

    public void Close()
    {
        row = result.Rows.Count;
    }
}

public class OleDbDataAdapter
{
    public OleDbCommand SelectCommand { get; set; }

    public OleDbCommand InsertCommand { get; set; }

    /// <summary>
    /// Adds the SELECT's rows to the data set's table of that name (made, or given the columns it
    /// lacks, as a data adapter does).
    /// </summary>
    public int Fill(DataSet dataSet, string srcTable)
    {
        FileTables.Result result = (FileTables.Result)SelectCommand.Run("Fill");
        DataTable table = dataSet.Tables[srcTable] ?? dataSet.Tables.Add(srcTable);
        for (int i = 0; i < result.Names.Length; i++)
            if (!table.Columns.Contains(result.Names[i]))
                table.Columns.Add(result.Names[i], result.Types[i]);
        foreach (object[] values in result.Rows)
        {
            DataRow row = table.NewRow();
            for (int i = 0; i < values.Length; i++)
                row[result.Names[i]] = values[i];
            table.Rows.Add(row);
        }
        table.AcceptChanges();
        return result.Rows.Count;
    }

    /// <summary>Each added row goes through InsertCommand, its parameters taken from their SourceColumn.</summary>
    public int Update(DataTable dataTable)
    {
        int count = 0;
        foreach (DataRow row in dataTable.Rows.Cast<DataRow>().ToList())
        {
            if (row.RowState == DataRowState.Unchanged)
                continue;
            if (row.RowState != DataRowState.Added)
                throw new InvalidOperationException("Update requires a valid " + (row.RowState == DataRowState.Deleted ? "Delete" : "Update")
                    + "Command when passed DataRow collection with " + row.RowState.ToString().ToLowerInvariant() + " rows.");
            if (InsertCommand == null)
                throw new InvalidOperationException("Update requires a valid InsertCommand when passed DataRow collection with new rows.");
            foreach (OleDbParameter p in InsertCommand.Parameters.Items)
                if (!string.IsNullOrEmpty(p.SourceColumn))
                    p.Value = row[p.SourceColumn];
            InsertCommand.ExecuteNonQuery();
            row.AcceptChanges();
            count++;
        }
        return count;
    }
}

public class OdbcConnection
{
    public string ConnectionString { get; set; }

    internal FileTables Tables { get; private set; }

    /// <summary>
    /// The Visual FoxPro driver: SourceDB is the folder of free tables (SourceType=DBF), or a .dbc
    /// (or any file) whose folder holds them.
    /// </summary>
    public void Open()
    {
        DbConnectionStringBuilder keys = new DbConnectionStringBuilder { ConnectionString = ConnectionString ?? "" };
        string driver = keys.ContainsKey("Driver") ? Convert.ToString(keys["Driver"]) : "";
        if (driver.IndexOf("Visual FoxPro", StringComparison.OrdinalIgnoreCase) < 0)
            throw new OleDbException("Data source name not found and no default driver specified (the stand-in in stubs/OleDb "
                + "has the Microsoft Visual FoxPro Driver).", -2146232009);
        Tables = FileTables.OpenFolder(keys.ContainsKey("SourceDB") ? Convert.ToString(keys["SourceDB"]) : "");
    }

    public void Close()
    {
        Tables = null;
    }
}

public class OdbcCommand
{
    public OdbcCommand(string cmdText, OdbcConnection connection)
    {
        CommandText = cmdText;
        Connection = connection;
    }

    public string CommandText { get; set; }

    internal OdbcConnection Connection;

    public int ExecuteNonQuery()
    {
        if (Connection == null || Connection.Tables == null)
            throw new InvalidOperationException("ExecuteNonQuery requires an open and available Connection.");
        object result = Connection.Tables.Execute(CommandText, new object[0]);
        return result is int ? (int)result : -1;
    }
}
