/*
 * Runs ValSpeQPEDExport.exe under mono as a separate process, passing the quote path and the XML
 * path as arguments. It then checks the exit code, the combined console output and the XML
 * written. LANG is set for each run, so the console text can be checked under different number
 * formats.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml;
using LorraRex.Tests;
using Xunit;

namespace ValSpeQPEDExport.Tests
{
    /// <summary>ValSpeQPEDExport run as its users run it: quote and output file on the command line.</summary>
    public class ExportTests
    {
        private static int Export(string quote, string xml, out string output, string lang = "C.UTF-8")
        {
            string exe = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "ValSpeQPEDExport.exe");
            // Each path is wrapped in double quotes, so a folder with spaces stays a single
            // argument.
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + exe + "\" \"" + quote + "\" \"" + xml + "\"");
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.RedirectStandardError = true;
            start.EnvironmentVariables["LANG"] = lang;
            using (Process p = Process.Start(start))
            {
                // Standard output and standard error are joined, so the assertions can find a
                // message on either stream.
                output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
                p.WaitForExit();
                return p.ExitCode;
            }
        }

        [Fact]
        public void TheXmlHoldsTheHeaderTheCustomerAndEachPedRequiredItem()
        {
            // Adds a seventh line whose ItemData.bIsPedRequired is '0'. The exporter counts it as
            // an item but leaves it out of the XML, giving "4 items, 3 PED items" and item line
            // numbers 1, 2 and 6.
            string quote = Stand.Quote("INSERT INTO CO_LINE (LINE_NO, PRODUCT, DESCRIPTION, QTY, INTE1) VALUES (7, 1, 'Butterfly valve', 1, 70);"
                + "INSERT INTO CONFIG (LINE, PARAMTAG, PARAMNAME, PARAMVALUE, DECI1, INTE2) VALUES (7, 0, 'ItemData.bIsPedRequired', '0', 0, 0);");
            string xml = Path.Combine(Path.GetDirectoryName(quote), "ped.xml");
            string output;
            Assert.Equal(0, Export(quote, xml, out output));
            Assert.Contains("4 items, 3 PED items", output);
            XmlDocument doc = new XmlDocument();
            doc.Load(xml);
            XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
            // The output elements are in the XML Schema namespace, so every XPath step needs the p
            // prefix; unprefixed names would match nothing.
            ns.AddNamespace("p", "http://www.w3.org/2001/XMLSchema");
            Assert.Equal("J. Smith", doc.SelectSingleNode("//p:creator/p:user", ns).InnerText);
            Assert.Equal("Acme Chemicals", doc.SelectSingleNode("//p:header/p:custname", ns).InnerText);
            Assert.Equal("PO-4711", doc.SelectSingleNode("//p:header/p:customerpo", ns).InnerText);
            Assert.Equal("2026-03-01", doc.SelectSingleNode("//p:header/p:projectdate", ns).InnerText);
            XmlNodeList items = doc.SelectNodes("//p:items/p:item", ns);
            Assert.Equal(new[] { "1", "2", "6" }, items.Cast<XmlElement>().Select(i => i.GetAttribute("lineno")));
            Assert.Equal("override", ((XmlElement)items[0].SelectSingleNode("p:selection/p:trimtype", ns)).GetAttribute("selecttype"));
            Assert.Equal("2x1.5x3 in", items[0].SelectSingleNode("p:selection/p:size", ns).InnerText);
            // The design condition is picked by its caption attribute, here Min, rather than by
            // its position.
            Assert.Equal("-29", items[0].SelectSingleNode("p:designconditions/p:condition[@caption='Min']/p:temperature", ns).InnerText);
            // The number of service conditions differs by item: eight for the first item and four
            // for the second.
            Assert.Equal(8, items[0].SelectNodes("p:serviceconditions/p:condition", ns).Count);
            Assert.Equal("Welded cage", items[1].SelectSingleNode("p:selection/p:construction", ns).InnerText);
            Assert.Equal(4, items[1].SelectNodes("p:serviceconditions/p:condition", ns).Count);
            Assert.Equal("Category II", items[2].SelectSingleNode("p:PED/p:classification", ns).InnerText);
        }

        [Theory]
        [InlineData("C.UTF-8", "4.00")]
        [InlineData("de_DE.UTF-8", "4,00")]
        public void AQuoteBelowVersion401IsRefused(string lang, string found)
        {
            // The quote's version is stored in MSysUserDefined under the name Version.
            string quote = Stand.Quote("UPDATE MSysUserDefined SET VALUE = '4.00.9' WHERE NAME = 'Version';");
            string output;
            // Exit code 1 marks a refused quote, as opposed to 0 for a successful export.
            Assert.Equal(1, Export(quote, Path.Combine(Path.GetDirectoryName(quote), "ped.xml"), out output, lang));
            Assert.Contains("VNX version must be at least 4.01, found " + found + ".", output);
        }
    }
}
