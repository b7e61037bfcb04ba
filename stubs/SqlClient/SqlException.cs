// Stand-in for System.Data.SqlClient.SqlException: a MariaDB error carried with the SQL Server
// numbers that the project tests. MariaDB's own numbers are mapped; a procedure raises a project
// number itself with SIGNAL SQLSTATE '45000' SET MYSQL_ERRNO = n, where n is 1..5 (kept as it is)
// or 50000 + state (Number 50000 with that State, as RAISERROR(..., 16, state) gives).
using System;
using MySqlConnector;

public class SqlException : Exception
{
    private readonly int number;
    private readonly byte state;

    internal SqlException(string message, int number, byte state, Exception inner)
        : base(message, inner)
    {
        this.number = number;
        this.state = state;
    }

    public int Number
    {
        get { return number; }
    }

    public byte State
    {
        get { return state; }
    }

    internal static SqlException From(MySqlException e)
    {
        int n = e.Number;
        byte state = 1;
        switch (n)
        {
            case 1062: n = 2627; break;                         // duplicate key
            case 1216: case 1217: case 1451: case 1452: n = 547; break; // reference conflict
            case 1044: case 1049: n = 4060; break;              // database cannot be opened
            case 1146: n = 208; break;                          // invalid object name
            case 1305: n = 2812; break;                         // procedure not found
            case 1054: n = 207; break;                          // invalid column name
            case 1064: n = 102; break;                          // incorrect syntax
            default:
                if (n > 50000 && n <= 50255)
                {
                    state = (byte)(n - 50000);
                    n = 50000;
                }
                break;
        }
        return new SqlException(e.Message, n, state, e);
    }

    /// <summary>Runs a MariaDB call and turns its MySqlException into this type.</summary>
    internal static T Run<T>(Func<T> call)
    {
        try
        {
            return call();
        }
        catch (MySqlException e)
        {
            throw From(e);
        }
    }
}
