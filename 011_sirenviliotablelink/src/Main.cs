/*
 * Receives text commands on a socket and answers each one. QUIT raises eComplete, and any other
 * text is split into key:value pairs and dispatched by its command key. The sqlconnection command
 * stores connection settings that validate and link need, and until it arrives those commands get
 * an error reply. Validate and link each open a fresh SqlIO on the stored settings, run
 * DatabaseService and send back a CommandResponseModel string. ManualRun runs validate and then
 * link against a local server without using the socket.
 */
using si.renvilio.tablelink.io;
using si.renvilio.tablelink.misc;
using System;
using System.Collections.Generic;
using System.Linq;


namespace si.renvilio.tablelink
{
    class Main
    {
        SocketIO socketIO;
        public event EhNull eComplete;

        public void Start()
        {
            socketIO = new SocketIO();
            socketIO.eReceived += socketIO_eReceived;
            // A failed start raises eComplete at once, so the caller does not wait for a QUIT that
            // cannot arrive.
            if (!socketIO.Start())
                eComplete?.Invoke();

        }
        public void Stop()
        {
            socketIO.Stop();
            socketIO = null;
        }

        /// <summary>
        /// Attempts the link only when validation reports failure. The connection is fixed to
        /// localhost with integrated security and command timeout 60.
        /// </summary>
        public void ManualRun(string sourceDatabaseName, string destinationDatabaseName, string tableName)
        {
            logic.InternalResultModel result = null;
            sqlConnection = new data.SqlConnectionString("localhost", "", "", "", true, 60);
            using (data.SqlIO sqlIO = this.sqlIO = new data.SqlIO(sqlConnection, true))
            {
                var dbServ = new logic.DatabaseService(sqlIO);
                result = dbServ.Validate(sourceDatabaseName, destinationDatabaseName, tableName);
                if (!result.success)
                    result = dbServ.Link(sourceDatabaseName, destinationDatabaseName, tableName);
            }
        }

        private void socketIO_eReceived(string data)
        {
            Console.WriteLine(data);
            if (data == "QUIT")
            {
                eComplete?.Invoke();
            }
            else
                processCommand(data);
        }

        void sendResponse(string command, int code, string error, bool result)
        {

            var model = new logic.CommandResponseModel();
            model.command = command;
            model.code = code;
            model.error = error;
            model.success = true;
            model.result = result;
            
            Console.WriteLine("sendResponse: " + model.ToString());
            socketIO.Send(model.ToString());
        }

        data.SqlIO sqlIO;
        /// <summary>
        /// Null until a sqlconnection command or ManualRun sets it, and checkSqlConnection refuses
        /// validate and link while it is null.
        /// </summary>
        data.SqlConnectionString sqlConnection { get; set; }

        /// <summary>
        /// For example, command:validate|srcdb:A|dstdb:B|tblname:T gives {command=validate,
        /// srcdb=A, dstdb=B, tblname=T}. Keys are case-sensitive, and a command value not listed in
        /// the switch gets no reply.
        /// </summary>
        void processCommand(string data)
        {

            Console.WriteLine("ProcessCommand: " + data);

            string[] commands = data.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);

            if (commands.Length < 1)
                return;

            Dictionary<string,string> args = new Dictionary<string,string>();
            foreach (string command in commands)
            {
                // The limit of 2 keeps later colons in the value, so k:a:b gives key k and value
                // a:b. Pieces without a colon are skipped.
                string[] keyvalue = command.Split(new char[] { ':' }, 2);
                if (keyvalue.Length != 2)
                    continue;
                // A key repeated within one message makes Dictionary.Add throw.
                args.Add(keyvalue[0], keyvalue[1]);
            }
            if (args.Count < 1  | !args.Keys.Contains("command"))
                return;

            switch (args["command"])
            {
                case "sqlconnection": processSqlConnection(args); break;
                case "validate": processValidate(args); break;
                case "link": processLink(args); break;
                default: break;
            }
        }

        #region Process

        /// <summary>
        /// Replies with code 2 without contacting the server, and the database name is left empty.
        /// </summary>
        private bool processSqlConnection(Dictionary<string, string> args)
        {
            var model = logic.CommandSqlConnectionModel.FromArgs(args);
            sqlConnection = new data.SqlConnectionString(
                model.server,
                "",
                model.username,
                model.password,
                model.integrated,
                model.commandTimeout);
            sendResponse(args["command"], 2, "", true);
            return true;
        }
        /// <summary>
        /// Replies with code 3 and the NO_SQL_CONNECTION text when no settings are stored yet, and
        /// callers return as soon as this gives false.
        /// </summary>
        bool checkSqlConnection(Dictionary<string, string> args)
        {
            if (sqlConnection == null)
            {
                sendResponse(args["command"], 3, logic.InternalErrorDesc.GetErrorDescription(logic.InternalErrorEnum.NO_SQL_CONNECTION), false);
                return false;
            }
            return true;
        }


        private bool processValidate(Dictionary<string, string> args)
        {
            if (!checkSqlConnection(args))
                return false;
            var model = logic.CommandValidateModel.FromArgs(args);
            logic.InternalResultModel result;
            using (data.SqlIO sqlIO = this.sqlIO = new data.SqlIO(sqlConnection, true))
            {
                var dbServ = new logic.DatabaseService(sqlIO);
                result = dbServ.Validate(model.sourceDatabaseName, model.destinationDatabaseName, model.tableName);               
            }
            // The result's error code, message and success flag go straight into the reply.
            sendResponse(args["command"], (int)result.errorCode, result.errorMessage, result.success);
            return result.success;
        }

        private bool processLink(Dictionary<string, string> args)
        {
            if (!checkSqlConnection(args))
                return false;
            var model = logic.CommandLinkModel.FromArgs(args);
            logic.InternalResultModel result;
            using (data.SqlIO sqlIO = this.sqlIO = new data.SqlIO(sqlConnection, true))
            {
                var dbServ = new logic.DatabaseService(sqlIO);
                result = dbServ.Link(model.sourceDatabaseName, model.destinationDatabaseName, model.tableName);
            }
            sendResponse(args["command"], (int)result.errorCode, result.errorMessage, result.success);
            return result.success;
        }
        #endregion
    }
}
