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

    private static readonly Regex DateParts = new Regex(@"'(?:[^']|'')*'|\bdatepart\s*\(\s*(year|yyyy|yy|month|mm|m|day|dd|d)\s*,",
        RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

    private static readonly Regex TextConverts = new Regex(@"'(?:[^']|'')*'|\bconvert\s*\(\s*n?(?:var)?char\s*(?:\(\s*(\d+|max)\s*\))?\s*,",
        RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

    /// <summary>
    /// datepart(year|month|day, x) becomes YEAR(x), MONTH(x) or DAY(x).
    /// </summary>
    private static string RewriteDateParts(string sql)
    {
        return DateParts.Replace(sql, m =>
        {
            if (m.Value[0] == '\'')
                return m.Value;
            switch (m.Groups[1].Value.ToLowerInvariant())
            {
                case "year": case "yyyy": case "yy": return "YEAR(";
                case "month": case "mm": case "m": return "MONTH(";
                default: return "DAY(";
            }
        });
    }

    /// <summary>
    /// convert(nvarchar[(n)], x) (or varchar, nchar, char), T-SQL's type-first conversion to text,
    /// becomes CAST(x AS CHAR[(n)]); the argument runs to convert's closing bracket.
    /// </summary>
    private static string RewriteTextConverts(string sql)
    {
        StringBuilder result = new StringBuilder();
        int done = 0;
        for (Match m = TextConverts.Match(sql); m.Success; m = TextConverts.Match(sql, done))
        {
            result.Append(sql, done, m.Index - done);
            done = m.Index + m.Length;
            if (m.Value[0] == '\'')
            {
                result.Append(m.Value);
                continue;
            }
            int depth = 0, end = done;
            for (; end < sql.Length; end++)
            {
                char c = sql[end];
                if (c == '\'')
                {
                    end = sql.IndexOf('\'', end + 1);
                    while (end >= 0 && end + 1 < sql.Length && sql[end + 1] == '\'')
                        end = sql.IndexOf('\'', end + 2);
                    if (end < 0)
                        end = sql.Length;
                }
                else if (c == '(')
                    depth++;
                else if (c == ')' && depth-- == 0)
                    break;
            }
            if (end >= sql.Length)
            {
                result.Append(m.Value);
                continue;
            }
            string length = m.Groups[1].Success && !m.Groups[1].Value.Equals("max", StringComparison.OrdinalIgnoreCase)
                ? "(" + m.Groups[1].Value + ")" : "";
            result.Append("CAST(").Append(RewriteTextConverts(sql.Substring(done, end - done).Trim()))
                  .Append(" AS CHAR").Append(length).Append(')');
            done = end + 1;
        }
        return result.Append(sql, done, sql.Length - done).ToString();
    }

    /// <summary>
    /// db.dbo.name becomes db.name, dbo.name becomes name and [x] becomes `x`; text inside string
    /// literals is left alone. A table-valued function in FROM or JOIN, "FROM f(args) alias",
    /// which MariaDB does not have, is run first as the procedure f(args), which leaves its rows
    /// in a temporary table of the same name: "CALL f(args); ... FROM f alias". T-SQL's
    /// datepart(month, x) and convert(nvarchar, x) become MONTH(x) and CAST(x AS CHAR).
    /// </summary>
    internal static string Rewrite(string sql)
    {
        if (string.IsNullOrEmpty(sql))
            return sql;
        sql = RewriteTextConverts(RewriteDateParts(sql));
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
