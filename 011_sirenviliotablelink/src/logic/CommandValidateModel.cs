/*
 * Builds the arguments of a validate command from the parsed message dictionary, using the same
 * srcdb, dstdb and tblname keys as a link command.
 */
using System;
using System.Collections.Generic;

namespace si.renvilio.tablelink.logic
{
    class CommandValidateModel
    {
        public string sourceDatabaseName { get; set; }
        public string destinationDatabaseName { get; set; }
        public string tableName { get; set; }

        /// <summary>
        /// A missing key is caught, the exception is printed and null is returned.
        /// </summary>
        public static CommandValidateModel FromArgs (Dictionary<string,string> args)
        {
            CommandValidateModel model;
            try
            {
                model = new CommandValidateModel();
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
