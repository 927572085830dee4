/*
 * Holds a command reply and serialises it in the same key:value|key:value form that incoming
 * commands use.
 */
using System;

namespace si.renvilio.tablelink.logic
{
    class CommandResponseModel
    {
        public string command { get; set; } = "";

        public bool success { get; set; } = false;
        public bool result { get; set; } = false;
        public int code { get; set; } = 0;
        public string error { get; set; } = "";

        /// <summary>
        /// With command link, success and result false and code 5, this gives
        /// command:link|success:False|result:False|code:5|error: followed by the error text.
        /// </summary>
        public override string ToString()
        {
            return "command:" + command + "|" + "success:" + success.ToString() 
                + "|" + "result:" + result.ToString() + "|"
                + String.Format("code:{0}|", code) 
                + "error:" + error;
        }


    }
}
