// Stand-in for DAO (Data Access Objects for Microsoft Jet): opens a stand-in Jet file through
// stubs/OleDb and gives its user-defined database properties, Containers["Databases"]
// .Documents["UserDefined"].Properties[name], which the stand-in file keeps in its table
// MSysUserDefined (NAME, VALUE). A missing container, document or property throws, as DAO does.
using System.Collections.Generic;
using System.Data.OleDb;

namespace dao
{
    public class DBEngine
    {
        public Database OpenDatabase(string Name, object Options, object ReadOnly, object Connect)
        {
            return new Database(Name);
        }
    }

    public class Database
    {
        private readonly OleDbConnection connection = new OleDbConnection();
        public readonly Dictionary<string, Container> Containers = new Dictionary<string, Container>();

        internal Database(string name)
        {
            connection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + name;
            connection.Open();
            Document userDefined = new Document();
            using (OleDbCommand cmd = new OleDbCommand("SELECT NAME, VALUE FROM MSysUserDefined", connection))
            using (OleDbDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                    userDefined.Properties[reader.GetString(0)] = new Property { Value = reader.GetValue(1) };
            }
            Container databases = new Container();
            databases.Documents["UserDefined"] = userDefined;
            Containers["Databases"] = databases;
        }

        public void Close()
        {
            connection.Close();
        }
    }

    public class Container
    {
        public readonly Dictionary<string, Document> Documents = new Dictionary<string, Document>();
    }

    public class Document
    {
        public readonly Dictionary<string, Property> Properties = new Dictionary<string, Property>();
    }

    public class Property
    {
        public object Value;
    }
}
