// Part of the SQL Server stand-in (see README.md): T-SQL DDL (CREATE TABLE with IDENTITY and
// keys, CREATE INDEX, ALTER TABLE ADD) in SQLite's form; a foreign key is not enforced, its ON DELETE
// CASCADE deletes the child rows (a trigger). Column types keep their T-SQL names,
// so that SQLite reports them back and replies are typed as declared; text columns compare
// with NOCASE (case-insensitive, trailing spaces ignored), as SQL Server's default collation.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SqlServerStandIn
{
    public static class Ddl
    {
        static string Q(string n) { return "\"" + n.Replace("\"", "\"\"") + "\""; }

        /// <summary>SQLite DDL for t; "" to skip the statement; null when it is not DDL handled here.</summary>
        public static string Translate(List<Token> t, Session session)
        {
            int i = 1;
            bool create = t[0].Is("CREATE");
            if (t.Count > 2 && t[1].Is("OR")) i = 3;
            if (t[i].Is("TABLE"))
            {
                if (create) return CreateTable(t, i + 1, session);
                return AlterTable(t, i + 1, session);
            }
            if (create && (t[i].Is("UNIQUE") || t[i].Is("CLUSTERED") || t[i].Is("NONCLUSTERED") || t[i].Is("INDEX")))
                return CreateIndex(t, i);
            if (create && t[i].Is("VIEW"))
            {
                ViewCasts(t, i + 1, session);
                return null;
            }
            if (t[i].Is("FUNCTION") || t[i].Is("TRIGGER") || t[i].Is("TYPE") || t[i].Is("SCHEMA") || t[i].Is("STATISTICS") || t[i].Is("SYNONYM"))
                throw new SqlError(8501, "CREATE/ALTER " + t[i].Value.ToUpperInvariant() + " is not supported by the stand-in.");
            return null;
        }

        /// <summary>
        /// SQLite gives a view's column no type where it is an expression: the types of the columns
        /// that are a CAST or CONVERT are kept in tsql_view_columns, which the catalog reads, so
        /// that replies type them as cast (the view itself is made as any other statement).
        /// </summary>
        static void ViewCasts(List<Token> t, int i, Session session)
        {
            string view = Name(t, ref i);
            session.Exec("CREATE TABLE IF NOT EXISTS tsql_view_columns (view TEXT NOT NULL, name TEXT NOT NULL, type TEXT NOT NULL)");
            session.Exec("DELETE FROM tsql_view_columns WHERE view = ? COLLATE NOCASE", view);
            if (i >= t.Count || !t[i].Is("AS")) return;
            var select = t.GetRange(i + 1, t.Count - i - 1);
            var tr = new Translator(select, session);
            foreach (var item in tr.SelectItems(0, select.Count) ?? new List<SelectItem>())
            {
                if (item.Star || !(select[item.S].Is("CAST") || select[item.S].Is("CONVERT")) || Lexer.Match(select, item.S + 1) != item.E - 1) continue;
                var type = tr.TypeOf(item.S, item.E);
                if (type != null) session.Exec("INSERT INTO tsql_view_columns (view, name, type) VALUES (?, ?, ?)", view, item.Name, type.ToString());
            }
        }

        static string Name(List<Token> t, ref int i)
        {
            string name = t[i].Value;
            i++;
            while (i + 1 < t.Count && t[i].Kind == TK.Dot)
            {
                if (t[i + 1].Kind == TK.Dot) { i++; continue; }
                name = t[i + 1].Value;
                i += 2;
            }
            return name;
        }

        static string CreateTable(List<Token> t, int i, Session session)
        {
            string table = Name(t, ref i);
            if (i >= t.Count || t[i].Kind != TK.LP) throw new SqlError(102, "Incorrect syntax near '" + table + "'.", 15);
            int close = Lexer.Match(t, i);
            var defs = Lexer.SplitCommas(t, i + 1, close);
            var cols = new List<string>();
            var constraints = new List<string>();
            string identity = null;
            List<string> primaryKey = null;
            var colNames = new List<string>();
            var cascades = new List<string>();
            foreach (var d in defs)
            {
                int s = d[0], e = d[1];
                if (e <= s) continue;
                if (t[s].Is("CONSTRAINT")) s += 2;
                if (t[s].Is("PRIMARY") || t[s].Is("UNIQUE"))
                {
                    bool pk = t[s].Is("PRIMARY");
                    int p = s;
                    while (p < e && t[p].Kind != TK.LP) p++;
                    var keyCols = KeyColumns(t, p);
                    if (pk) primaryKey = keyCols;
                    else constraints.Add("UNIQUE (" + string.Join(", ", keyCols.Select(Q)) + ")");
                    continue;
                }
                if (t[s].Is("FOREIGN"))
                {
                    // Not enforced; ON DELETE CASCADE becomes a trigger deleting the child rows.
                    int p = s;
                    while (p < e && t[p].Kind != TK.LP) p++;
                    var fkCols = KeyColumns(t, p);
                    p = Lexer.Match(t, p) + 1;
                    if (p < e && t[p].Is("REFERENCES"))
                    {
                        p++;
                        string parent = Name(t, ref p);
                        var parentCols = KeyColumns(t, p);
                        p = Lexer.Match(t, p) + 1;
                        if (p + 2 < e && t[p].Is("ON") && t[p + 1].Is("DELETE") && t[p + 2].Is("CASCADE"))
                            cascades.Add("CREATE TRIGGER " + Q(table + "_" + parent + "_cascade") + " AFTER DELETE ON " + Q(parent) + " BEGIN DELETE FROM " + Q(table)
                                + " WHERE " + string.Join(" AND ", fkCols.Select((c, n) => Q(c) + " = OLD." + Q(parentCols[n]))) + "; END");
                    }
                    continue;
                }
                // Table-level CHECK constraints and inline INDEX definitions are dropped, so the
                // check is never enforced and the index is never made, whereas SQL Server enforces
                // the check and builds the index.
                if (t[s].Is("CHECK") || t[s].Is("INDEX")) continue;
                // column definition
                string col = t[s].Value;
                colNames.Add(col);
                int j = s + 1;
                if (j < e && t[j].Is("AS"))
                {
                    var tr = new Translator(t.GetRange(j + 1, e - j - 1), session);
                    cols.Add(Q(col) + " GENERATED ALWAYS AS (" + tr.Translate() + ") VIRTUAL");
                    continue;
                }
                int ts = j;
                j++;
                while (j < e && t[j].Kind == TK.Dot) j += 2;
                if (j < e && (t[j].Is("VARYING") || t[j].Is("PRECISION"))) j++;
                if (j < e && t[j].Kind == TK.LP) j = Lexer.Match(t, j) + 1;
                var type = Parser.ParseTypeTokens(t, ts, j);
                bool notNull = false, isIdentity = false, colPk = false, colUnique = false;
                string deflt = null, collate = null;
                while (j < e)
                {
                    var k = t[j];
                    // The IDENTITY seed and increment in parentheses are skipped, so numbering
                    // follows SQLite's AUTOINCREMENT, whereas SQL Server starts at the seed and
                    // steps by the increment.
                    if (k.Is("IDENTITY")) { isIdentity = true; j++; if (j < e && t[j].Kind == TK.LP) j = Lexer.Match(t, j) + 1; continue; }
                    if (k.Is("NOT") && j + 1 < e && t[j + 1].Is("NULL")) { notNull = true; j += 2; continue; }
                    if (k.Is("NOT") && j + 1 < e && t[j + 1].Is("FOR")) { j += 3; continue; }
                    if (k.Is("NULL")) { j++; continue; }
                    if (k.Is("PRIMARY")) { colPk = true; j += 2; continue; }
                    if (k.Is("UNIQUE")) { colUnique = true; j++; continue; }
                    if (k.Is("CONSTRAINT")) { j += 2; continue; }
                    if (k.Is("COLLATE")) { collate = t[j + 1].Value; j += 2; continue; }
                    if (k.Is("DEFAULT"))
                    {
                        int ds = ++j;
                        if (j < e && t[j].Kind == TK.LP) j = Lexer.Match(t, j) + 1;
                        else
                        {
                            j++;
                            if (j < e && t[j].Kind == TK.LP) j = Lexer.Match(t, j) + 1;
                        }
                        var tr = new Translator(t.GetRange(ds, j - ds), session);
                        deflt = tr.Translate();
                        continue;
                    }
                    // A column's CHECK and REFERENCES clauses are skipped, so neither is enforced,
                    // whereas SQL Server rejects rows that break them.
                    if ((k.Is("CHECK") || k.Is("REFERENCES")) && j + 1 < e)
                    {
                        j++;
                        if (t[j].IsName) Name(t, ref j);
                        if (j < e && t[j].Kind == TK.LP) j = Lexer.Match(t, j) + 1;
                        continue;
                    }
                    j++; // CLUSTERED, NONCLUSTERED, ASC, DESC, ROWGUIDCOL, SPARSE, ...
                }
                var sb = new StringBuilder(Q(col));
                if (isIdentity)
                {
                    identity = col;
                    // The identity column also becomes the table's primary key here, whereas in
                    // SQL Server IDENTITY alone does not make a key.
                    sb.Append(" INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL");
                }
                else
                {
                    sb.Append(' ').Append(type.DdlName);
                    if (notNull) sb.Append(" NOT NULL");
                    if (deflt != null) sb.Append(" DEFAULT (").Append(deflt).Append(')');
                    if (type.IsString) sb.Append(collate != null && (collate.IndexOf("_CS", StringComparison.OrdinalIgnoreCase) >= 0 || collate.IndexOf("BIN", StringComparison.OrdinalIgnoreCase) >= 0) ? " COLLATE BINARY" : " COLLATE NOCASE");
                    if (colPk) primaryKey = new List<string> { col };
                    if (colUnique) constraints.Add("UNIQUE (" + Q(col) + ")");
                }
                cols.Add(sb.ToString());
            }
            if (primaryKey != null)
            {
                if (identity == null) constraints.Insert(0, "PRIMARY KEY (" + string.Join(", ", primaryKey.Select(Q)) + ")");
                else if (!(primaryKey.Count == 1 && primaryKey[0].Equals(identity, StringComparison.OrdinalIgnoreCase)))
                    constraints.Insert(0, "UNIQUE (" + string.Join(", ", primaryKey.Select(Q)) + ")");
            }
            bool temp = table.StartsWith("#");
            return "CREATE " + (temp ? "TEMP " : "") + "TABLE " + Q(table) + " (" + string.Join(", ", cols.Concat(constraints)) + ")"
                + string.Concat(cascades.Select(c => "; " + c));
        }

        static List<string> KeyColumns(List<Token> t, int open)
        {
            int close = Lexer.Match(t, open);
            return Lexer.SplitCommas(t, open + 1, close).Select(r => t[r[0]].Value).ToList();
        }

        static string CreateIndex(List<Token> t, int i)
        {
            bool unique = false;
            while (!t[i].Is("INDEX")) { if (t[i].Is("UNIQUE")) unique = true; i++; }
            i++;
            string name = t[i].Value;
            i++;
            if (!t[i].Is("ON")) throw new SqlError(102, "Incorrect syntax near '" + t[i].Text + "'.", 15);
            i++;
            string table = Name(t, ref i);
            var cols = KeyColumns(t, i);
            return "CREATE " + (unique ? "UNIQUE " : "") + "INDEX IF NOT EXISTS " + Q(table + "_" + name) + " ON " + Q(table) + " (" + string.Join(", ", cols.Select(Q)) + ")";
        }

        static string AlterTable(List<Token> t, int i, Session session)
        {
            string table = Name(t, ref i);
            if (i < t.Count && t[i].Is("ADD"))
            {
                i++;
                // A constraint or default added by ALTER TABLE ADD produces no SQLite statement,
                // so it has no effect, whereas SQL Server adds it and, by default, checks it
                // against the existing rows.
                if (i < t.Count && (t[i].Is("CONSTRAINT") || t[i].Is("PRIMARY") || t[i].Is("UNIQUE") || t[i].Is("FOREIGN") || t[i].Is("CHECK") || t[i].Is("DEFAULT"))) return "";
                // reuse CREATE TABLE's column handling on a one-table scratch definition
                var sb = new StringBuilder();
                foreach (var r in Lexer.SplitCommas(t, i, t.Count))
                {
                    var scratch = new List<Token> { new Token(TK.Word, "CREATE", "CREATE", 0), new Token(TK.Word, "TABLE", "TABLE", 0), new Token(TK.QName, "x", "x", 0), new Token(TK.LP, "(", "(", 0) };
                    scratch.AddRange(t.GetRange(r[0], r[1] - r[0]));
                    scratch.Add(new Token(TK.RP, ")", ")", 0));
                    string ct = CreateTable(scratch, 2, session);
                    string colDef = ct.Substring(ct.IndexOf('(') + 1);
                    colDef = colDef.Substring(0, colDef.Length - 1);
                    sb.Append("ALTER TABLE ").Append(Q(table)).Append(" ADD COLUMN ").Append(colDef).Append(";\n");
                }
                return sb.ToString();
            }
            if (i < t.Count && t[i].Is("DROP") && i + 1 < t.Count && t[i + 1].Is("COLUMN"))
                return "ALTER TABLE " + Q(table) + " DROP COLUMN " + Q(t[i + 2].Value);
            return ""; // ALTER COLUMN, constraints, NOCHECK ...: nothing to do in SQLite
        }
    }
}
