// Part of the stand-in for the Visual FoxPro OLE DB provider, the Jet (Access, dBase) provider and
// the Visual FoxPro ODBC driver (stubs/OleDb): the tables themselves, kept as plain text files, and
// the few statements the project's output files run on them.
//
// Where a table lives: a FoxPro or dBase table T of a folder is the file T.dbf in that folder (the
// name as a real free table has, so that copied templates such as DSKWOR00.DBF are the tables);
// a table T of an Access database X.mdb is the file X.T.txt beside X.mdb.
// What a table file holds: a comment line saying what it stands in for, a header line of the
// columns ("name type", the type as CREATE TABLE gave it), then one line a row; fields are
// tab-separated; a backslash, tab, line feed or carriage return in a value is written \\ \t \n \r,
// and NULL is \N. Values are kept as the code gives them (numbers in invariant form).
// Encoding: a .dbf file is written one byte a character 0-255 (Latin-1), so text that the code
// has already put in the Iran System code page (COutput's ConvertUniToIran gives chars 128-255) is
// kept byte for byte as in a real DBF and reads back unchanged; a character above 255, which a
// FoxPro table could not hold, is written \uXXXX. An Access table (Unicode, as Jet 4 keeps text) is
// written in UTF-8.
// Statements read (keywords in any case, ? or @name as positional parameters):
//   CREATE TABLE t (c type[(n[,d])] [NOT NULL | NULL], ...)
//   INSERT INTO t [(c, ...)] VALUES (v, ...)
//   SELECT * | c, ... FROM t [WHERE c = v [AND c = v ...]]
//   UPDATE t SET c = v, ... [WHERE ...]
//   DELETE FROM t [WHERE ...]
//   INDEX ON c TO file [UNIQUE]   (FoxPro; on the table last created through the connection)
// Anything else throws OleDbException. A COUNTER (AUTOINCREMENT) column numbers the rows that do
// not give it a value.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

internal sealed class FileTables
{
    private const int E_FAIL = -2147467259;
    private readonly string folder;
    private readonly string database;     // "X" of X.mdb; null for a folder of .dbf tables
    private string currentTable;          // FoxPro's current work area, for INDEX ON

    private FileTables(string folder, string database)
    {
        this.folder = folder;
        this.database = database;
    }

    private static string LocalPath(string path)
    {
        return (path ?? "").Trim().Replace('\\', Path.DirectorySeparatorChar);
    }

    /// <summary>A folder of FoxPro / dBase tables (a .dbc file or any file names its folder).</summary>
    internal static FileTables OpenFolder(string path)
    {
        path = LocalPath(path);
        string dir = Directory.Exists(path) ? path : Path.GetDirectoryName(path);
        if (string.IsNullOrEmpty(dir) || !Directory.Exists(dir))
            throw new OleDbException("Invalid path or file name: '" + path + "'.", E_FAIL);
        return new FileTables(dir, null);
    }

    /// <summary>An Access database: the .mdb file must exist, as with Jet.</summary>
    internal static FileTables OpenDatabase(string file)
    {
        file = LocalPath(file);
        if (!File.Exists(file))
            throw new OleDbException("Could not find file '" + file + "'.", E_FAIL);
        return new FileTables(Path.GetDirectoryName(Path.GetFullPath(file)), Path.GetFileNameWithoutExtension(file));
    }

    // ---- Table files ------------------------------------------------------------------------

    private sealed class Table
    {
        internal string Name, File;
        internal List<string> Names = new List<string>(), Types = new List<string>();
        internal List<string[]> Rows = new List<string[]>();

        internal int Column(string name, string sql)
        {
            int i = Names.FindIndex(n => n.Equals(name, StringComparison.OrdinalIgnoreCase));
            if (i < 0)
                throw Error("Column '" + name + "' is not in table " + Name, sql);
            return i;
        }
    }

    private bool Dbf
    {
        get { return database == null; }
    }

    private Encoding FileEncoding
    {
        get { return Dbf ? Encoding.GetEncoding(28591) : new UTF8Encoding(false); }
    }

    /// <summary>The table's file; an existing one is found whatever the case of its name.</summary>
    private string FileOf(string table)
    {
        string name = Dbf ? table + ".dbf" : database + "." + table + ".txt";
        string found = Directory.EnumerateFiles(folder).FirstOrDefault(f => Path.GetFileName(f).Equals(name, StringComparison.OrdinalIgnoreCase));
        return found ?? Path.Combine(folder, name);
    }

    private Table Load(string name, string sql)
    {
        string file = FileOf(name);
        if (!File.Exists(file))
            throw Error("Table '" + name + "' does not exist (no file " + file + ")", sql, -2147217865);
        Table table = new Table { Name = name, File = file };
        string[] lines = File.ReadAllText(file, FileEncoding).Split('\n').Select(l => l.TrimEnd('\r')).ToArray();
        int header = 0;
        while (header < lines.Length && lines[header].StartsWith("#"))
            header++;
        if (header >= lines.Length)
            throw Error("The file " + file + " has no header line", sql);
        foreach (string column in lines[header].Split('\t'))
        {
            int space = column.IndexOf(' ');
            table.Names.Add(space < 0 ? column : column.Substring(0, space));
            table.Types.Add(space < 0 ? "" : column.Substring(space + 1));
        }
        int last = lines.Length - 1;
        if (last > header && lines[last] == "")
            last--;   // the line feed that ends the last row
        for (int i = header + 1; i <= last; i++)
        {
            string[] fields = lines[i].Split('\t').Select(Unescape).ToArray();
            if (fields.Length != table.Names.Count)
                throw Error("Line " + (i + 1) + " of " + file + " has " + fields.Length + " fields, not " + table.Names.Count, sql);
            table.Rows.Add(fields);
        }
        return table;
    }

    private void Save(Table table)
    {
        StringBuilder text = new StringBuilder("# ");
        text.Append(Dbf
            ? "Stand-in for the FoxPro table " + Path.GetFileName(table.File) + " (stubs/OleDb). Encoding: one byte a character 0-255 "
              + "(Latin-1), so text in the Iran System code page keeps its bytes as in a real DBF; above 255: \\uXXXX."
            : "Stand-in for table " + table.Name + " of the Access database " + database + ".mdb (stubs/OleDb). Encoding: UTF-8.");
        text.Append(" Then the columns (name type) and one line a row, tab-separated; \\\\ \\t \\n \\r escaped, \\N is NULL.\n");
        text.Append(string.Join("\t", table.Names.Select((n, i) => table.Types[i] == "" ? n : n + " " + table.Types[i]))).Append('\n');
        foreach (string[] row in table.Rows)
            text.Append(string.Join("\t", row.Select(Escape))).Append('\n');
        File.WriteAllText(table.File, text.ToString(), FileEncoding);
    }

    private string Escape(string value)
    {
        if (value == null)
            return "\\N";
        StringBuilder s = new StringBuilder(value.Length);
        foreach (char c in value)
        {
            switch (c)
            {
                case '\\': s.Append("\\\\"); break;
                case '\t': s.Append("\\t"); break;
                case '\n': s.Append("\\n"); break;
                case '\r': s.Append("\\r"); break;
                default:
                    if (Dbf && c > '\u00FF')
                        s.Append("\\u").Append(((int)c).ToString("X4"));
                    else
                        s.Append(c);
                    break;
            }
        }
        return s.ToString();
    }

    private static string Unescape(string field)
    {
        if (field == "\\N")
            return null;
        return Regex.Replace(field, @"\\(u[0-9A-Fa-f]{4}|.)", m =>
        {
            string e = m.Groups[1].Value;
            switch (e[0])
            {
                case 't': return "\t";
                case 'n': return "\n";
                case 'r': return "\r";
                case 'u': return e.Length == 5 ? ((char)int.Parse(e.Substring(1), NumberStyles.HexNumber)).ToString() : e;
                default: return e;
            }
        });
    }

    // ---- Values and types -------------------------------------------------------------------

    /// <summary>The .NET type a column reads back as, from its type's leading word.</summary>
    private static Type TypeOf(string type)
    {
        string word = Regex.Match(type ?? "", @"^[A-Za-z]*").Value.ToUpperInvariant();
        switch (word)
        {
            case "N": case "F": case "B": case "Y": case "NUMERIC": case "DECIMAL": case "FLOAT": case "DOUBLE":
            case "CURRENCY": case "MONEY": case "SINGLE": case "REAL":
                return typeof(decimal);
            case "I": case "INT": case "INTEGER": case "LONG": case "COUNTER": case "AUTOINCREMENT": case "SHORT":
            case "SMALLINT": case "BYTE":
                return typeof(int);
            case "L": case "LOGICAL": case "BIT": case "YESNO":
                return typeof(bool);
            case "D": case "T": case "DATE": case "DATETIME":
                return typeof(DateTime);
            default:
                return typeof(string);
        }
    }

    private static bool IsCounter(string type)
    {
        return Regex.IsMatch(type ?? "", @"^\s*(COUNTER|AUTOINCREMENT)\b", RegexOptions.IgnoreCase);
    }

    /// <summary>A value as the table keeps it: its invariant text; a date as yyyy-MM-dd[ HH:mm:ss].</summary>
    private static string Text(object value)
    {
        if (value == null || value is DBNull)
            return null;
        if (value is DateTime)
        {
            DateTime d = (DateTime)value;
            return d.ToString(d.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }
        if (value is decimal)   // the same number without the trailing zeros of its scale: 21104167.0000 -> 21104167
            return ((decimal)value).ToString("0.############################", CultureInfo.InvariantCulture);
        return Convert.ToString(value, CultureInfo.InvariantCulture);
    }

    private static object Read(string text, Type type)
    {
        if (text == null || (text == "" && type != typeof(string)))
            return DBNull.Value;
        if (type == typeof(decimal))
            return decimal.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
        if (type == typeof(int))
            return int.Parse(text, NumberStyles.Integer, CultureInfo.InvariantCulture);
        if (type == typeof(bool))
            return text == "1" || text.Equals("true", StringComparison.OrdinalIgnoreCase) || text.Equals(".T.", StringComparison.OrdinalIgnoreCase);
        if (type == typeof(DateTime))
            return DateTime.Parse(text, CultureInfo.InvariantCulture);
        return text;
    }

    /// <summary>The value for a column, checked against its type as the drivers do.</summary>
    private static string Store(Table table, int column, object value, string sql)
    {
        string text = Text(value);
        if (text == null)
            return null;
        try
        {
            Read(text, TypeOf(table.Types[column]));
            return text;
        }
        catch (FormatException)
        {
            throw Error("Data type mismatch: '" + text + "' for column " + table.Names[column] + " " + table.Types[column], sql);
        }
        catch (OverflowException)
        {
            throw Error("Data type mismatch: '" + text + "' for column " + table.Names[column] + " " + table.Types[column], sql);
        }
    }

    private static bool Same(Table table, int column, string stored, object value)
    {
        string text = Text(value);
        if (stored == null || text == null)
            return false;
        if (TypeOf(table.Types[column]) == typeof(string))
            return stored.TrimEnd() == text.TrimEnd();
        object a = Read(stored, TypeOf(table.Types[column])), b;
        try { b = Read(text, TypeOf(table.Types[column])); }
        catch (FormatException) { return false; }
        return Equals(a, b);
    }

    private static OleDbException Error(string message, string sql, int code = E_FAIL)
    {
        return new OleDbException(message + ". Statement: " + sql, code);
    }

    // ---- Statements -------------------------------------------------------------------------

    /// <summary>The result of a SELECT: its columns, their types and the typed rows.</summary>
    internal sealed class Result
    {
        internal string[] Names;
        internal Type[] Types;
        internal List<object[]> Rows = new List<object[]>();
    }

    private static readonly Regex Token = new Regex(
        @"\s*('(?:[^']|'')*'|\[[^\]]*\]|`[^`]*`|@\w+|\?|-?\d+(?:\.\d+)?|[\p{L}_][\p{L}\p{N}_.]*|\S)",
        RegexOptions.CultureInvariant);

    private sealed class Parser
    {
        private readonly List<string> tokens;
        private readonly IList<object> parameters;
        private int next, parameter;
        internal readonly string Sql;

        internal Parser(string sql, IList<object> parameters)
        {
            Sql = sql ?? "";
            this.parameters = parameters;
            tokens = Token.Matches(Sql).Cast<Match>().Select(m => m.Groups[1].Value).ToList();
            while (tokens.Count > 0 && tokens[tokens.Count - 1] == ";")
                tokens.RemoveAt(tokens.Count - 1);
        }

        internal bool At(string word)
        {
            return next < tokens.Count && tokens[next].Equals(word, StringComparison.OrdinalIgnoreCase);
        }

        internal bool Take(string word)
        {
            if (!At(word))
                return false;
            next++;
            return true;
        }

        internal void Expect(string word)
        {
            if (!Take(word))
                throw Unread();
        }

        internal bool End
        {
            get { return next >= tokens.Count; }
        }

        internal string Peek()
        {
            return End ? "" : tokens[next];
        }

        internal OleDbException Unread()
        {
            return Error("The FoxPro / Jet stand-in (stubs/OleDb) reads only CREATE TABLE, INSERT, SELECT, UPDATE, DELETE and "
                + "INDEX ON in the forms its header lists; it stopped at '" + Peek() + "'", Sql);
        }

        internal string Name()
        {
            string t = Peek();
            if (t == "" || !(char.IsLetter(t[0]) || t[0] == '_' || t[0] == '[' || t[0] == '`'))
                throw Unread();
            next++;
            return t[0] == '[' || t[0] == '`' ? t.Substring(1, t.Length - 2) : t;
        }

        /// <summary>A literal, NULL, or a parameter marker (? or @name, bound in order).</summary>
        internal object Value()
        {
            string t = Peek();
            if (t == "?" || t.StartsWith("@"))
            {
                next++;
                if (parameter >= parameters.Count)
                    throw Error("No value given for one or more required parameters", Sql);
                return parameters[parameter++];
            }
            if (t.StartsWith("'"))
            {
                next++;
                return t.Substring(1, t.Length - 2).Replace("''", "'");
            }
            if (t.Length > 0 && (char.IsDigit(t[0]) || t[0] == '-'))
            {
                next++;
                return decimal.Parse(t, NumberStyles.Float, CultureInfo.InvariantCulture);
            }
            if (Take("NULL"))
                return null;
            throw Unread();
        }

        /// <summary>A column type: the tokens up to the next , or ) outside brackets, e.g. C(10), N(12,0).</summary>
        internal string Type()
        {
            StringBuilder type = new StringBuilder();
            int depth = 0;
            string previous = "(";
            while (!End && !(depth == 0 && (Peek() == "," || Peek() == ")")))
            {
                string t = tokens[next++];
                depth += t == "(" ? 1 : t == ")" ? -1 : 0;
                if (!(t == "(" || t == ")" || t == "," || previous == "(" || previous == ","))
                    type.Append(' ');
                type.Append(t);
                previous = t;
            }
            return type.ToString().Trim();
        }
    }

    /// <summary>Runs one statement; a SELECT gives its result, the others the rows they changed.</summary>
    internal object Execute(string sql, IList<object> parameters)
    {
        Parser p = new Parser(sql, parameters);
        object result;
        if (p.Take("CREATE"))
            result = Create(p);
        else if (p.Take("INSERT"))
            result = Insert(p);
        else if (p.Take("SELECT"))
            result = Select(p);
        else if (p.Take("UPDATE"))
            result = Update(p);
        else if (p.Take("DELETE"))
            result = Delete(p);
        else if (p.Take("INDEX"))
            result = Index(p);
        else
            throw p.Unread();
        if (!p.End)
            throw p.Unread();
        return result;
    }

    private int Create(Parser p)
    {
        p.Expect("TABLE");
        Table table = new Table { Name = p.Name() };
        table.File = FileOf(table.Name);
        if (File.Exists(table.File))
            throw Error("Table '" + table.Name + "' already exists (" + table.File + ")", p.Sql);
        p.Expect("(");
        do
        {
            table.Names.Add(p.Name());
            table.Types.Add(p.Type());
        } while (p.Take(","));
        p.Expect(")");
        Save(table);
        currentTable = table.Name;
        return 0;
    }

    private int Insert(Parser p)
    {
        p.Expect("INTO");
        Table table = Load(p.Name(), p.Sql);
        List<int> columns = new List<int>();
        if (p.Take("("))
        {
            do
                columns.Add(table.Column(p.Name(), p.Sql));
            while (p.Take(","));
            p.Expect(")");
        }
        else
            columns.AddRange(Enumerable.Range(0, table.Names.Count));
        p.Expect("VALUES");
        p.Expect("(");
        List<object> values = new List<object>();
        do
            values.Add(p.Value());
        while (p.Take(","));
        p.Expect(")");
        if (values.Count != columns.Count)
            throw Error("Number of query values (" + values.Count + ") and destination fields (" + columns.Count + ") are not the same", p.Sql);

        string[] row = new string[table.Names.Count];
        for (int i = 0; i < table.Names.Count; i++)
            if (!columns.Contains(i) && IsCounter(table.Types[i]))
                row[i] = (table.Rows.Select(r => r[i] == null ? 0 : int.Parse(r[i], CultureInfo.InvariantCulture)).DefaultIfEmpty(0).Max() + 1)
                         .ToString(CultureInfo.InvariantCulture);
        for (int i = 0; i < columns.Count; i++)
            row[columns[i]] = Store(table, columns[i], values[i], p.Sql);
        table.Rows.Add(row);
        Save(table);
        return 1;
    }

    /// <summary>WHERE c = v [AND c = v ...]: the rows that match.</summary>
    private static Func<string[], bool> Where(Parser p, Table table)
    {
        if (!p.Take("WHERE"))
            return r => true;
        List<KeyValuePair<int, object>> tests = new List<KeyValuePair<int, object>>();
        do
        {
            int column = table.Column(p.Name(), p.Sql);
            p.Expect("=");
            tests.Add(new KeyValuePair<int, object>(column, p.Value()));
        } while (p.Take("AND"));
        return r => tests.All(t => Same(table, t.Key, r[t.Key], t.Value));
    }

    private Result Select(Parser p)
    {
        List<string> names = new List<string>();
        if (!p.Take("*"))
        {
            do
                names.Add(p.Name());
            while (p.Take(","));
        }
        p.Expect("FROM");
        Table table = Load(p.Name(), p.Sql);
        int[] columns = names.Count == 0 ? Enumerable.Range(0, table.Names.Count).ToArray()
                                         : names.Select(n => table.Column(n, p.Sql)).ToArray();
        Func<string[], bool> where = Where(p, table);
        Result result = new Result
        {
            Names = columns.Select(c => table.Names[c]).ToArray(),
            Types = columns.Select(c => TypeOf(table.Types[c])).ToArray(),
        };
        foreach (string[] row in table.Rows.Where(where))
            result.Rows.Add(columns.Select((c, i) => Read(row[c], result.Types[i])).ToArray());
        return result;
    }

    private int Update(Parser p)
    {
        Table table = Load(p.Name(), p.Sql);
        p.Expect("SET");
        List<KeyValuePair<int, string>> sets = new List<KeyValuePair<int, string>>();
        do
        {
            int column = table.Column(p.Name(), p.Sql);
            p.Expect("=");
            sets.Add(new KeyValuePair<int, string>(column, Store(table, column, p.Value(), p.Sql)));
        } while (p.Take(","));
        Func<string[], bool> where = Where(p, table);
        int count = 0;
        foreach (string[] row in table.Rows.Where(where))
        {
            foreach (KeyValuePair<int, string> set in sets)
                row[set.Key] = set.Value;
            count++;
        }
        Save(table);
        return count;
    }

    private int Delete(Parser p)
    {
        p.Expect("FROM");
        Table table = Load(p.Name(), p.Sql);
        Func<string[], bool> where = Where(p, table);
        int count = table.Rows.RemoveAll(r => where(r));
        Save(table);
        return count;
    }

    /// <summary>
    /// FoxPro's INDEX ON c TO file [UNIQUE], on the table of the current work area (the one last
    /// created through this connection): writes the index file as one plain line naming its key.
    /// </summary>
    private int Index(Parser p)
    {
        p.Expect("ON");
        string key = p.Name();
        p.Expect("TO");
        string file = p.Name();
        bool unique = p.Take("UNIQUE");
        if (currentTable == null)
            throw Error("No table is open in the current work area", p.Sql);
        Table table = Load(currentTable, p.Sql);
        table.Column(key, p.Sql);
        File.WriteAllText(Path.Combine(folder, file),
            "# Stand-in for the FoxPro index " + file + " (stubs/OleDb): INDEX ON " + key + " TO " + file + (unique ? " UNIQUE" : "")
            + " over " + Path.GetFileName(table.File) + "; the stand-in keeps no keys.\n", FileEncoding);
        return 0;
    }
}
