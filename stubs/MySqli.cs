// Stands in for the Peachpie runtime's mysqli extension (package Peachpie.Library.MySql), which no
// registry here serves: PHP's mysqli class and functions over the MySqlConnector package.
using System.Globalization;
using MySqlConnector;
using Pchp.Core;

namespace Peachpie.Library.MySql.MySqli
{
    /// <summary>A connection. A failed connection sets connect_errno and connect_error and throws nothing.</summary>
    public class mysqli : IDisposable
    {
        readonly MySqlConnection connection;

        public long connect_errno;
        public string connect_error;
        public string error = "";

        public mysqli(Context ctx, string host = null, string username = null, string passwd = null, string dbname = "", long port = -1, string socket = null, long flags = 0)
        {
            ctx.Resources.Add(this);
            // PHP opens a connection of its own for each mysqli, so connections are not pooled.
            var settings = new MySqlConnectionStringBuilder { Server = host, UserID = username, Password = passwd, Database = dbname, Pooling = false };
            if (port > 0) settings.Port = (uint)port;
            connection = new MySqlConnection(settings.ConnectionString);
            try
            {
                connection.Open();
            }
            catch (MySqlException e)
            {
                connect_errno = e.Number;
                connect_error = e.Message;
            }
        }

        /// <summary>A result for a statement that gives rows, true for another, false on failure with error set.</summary>
        public PhpValue query(string query)
        {
            try
            {
                using var command = new MySqlCommand(query, connection);
                using var reader = command.ExecuteReader();
                error = "";
                return reader.FieldCount == 0 ? PhpValue.True : PhpValue.FromClass(new mysqli_result(reader));
            }
            catch (MySqlException e)
            {
                error = e.Message;
                return PhpValue.False;
            }
        }

        public string real_escape_string(string escapestr) => MySqlHelper.EscapeString(escapestr);

        public bool close()
        {
            connection.Close();
            return true;
        }

        public void Dispose() => connection.Dispose();
    }

    /// <summary>The rows of a query, each given as text, or null for SQL NULL, as mysqli gives them.</summary>
    public class mysqli_result
    {
        readonly string[] columns;
        readonly List<PhpValue[]> rows = new();
        int next;

        internal mysqli_result(MySqlDataReader reader)
        {
            columns = Enumerable.Range(0, reader.FieldCount).Select(reader.GetName).ToArray();
            while (reader.Read())
            {
                rows.Add(Enumerable.Range(0, reader.FieldCount)
                    .Select(i => reader.IsDBNull(i) ? PhpValue.Null : System.Convert.ToString(reader.GetValue(i), CultureInfo.InvariantCulture))
                    .ToArray());
            }
        }

        public long num_rows => rows.Count;

        /// <summary>The next row by column name; null once the rows run out.</summary>
        public PhpValue fetch_assoc() => Fetch(i => new IntStringKey(columns[i]));

        /// <summary>The next row by column number; null once the rows run out.</summary>
        public PhpValue fetch_row() => Fetch(i => new IntStringKey(i));

        PhpValue Fetch(Func<int, IntStringKey> key)
        {
            if (next >= rows.Count) return PhpValue.Null;
            var values = rows[next++];
            var row = new PhpArray(values.Length);
            for (var i = 0; i < values.Length; i++) row.SetItemValue(key(i), values[i]);
            return row;
        }

        public void free_result() => rows.Clear();
    }

    public static class Functions
    {
        public static string mysqli_real_escape_string(mysqli link, PhpString escapestr) => link.real_escape_string(escapestr.ToString());

        /// <summary>The error number of the given connection's attempt, else of the request's last one; 0 where it succeeded.</summary>
        public static long mysqli_connect_errno(Context ctx, mysqli link) =>
            (link ?? ctx.Resources.OfType<mysqli>().LastOrDefault())?.connect_errno ?? 0;
    }
}
