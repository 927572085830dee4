/*
 * Checks that XmlView builds a tree of only the file name, elements with their attributes, and
 * text. The XML declaration, the comment and the whitespace between tags must not appear as nodes.
 * The private field tv is read by reflection, and Dump flattens the tree to one line per node,
 * indenting each level by one more space.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace XmlViewer.Tests
{
    public class XmlViewTests
    {
        static string Dump(TreeNode node, string indent) =>
            indent + node.Text + "\n" + string.Concat(node.Nodes.Cast<TreeNode>().Select(n => Dump(n, indent + " ")));

        [Fact]
        public void TreeShowsElementsAttributesAndTextOnly()
        {
            string file = Path.Combine(Path.GetTempPath(), "view-" + System.Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(file, "<?xml version=\"1.0\"?><!-- note --><order id=\"7\" state=\"new\">\n  <item>Pen</item><empty/></order>");

            using (var view = new XmlView(file))
            {
                var tv = (TreeView)typeof(XmlView).GetField("tv", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view);
                Assert.Equal(Path.GetFileName(file) + "\n order [ id:7; state:new; ]\n  item\n   Pen\n  empty\n",
                    Dump(tv.Nodes.Cast<TreeNode>().Single(), ""));
            }
        }
    }
}
