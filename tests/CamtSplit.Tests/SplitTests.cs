/*
 * Runs CamtSplit's Main by reflection on a temporary folder that holds one statement file with
 * three statements. It then checks that Main writes one file per creation day next to the source,
 * each named by the date followed by the source file name.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using Xunit;

namespace CamtSplit.Tests
{
    public class SplitTests
    {
        /// <summary>
        /// Builds a minimal Stmt element; the date part of CreDtTm decides which output file the
        /// statement is written to.
        /// </summary>
        static string Stmt(string id, string created) =>
            "<Stmt><Id>" + id + "</Id><CreDtTm>" + created + "</CreDtTm></Stmt>";

        [Fact]
        public void StatementsOfOneDayShareOneFile()
        {
            string dir = Path.Combine(Path.GetTempPath(), "camt-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "st.xml"),
                "<Document><BkToCstmrStmt><GrpHdr/>" +
                Stmt("A", "2024-03-01T08:00:00") + Stmt("B", "2024-03-01T17:30:00") + Stmt("C", "2024-03-02T09:00:00") +
                "</BkToCstmrStmt></Document>");

            // Main is non-public and static, so it is found with NonPublic and invoked with its
            // string[] wrapped in an object array.
            var main = Type.GetType("CamtSplit.Program, CamtSplit").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            main.Invoke(null, new object[] { new[] { "path=" + dir, "FILE=st.xml" } });

            string[] Ids(string name)
            {
                var doc = new XmlDocument();
                doc.Load(Path.Combine(dir, name));
                return doc.GetElementsByTagName("Id").Cast<XmlNode>().Select(n => n.InnerText).ToArray();
            }
            // Three files are expected: st.xml itself plus one per day. That puts A and B (both
            // 2024-03-01) together and C alone.
            Assert.Equal(3, Directory.GetFiles(dir).Length);
            Assert.Equal(new[] { "A", "B" }, Ids("2024-03-01-st.xml"));
            Assert.Equal(new[] { "C" }, Ids("2024-03-02-st.xml"));
        }
    }
}
