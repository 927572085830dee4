/*
 * Runs a Windows Forms XmlView built from the first command-line argument.
 */
using System;
using System.Windows.Forms;

namespace XmlViewer
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.Run(new XmlView(args[0]));
        }
    }
}
