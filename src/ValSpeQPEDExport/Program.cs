using System;
using System.Data.OleDb;
using System.Xml;

namespace ValSpeQPEDExport
{
    static class Program
    {
        /// <summary>
        /// Writes the pressure-equipment XML of the quote args[0] to the file args[1]. Returns 0, or
        /// 1 with the error's message when the quote cannot be exported (2 for a wrong command line).
        /// </summary>
        static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("Usage: ValSpeQPEDExport <quote.vnx> <output.xml>");
                return 2;
            }
            try
            {
                VNXModel model = new VNXModel();
                using (OleDbConnection cn = new OleDbConnection())
                {
                    cn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + args[0];
                    cn.Open();
                    model.LoadVNX(cn);
                }
                XmlDocument doc = new XmlDocument();
                model.WriteXML(doc);
                doc.Save(args[1]);
                Console.WriteLine("Wrote " + args[1] + ": " + model.NumItems + " items, " + model.NumPEDItems + " PED items.");
                return 0;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
                return 1;
            }
        }
    }
}
