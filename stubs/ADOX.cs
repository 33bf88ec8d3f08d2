// Stand-in for the COM libraries ADOX and ADODB, as crearDB uses them to build a new database:
// Catalog.Create makes a new database file (SQLite, through Mono.Data.Sqlite) and throws if the
// file exists, as Jet does; Tables.Append creates each table with its columns in the order
// appended; ActiveConnection is the connection that Create left open.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;

namespace ADOX
{
    public enum DataTypeEnum { adInteger, adVarWChar }

    public enum KeyTypeEnum { adKeyPrimary }

    public class Catalog
    {
        public Catalog()
        {
            Tables = new Tables(this);
        }

        public Tables Tables { get; }

        public object ActiveConnection { get; private set; }

        public void Create(string ConnectString)
        {
            // Only the Data Source is read, and the provider and other keys are ignored, whereas
            // ADOX uses the provider to choose the kind of database.
            string archivo = new SqliteConnectionStringBuilder(ConnectString).DataSource;
            if (File.Exists(archivo))
                throw new IOException("La base de datos ya existe.");
            SqliteConnection conexion = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = archivo }.ConnectionString);
            conexion.Open();
            ActiveConnection = new ADODB.Connection { Sqlite = conexion };
        }
    }

    public class Tables
    {
        readonly Catalog catalogo;

        internal Tables(Catalog catalog)
        {
            catalogo = catalog;
        }

        public void Append(Table Item)
        {
            IEnumerable<string> columnas = Item.Columns.Select(c => "\"" + c.Name + "\" "
                + (c.Type == DataTypeEnum.adInteger ? "INTEGER" : "TEXT")
                + (c.Name == Item.Keys.Primaria ? " PRIMARY KEY" + (true.Equals(c.Properties["AutoIncrement"].Value) ? " AUTOINCREMENT" : "") : ""));
            string sql = "CREATE TABLE \"" + Item.Name + "\" (" + string.Join(", ", columnas) + ")";
            using (SqliteCommand cmd = new SqliteCommand(sql, ((ADODB.Connection)catalogo.ActiveConnection).Sqlite))
                cmd.ExecuteNonQuery();
        }
    }

    public class Table
    {
        public string Name { get; set; }

        public Columns Columns { get; } = new Columns();

        public Keys Keys { get; } = new Keys();
    }

    public class Columns : List<Column>
    {
        public void Append(string Item, DataTypeEnum Type)
        {
            Add(new Column { Name = Item, Type = Type });
        }

        public Column this[string Item] { get { return Find(c => c.Name == Item); } }
    }

    public class Column
    {
        public string Name { get; set; }

        public DataTypeEnum Type { get; set; }

        public Catalog ParentCatalog { get; set; }

        public Dictionary<string, Property> Properties { get; } = new Dictionary<string, Property> { { "AutoIncrement", new Property() } };
    }

    public class Property
    {
        public object Value { get; set; }
    }

    public class Keys
    {
        internal string Primaria;

        /// <summary>
        /// The key's name and type are ignored, and a later Append replaces the column, whereas
        /// ADOX keeps each appended key.
        /// </summary>
        public void Append(string Key, KeyTypeEnum Type, string Column)
        {
            Primaria = Column;
        }
    }
}

namespace ADODB
{
    public class Connection
    {
        internal SqliteConnection Sqlite;

        public void Close()
        {
            Sqlite.Close();
        }
    }
}
