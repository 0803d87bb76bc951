// Stand-in for the Access database that the program reaches through System.Data.OleDb (the Jet
// provider does not exist under Mono). These classes win over System.Data's (CS0436) and hand the
// work to SQLite (Mono.Data.Sqlite) on the file named by "Data Source=". The Access SQL that SQLite
// reads otherwise is turned into SQLite's before it runs; see AccessSql.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public enum OleDbType
    {
        Date = 7
    }

    public class OleDbParameter
    {
        public object Value { get; set; }
    }

    public class OleDbParameterCollection : List<OleDbParameter>
    {
        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            OleDbParameter parameter = new OleDbParameter { Value = value };
            Add(parameter);
            return parameter;
        }

        public OleDbParameter Add(string parameterName, OleDbType dbType)
        {
            return AddWithValue(parameterName, null);
        }
    }

    public class OleDbConnection
    {
        internal readonly SqliteConnection Sqlite;

        public OleDbConnection(string connectionString)
        {
            Match source = Regex.Match(connectionString, @"Data Source=([^;]*)", RegexOptions.IgnoreCase);
            string file = source.Groups[1].Value.Replace('\\', '/');
            Sqlite = new SqliteConnection("Data Source=" + file + ";FailIfMissing=True");
        }

        public void Open()
        {
            Sqlite.Open();
        }

        public void Close()
        {
            Sqlite.Close();
        }
    }

    public class OleDbCommand
    {
        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
        }

        public string CommandText { get; set; }

        public OleDbConnection Connection { get; set; }

        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        public object ExecuteScalar()
        {
            using (SqliteCommand command = ToSqlite())
                return command.ExecuteScalar();
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = ToSqlite())
                return command.ExecuteNonQuery();
        }

        /// <summary>
        /// The same command for SQLite; "?" marks are bound by position, as OLE DB binds them.
        /// </summary>
        internal SqliteCommand ToSqlite()
        {
            SqliteCommand command = new SqliteCommand(AccessSql.ToSqlite(CommandText), Connection.Sqlite);
            foreach (OleDbParameter parameter in Parameters)
                command.Parameters.Add(new SqliteParameter { Value = AccessSql.ToSqliteValue(parameter.Value) });
            return command;
        }
    }

    public class OleDbDataAdapter
    {
        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            SelectCommand = new OleDbCommand(selectCommandText, selectConnection);
        }

        public OleDbCommand SelectCommand { get; set; }

        /// <summary>
        /// Like ADO.NET's, it opens a closed connection for itself and closes it again.
        /// </summary>
        public int Fill(DataSet dataSet)
        {
            using (SqliteCommand command = SelectCommand.ToSqlite())
                return new SqliteDataAdapter(command).Fill(dataSet);
        }

        public int Fill(DataSet dataSet, string srcTable)
        {
            using (SqliteCommand command = SelectCommand.ToSqlite())
                return new SqliteDataAdapter(command).Fill(dataSet, srcTable);
        }
    }

    /// <summary>
    /// Access SQL and values as SQLite reads them.
    /// </summary>
    static class AccessSql
    {
        const string SqliteDate = "yyyy-MM-dd HH:mm:ss";

        public static string ToSqlite(string sql)
        {
            // "delete * from t" is Access's form of "delete from t".
            sql = Regex.Replace(sql, @"delete\s+\*\s+from", "delete from", RegexOptions.IgnoreCase);
            // A number run straight into a word, as in "housemaster_id=1and", gets a space.
            sql = Regex.Replace(sql, @"(=\s*-?[0-9.]+)(?=[A-Za-z])", "$1 ");
            // Dates written with the culture's DateTime.ToString(), as #...# or '...', become SQLite's text.
            sql = Regex.Replace(sql, @"#([^#']*)#", m => "'" + (ToSqliteDate(m.Groups[1].Value) ?? m.Groups[1].Value) + "'");
            return Regex.Replace(sql, @"'([^']*)'", m => "'" + (ToSqliteDate(m.Groups[1].Value) ?? m.Groups[1].Value) + "'");
        }

        public static object ToSqliteValue(object value)
        {
            return value is DateTime ? ((DateTime)value).ToString(SqliteDate) : value;
        }

        static string ToSqliteDate(string text)
        {
            DateTime time;
            if (DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out time) && time.ToString() == text)
                return time.ToString(SqliteDate);
            return null;
        }
    }
}
