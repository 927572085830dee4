/*
 * Loads an XML file and shows it as a fully expanded tree in a TreeView that fills the form. The
 * file name is the root node, and every XML node below it is added recursively. Each node is
 * labelled by its name, or by its value for a text node, with its attributes appended in brackets.
 * Comments and the xml, xml-schema and xml-stylesheet nodes are left out.
 */
using System;
using System.IO;
using System.Xml;
using System.Text;
using System.Windows.Forms;

namespace XmlViewer
{
    public class XmlView : Form
    {
        public XmlView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chaining to this() runs InitializeComponent first, so tv exists before the tree is added
        /// to it.
        /// </summary>
        public XmlView(String file) : this() 
        {
            xmlFile = file;
            loadXmlAndBuildTree();
        }

        private void loadXmlAndBuildTree()
        {
            XmlDocument data = new XmlDocument();
            // If the file is missing or the XML is malformed, the exception escapes the
            // constructor.
            data.Load(xmlFile);

            TreeNode root = new TreeNode(Path.GetFileName(xmlFile));
            foreach (XmlNode node in data.ChildNodes)
            {
                buildSubNodes(root, node);
            }
            root.ExpandAll();

            tv.Nodes.Add(root);
        }

        private void buildSubNodes(TreeNode parent, XmlNode data)
        {
            String display = buildNodeDisplay(data);
            // An empty label drops this node and its whole subtree, including text that trims to
            // nothing.
            if (String.IsNullOrEmpty(display)) return;
            TreeNode me = new TreeNode(buildNodeDisplay(data));
            foreach (XmlNode node in data.ChildNodes)
            {
                buildSubNodes(me, node);
            }
            parent.Nodes.Add(me);
        }

        private String buildNodeDisplay(XmlNode data)
        {
            if (data.Name.Equals("#comment"))
                return String.Empty;
            else if (data.Name.Equals("xml"))
                return String.Empty;
            else if (data.Name.Equals("xml-schema"))
                return String.Empty;
            else if (data.Name.Equals("xml-stylesheet"))
                return String.Empty;
            else
            {
                StringBuilder retVal = new StringBuilder();
                if (data.Name.Equals("#text"))
                    retVal.Append(data.Value);
                else
                    retVal.Append(data.Name);
                // Attributes is null for non-element nodes such as text, hence the null check. For
                // example, <item id="1"> gives "item [ id:1; ]".
                if (data.Attributes != null && data.Attributes.Count > 0 && showAttributes)
                {
                    retVal.Append(" [ ");
                    foreach (XmlAttribute att in data.Attributes)
                        retVal.Append(att.Name + ":" + att.Value + "; ");
                    retVal.Append("]");
                }
                // Trim strips surrounding whitespace from text values.
                return retVal.ToString().Trim();
            }
        }

        private String xmlFile = "";
        private bool showAttributes = true;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tv = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            //
            // tv
            //
            this.tv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tv.Location = new System.Drawing.Point(0, 0);
            this.tv.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tv.Name = "tv";
            this.tv.Size = new System.Drawing.Size(885, 589);
            this.tv.TabIndex = 0;
            //
            // XmlView
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(885, 589);
            this.Controls.Add(this.tv);
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "XmlView";
            this.Text = "Xml";
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.TreeView tv;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }
}
