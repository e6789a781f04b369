// Stand-in for SQL Server (stubs/): loads the T-SQL schema script into in-memory SQLite and runs its
// procedures statement by statement, writing each outcome as TDS tokens.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    public class Database
    {
        private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.Singleline;

        private readonly SqliteConnection _sqlite = new SqliteConnection("Data Source=:memory:");

        // Declared type of each table column ("Table.Column"), with the precision and scale that SQLite's reader drops.
        private readonly Dictionary<string, SqlType> _columns = new Dictionary<string, SqlType>(StringComparer.OrdinalIgnoreCase);

        private readonly Dictionary<string, Procedure> _procedures = new Dictionary<string, Procedure>(StringComparer.OrdinalIgnoreCase);

        private class Parameter
        {
            public string Name;

            public SqlType Type;

            public bool Optional;
        }

        private class Procedure
        {
            public List<Parameter> Parameters = new List<Parameter>();

            public string[] Statements;
        }

        public Database(string schemaPath)
        {
            _sqlite.Open();
            string script = string.Join("\n", File.ReadLines(schemaPath).Where(line => !line.TrimStart().StartsWith("--")));
            foreach (string batch in Regex.Split(script, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
            {
                Match create = Regex.Match(batch, @"^\s*CREATE\s+PROCEDURE\s+(\w+)(.*?)\bAS\b(.*)$", Options);
                if (create.Success)
                {
                    var procedure = new Procedure();
                    // The body is split only at semicolons, and each piece goes to SQLite as
                    // written, so only statements ended by semicolons and in syntax SQLite accepts
                    // run here; SQL Server needs no semicolons and runs full T-SQL.
                    procedure.Statements = create.Groups[3].Value.Split(';').Select(s => s.Trim()).Where(s => s.Length > 0).ToArray();
                    foreach (Match p in Regex.Matches(create.Groups[2].Value, @"(@\w+)\s+(\w+(?:\([\d\s,]*\))?)\s*(=\s*NULL)?", Options))
                    {
                        // Only a NULL default makes a parameter optional here, and an omitted one
                        // is always null; SQL Server accepts any constant default and applies it.
                        procedure.Parameters.Add(new Parameter { Name = p.Groups[1].Value, Type = SqlType.Parse(p.Groups[2].Value), Optional = p.Groups[3].Success });
                    }
                    _procedures[create.Groups[1].Value] = procedure;
                }
                else if (batch.Trim().Length > 0)
                {
                    using (SqliteCommand command = _sqlite.CreateCommand())
                    {
                        command.CommandText = Regex.Replace(batch, @"IDENTITY\s*\(\s*1\s*,\s*1\s*\)\s*PRIMARY\s+KEY", "PRIMARY KEY AUTOINCREMENT", Options);
                        command.ExecuteNonQuery();
                    }
                }
            }
            using (SqliteCommand command = _sqlite.CreateCommand())
            {
                command.CommandText = "SELECT m.name || '.' || p.name, p.type FROM sqlite_master m JOIN pragma_table_info(m.name) p WHERE m.type = 'table'";
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        _columns[reader.GetString(0)] = SqlType.Parse(reader.GetString(1));
                    }
                }
            }
        }

        public void RunProcedure(string name, List<RpcParameter> sent, TdsWriter reply)
        {
            Procedure procedure;
            if (!_procedures.TryGetValue(name, out procedure))
            {
                Fail(reply, "Could not find stored procedure '" + name + "'.");
                return;
            }
            Run(name, procedure, sent, reply);
        }

        // sp_executesql: the statement runs with the named values sent after its declarations.
        public void RunText(string sql, List<RpcParameter> sent, TdsWriter reply)
        {
            var procedure = new Procedure { Statements = new[] { sql } };
            procedure.Parameters.AddRange(sent.Select(p => new Parameter { Name = p.Name, Optional = true }));
            Run("sp_executesql", procedure, sent, reply);
        }

        private void Run(string name, Procedure procedure, List<RpcParameter> sent, TdsWriter reply)
        {
            var values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            try
            {
                foreach (RpcParameter p in sent)
                {
                    Parameter declared = procedure.Parameters.Find(d => d.Name.Equals(p.Name, StringComparison.OrdinalIgnoreCase));
                    if (declared == null)
                    {
                        throw new InvalidOperationException(p.Name + " is not a parameter for procedure " + name + ".");
                    }
                    values[declared.Name] = p.Value;
                }
                foreach (Parameter declared in procedure.Parameters.Where(d => !values.ContainsKey(d.Name)))
                {
                    if (!declared.Optional)
                    {
                        throw new InvalidOperationException("Procedure or function '" + name + "' expects parameter '" + declared.Name + "', which was not supplied.");
                    }
                    values[declared.Name] = null;
                }
                lock (_sqlite)
                {
                    foreach (string statement in procedure.Statements)
                    {
                        Execute(statement, values, reply);
                    }
                }
            }
            catch (Exception e)
            {
                Fail(reply, e.Message);
                return;
            }
            // The return status is always 0 here, where SQL Server returns the value of the
            // procedure's RETURN.
            reply.ReturnStatus(0);
            for (int i = 0; i < sent.Count; i++)
            {
                if (sent[i].Output)
                {
                    reply.ReturnValue(i, sent[i].Name, procedure.Parameters.Find(d => d.Name.Equals(sent[i].Name, StringComparison.OrdinalIgnoreCase)).Type, values[sent[i].Name]);
                }
            }
            reply.Done(0xFE, 0, 0, 0);
        }

        private void Execute(string statement, Dictionary<string, object> values, TdsWriter reply)
        {
            Match identity = Regex.Match(statement, @"^SET\s+(@\w+)\s*=\s*SCOPE_IDENTITY\(\)$", Options);
            using (SqliteCommand command = _sqlite.CreateCommand())
            {
                if (identity.Success)
                {
                    // SCOPE_IDENTITY becomes SQLite's last_insert_rowid, which gives the last row
                    // inserted on the connection in any scope, not only the one in this procedure
                    // as in SQL Server.
                    command.CommandText = "SELECT last_insert_rowid()";
                    values[identity.Groups[1].Value] = command.ExecuteScalar();
                    return;
                }
                command.CommandText = statement;
                foreach (KeyValuePair<string, object> value in values)
                {
                    command.Parameters.AddWithValue(value.Key, ToSqlite(value.Value));
                }
                string verb = statement.Split(null, 2)[0].ToUpperInvariant();
                if (verb != "SELECT")
                {
                    int count = command.ExecuteNonQuery();
                    reply.Done(0xFF, 0x0011, (ushort)(verb == "INSERT" ? 0xC3 : verb == "UPDATE" ? 0xC5 : 0xC4), count);
                    return;
                }
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    string[] names = Enumerable.Range(0, reader.FieldCount).Select(reader.GetName).ToArray();
                    DataRowCollection columns = reader.GetSchemaTable().Rows;
                    SqlType[] types = Enumerable.Range(0, reader.FieldCount)
                        .Select(i => _columns.GetValueOrDefault(columns[i]["BaseTableName"] + "." + columns[i]["BaseColumnName"]) ?? SqlType.Parse(reader.GetDataTypeName(i))).ToArray();
                    reply.ColumnMetadata(names, types);
                    long rows = 0;
                    var row = new object[reader.FieldCount];
                    while (reader.Read())
                    {
                        reader.GetValues(row);
                        reply.Row(types, row);
                        rows++;
                    }
                    reply.Done(0xFF, 0x0011, 0xC1, rows);
                }
            }
        }

        private static object ToSqlite(object value)
        {
            if (value is DateTime)
            {
                return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
            }
            if (value is decimal)
            {
                // Decimals are stored as double, so values with more than about 15 significant
                // digits come back rounded, unlike SQL Server's exact decimal.
                return (double)(decimal)value;
            }
            return value ?? DBNull.Value;
        }

        private static void Fail(TdsWriter reply, string message)
        {
            reply.Error(message);
            reply.Done(0xFE, 0x0002, 0, 0);
        }
    }
}
