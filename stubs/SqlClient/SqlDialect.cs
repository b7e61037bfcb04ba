// Part of the SQL Server client stand-in: turns SQL Server connection strings and the few T-SQL
// forms that MariaDB cannot read into MariaDB's. The project's SQL stays as written in its files;
// it is rewritten here on its way to the server.
using System;
using System.Data.Common;
using System.Text;
using System.Text.RegularExpressions;
using MySqlConnector;

internal static class SqlDialect
{
    /// <summary>Data Source / Initial Catalog / User ID / Password become MySqlConnector's keys.</summary>
    internal static string TranslateConnectionString(string sqlServer)
    {
        DbConnectionStringBuilder given = new DbConnectionStringBuilder { ConnectionString = sqlServer ?? "" };
        MySqlConnectionStringBuilder result = new MySqlConnectionStringBuilder
        {
            CharacterSet = "utf8mb4",
            IgnoreCommandTransaction = true,
        };
        foreach (string key in given.Keys)
        {
            string value = Convert.ToString(given[key]);
            switch (key.ToLowerInvariant())
            {
                case "data source":
                case "server":
                case "address":
                case "addr":
                    // "." and "(local)" name this machine; an instance name ("\SQLEXPRESS") has no
                    // meaning for MariaDB, and "host,port" names the port.
                    string host = value.Split('\\')[0];
                    string[] hostPort = host.Split(',');
                    host = hostPort[0].Trim();
                    result.Server = host == "." || host == "" || host.Equals("(local)", StringComparison.OrdinalIgnoreCase) ? "localhost" : host;
                    if (hostPort.Length > 1)
                        result.Port = uint.Parse(hostPort[1].Trim());
                    break;
                case "initial catalog":
                case "database":
                    result.Database = value;
                    break;
                case "user id":
                case "uid":
                case "user":
                    result.UserID = value;
                    break;
                case "password":
                case "pwd":
                    result.Password = value;
                    break;
                case "connect timeout":
                case "connection timeout":
                    result.ConnectionTimeout = uint.Parse(value);
                    break;
            }
        }
        return result.ConnectionString;
    }

    private static readonly Regex Tokens = new Regex(@"'(?:[^']|'')*'|\[([^\]\r\n]*)\]|\b(\w+)\.dbo\.|\bdbo\.",
        RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

    private static readonly Regex TableFunctions = new Regex(@"'(?:[^']|'')*'|\b(FROM|JOIN)(\s+)(\w+(?:\.\w+)?)\s*\(([^()]*)\)",
        RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

    /// <summary>
    /// db.dbo.name becomes db.name, dbo.name becomes name and [x] becomes `x`; text inside string
    /// literals is left alone. A table-valued function in FROM or JOIN, "FROM f(args) alias",
    /// which MariaDB does not have, is run first as the procedure f(args), which leaves its rows
    /// in a temporary table of the same name: "CALL f(args); ... FROM f alias".
    /// </summary>
    internal static string Rewrite(string sql)
    {
        if (string.IsNullOrEmpty(sql))
            return sql;
        sql = Tokens.Replace(sql, m =>
        {
            if (m.Value[0] == '\'')
                return m.Value;
            if (m.Groups[1].Success)
                return "`" + m.Groups[1].Value + "`";
            if (m.Groups[2].Success)
                return m.Groups[2].Value + ".";
            return "";
        });
        StringBuilder calls = new StringBuilder();
        sql = TableFunctions.Replace(sql, m =>
        {
            if (m.Value[0] == '\'')
                return m.Value;
            string function = m.Groups[3].Value;
            calls.Append("CALL ").Append(function).Append('(').Append(m.Groups[4].Value).Append("); ");
            return m.Groups[1].Value + m.Groups[2].Value + function;
        });
        return calls.Length == 0 ? sql : calls + sql;
    }
}
