// Stand-in for Jet's OLE DB provider (System.Data.OleDb), which Mono only declares: it holds the
// members that the program calls and hands the work on to SQLite through Mono.Data.Sqlite. It
// keeps what the program relies on from Jet: a missing file or one that is not a database throws
// on Open, ? marks bind by position, integers come back as Int32, and SELECT @@Identity gives the
// last id that this connection inserted.
using System.Collections.Generic;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        internal SqliteConnection Sqlite;
        readonly SqliteConnectionStringBuilder cadena;

        public OleDbConnection(string connectionString)
        {
            // Only the Data Source (the file) is kept from Jet's connection string.
            cadena = new SqliteConnectionStringBuilder { DataSource = new SqliteConnectionStringBuilder(connectionString).DataSource, FailIfMissing = true };
        }

        public void Open()
        {
            Sqlite = new SqliteConnection(cadena.ConnectionString);
            Sqlite.Open();
            try
            {
                // SQLite reads the file only when asked, Jet at once. The command is disposed, or
                // Close would leave the file open until the collector finalizes it.
                using (SqliteCommand cmd = new SqliteCommand("SELECT COUNT(*) FROM sqlite_master", Sqlite))
                    cmd.ExecuteScalar();
            }
            catch
            {
                Sqlite.Close();
                throw;
            }
        }

        public void Close()
        {
            Sqlite.Close();
        }
    }

    public class OleDbParameterCollection
    {
        internal readonly List<object> Valores = new List<object>();

        public void AddWithValue(string parameterName, object value)
        {
            Valores.Add(value);
        }

        public void Clear()
        {
            Valores.Clear();
        }
    }

    public class OleDbCommand
    {
        readonly OleDbConnection conexion;

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            conexion = connection;
        }

        public string CommandText { get; set; }

        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        SqliteCommand Comando()
        {
            SqliteCommand cmd = new SqliteCommand(CommandText.Replace("@@Identity", "last_insert_rowid()"), conexion.Sqlite);
            // Unnamed parameters take the ? marks in order.
            foreach (object valor in Parameters.Valores)
                cmd.Parameters.Add(new SqliteParameter { Value = valor });
            return cmd;
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand cmd = Comando())
                return cmd.ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            using (SqliteCommand cmd = Comando())
                return OleDbDataReader.Jet(cmd.ExecuteScalar());
        }

        public OleDbDataReader ExecuteReader()
        {
            using (SqliteCommand cmd = Comando())
            using (SqliteDataReader dr = cmd.ExecuteReader())
                return new OleDbDataReader(dr);
        }
    }

    /// <summary>
    /// Holds the whole result, so no SQLite statement stays open (and no file lock stays held)
    /// while the program keeps a reader without closing it.
    /// </summary>
    public class OleDbDataReader
    {
        readonly List<string> nombres = new List<string>();
        readonly List<object[]> filas = new List<object[]>();
        int actual = -1;

        internal OleDbDataReader(SqliteDataReader dr)
        {
            for (int i = 0; i < dr.FieldCount; i++)
                nombres.Add(dr.GetName(i));
            while (dr.Read())
            {
                object[] fila = new object[dr.FieldCount];
                for (int i = 0; i < fila.Length; i++)
                    fila[i] = Jet(dr.GetValue(i));
                filas.Add(fila);
            }
        }

        // Jet's Long Integer is 32-bit.
        internal static object Jet(object valor)
        {
            return valor is long ? (int)(long)valor : valor;
        }

        public bool HasRows { get { return filas.Count > 0; } }

        public int FieldCount { get { return nombres.Count; } }

        public bool Read()
        {
            return ++actual < filas.Count;
        }

        public string GetName(int ordinal)
        {
            return nombres[ordinal];
        }

        public object GetValue(int ordinal)
        {
            return filas[actual][ordinal];
        }

        public int GetInt32(int ordinal)
        {
            return (int)GetValue(ordinal);
        }

        public string GetString(int ordinal)
        {
            return (string)GetValue(ordinal);
        }
    }
}
