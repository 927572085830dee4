/*
 * Holds one business-year record with tax number, company name, year, description, label and
 * program version, either empty by default or filled from a DataRow whose lowercase column names
 * match the properties.
 */
using System;
using System.Data;

using si.renvilio.tablelink.misc;

namespace si.renvilio.tablelink.logic {
    [Serializable]
    class PoslovnoLetoModel {
        public int recno {get;set;} = 0;
        public String davcnaStevilka {get;set;} = "";
        public String imePodjetja {get;set;} = "";
        public int letoPoslovanja {get;set;} = 0;
        public String opis {get;set;} = "";
        public String oznaka {get;set;} = "";
        public int verzijaPrograma {get;set;} = 0;

        public PoslovnoLetoModel() { }
        /// <summary>
        /// Reads each column by its lowercase name through the Utils conversion helpers, so the row
        /// must contain all seven columns, because indexing a DataRow by a missing name throws.
        /// </summary>
        public PoslovnoLetoModel(DataRow dataRow) {
            this.recno = Utils.IntDbNet( dataRow["recno"] );
            this.davcnaStevilka = Utils.StrDbNet( dataRow["davcnastevilka"] );
            this.imePodjetja = Utils.StrDbNet( dataRow["imepodjetja"] );
            this.letoPoslovanja = Utils.IntDbNet( dataRow["letoposlovanja"] );
            this.opis = Utils.StrDbNet( dataRow["opis"] );
            this.oznaka = Utils.StrDbNet( dataRow["oznaka"] );
            this.verzijaPrograma = Utils.IntDbNet( dataRow["verzijaprograma"] );
        }

        /// <summary>
        /// Takes the first four characters of the version's decimal text, so 20230105 gives "2023".
        /// The text needs at least four characters, or Substring throws.
        /// </summary>
        public String VersionMajor() {
            return this.verzijaPrograma.ToString().Substring( 0, 4 );
        }
    }
}
