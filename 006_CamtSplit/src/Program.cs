/*
 * Splits a bank statement XML file into one file per creation day. Main reads path and file from
 * key=value arguments and collects the distinct calendar days of every Stmt element's CreDtTm. It
 * then calls SplitXml once per day; each call reloads the source, keeps only that day's Stmt
 * elements and saves a day-prefixed copy beside the original.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;

namespace CamtSplit
{
    class Program
    {
        static void Main(string[] args)
        {
            string path = "";
            string file = "";

            foreach (string arg in args)
            {
                // Empty pieces are dropped, so "path=" yields one part and "a=b=c" yields three;
                // both are skipped.
                string[] parts = arg.Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length != 2) continue;
                if (parts[0].ToLower() == "path") path = parts[1];
                if (parts[0].ToLower() == "file") file = parts[1];
            }

            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.Load(Path.Combine(path, file));
            XmlNodeList list = document.GetElementsByTagName("Stmt");
            List<DateTime> dates = new List<DateTime>();
            foreach (XmlNode node in list)
            {
                // Only the day counts, so statements created at different times on one day share
                // an output file.
                DateTime date = DateTime.Parse(node["CreDtTm"].InnerText).Date;
                if (dates.Contains(date)) continue;
                dates.Add(date);
            }
            foreach(DateTime date in dates)
                SplitXml(path, file, date);

        }

        private static void SplitXml(string path, string fileName, DateTime date)
        {
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.Load(Path.Combine(path, fileName));
            XmlNodeList list = document.GetElementsByTagName("Stmt");
            // The node list is live, so removals wait until the loop has finished.
            List<XmlNode> toBeDeleted = new List<XmlNode>();
           
            foreach (XmlNode node in list)
            {
                DateTime d = DateTime.Parse(node["CreDtTm"].InnerText).Date;
                if (d == date) continue;

                toBeDeleted.Add(node);
            }
            XmlNode parentNode = document["Document"]["BkToCstmrStmt"];

            foreach (XmlNode node in toBeDeleted)
                parentNode.RemoveChild(node);

            document.Save(Path.Combine(path, date.ToString("yyyy-MM-dd") + "-" + fileName));

        }


    }
}
