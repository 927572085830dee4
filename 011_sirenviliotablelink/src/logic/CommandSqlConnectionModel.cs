/*
 * Reads connection settings from a parsed command. The server key is required, while username,
 * password, integrated and commandtimeout are optional and fall back to empty strings, integrated
 * true and timeout 60.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace si.renvilio.tablelink.logic
{
    class CommandSqlConnectionModel
    {
        public string server { get; set; }
        public string username { get; set; } = "";
        public string password { get; set; } = "";
        public bool integrated { get; set; } = true;
        public int commandTimeout { get; set; } = 60;

        /// <summary>
        /// A missing server key makes the indexer throw, after which the exception is printed and
        /// null is returned.
        /// </summary>
        public static CommandSqlConnectionModel FromArgs(Dictionary<string, string> args)
        {
            CommandSqlConnectionModel model;
            try
            {
                model = new CommandSqlConnectionModel();
                model.server = args["server"];
                if (args.Keys.Contains("username")) model.username = args["username"];
                if (args.Keys.Contains("password")) model.password = args["password"];
                if (args.Keys.Contains("integrated"))
                {
                    bool tmp;
                    // Text that bool.TryParse rejects, such as yes, leaves the default true.
                    // TryParse accepts true or false in any letter case.
                    if (bool.TryParse(args["integrated"], out tmp))
                        model.integrated = tmp;
                }
                if (args.Keys.Contains("commandtimeout"))
                {
                    int tmp;
                    // An unparsable value such as abc keeps the default of 60.
                    if (int.TryParse(args["commandtimeout"], out tmp))
                        model.commandTimeout = tmp;
                }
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
