/*
 * Builds the arguments of a link command from the parsed message dictionary, reading the srcdb,
 * dstdb and tblname keys.
 */
using System;
using System.Collections.Generic;

namespace si.renvilio.tablelink.logic
{
    class CommandLinkModel
    {
        public string sourceDatabaseName { get; set; }
        public string destinationDatabaseName { get; set; }
        public string tableName { get; set; }

        /// <summary>
        /// If any of the three keys is missing, the indexer throws, the exception is printed and
        /// null is returned instead of a partly filled model.
        /// </summary>
        public static CommandLinkModel FromArgs(Dictionary<string, string> args)
        {
            CommandLinkModel model;
            try
            {
                model = new CommandLinkModel();
                model.sourceDatabaseName = args["srcdb"];
                model.destinationDatabaseName = args["dstdb"];
                model.tableName = args["tblname"];
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.ToString());
                model = null;
            }
            return model;
        }
    }

}
