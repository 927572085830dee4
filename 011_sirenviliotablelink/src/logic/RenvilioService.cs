/*
 * Reads the PoslovnaLeta table into models on a background task and derives year codes from
 * database names. The query goes through the SqlIO passed to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;

namespace si.renvilio.tablelink.logic
{
    class RenvilioService
    {
        public RenvilioService(data.SqlIO sqlIO)
        {
            this.sqlIO = sqlIO;
        }
        public data.SqlIO sqlIO { get; set; }

        /// <summary>
        /// The query runs inside Task.Factory.StartNew, so the caller has to await the task or read
        /// its Result. Entries are keyed by oznaka in lower case, and two rows whose oznaka differ
        /// only in case make Add throw, which faults the task.
        /// </summary>
        public Task<Dictionary<string, PoslovnoLetoModel>> PoslovnaLetaList()
        {
            Task<Dictionary<string, PoslovnoLetoModel>> task = (Task.Factory.StartNew<Dictionary<string, PoslovnoLetoModel>>(() =>
            {
                string q =
                        "select     [recno],            [davcnastevilka],            [imepodjetja],            [letoposlovanja],            [opis],            [oznaka],            [verzijaprograma] from       [Renvilio].[dbo].[PoslovnaLeta] order by   [ImePodjetja], [LetoPoslovanja]";
                DataTable dt = sqlIO.ExecDatatable(q);
                Dictionary<string, PoslovnoLetoModel> res = new Dictionary<string, PoslovnoLetoModel>();
                foreach (DataRow dr in dt.Rows)
                {
                    PoslovnoLetoModel plm = new PoslovnoLetoModel(dr);
                    res.Add(plm.oznaka.ToLower(), plm);
                }
                return res;
            }
            ));

            return task;
        }

        /// <summary>
        /// Drops the first four characters and the last one, so ABCDxyz9 gives xyz. Names shorter
        /// than six characters give an empty string.
        /// </summary>
        public static string GetYearCode(string databaseName)
        {
            if (databaseName.Length < 6)
                return string.Empty;
            string onlyCode = databaseName.Substring(4);
            onlyCode = onlyCode.Substring(0, onlyCode.Length - 1);

            return onlyCode.ToLower();
        }

    }
}
