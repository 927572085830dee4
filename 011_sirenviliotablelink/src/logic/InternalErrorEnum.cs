/*
 * Defines named result codes grouped by numeric range: connection and year checks, version records
 * from 20, tables from 100, view drops at 400, triggers from 500 (source) and 510 (destination),
 * then index, table creation and copy failures from 1000.
 */
using si.renvilio.tablelink.misc;

namespace si.renvilio.tablelink.logic
{
	public enum InternalErrorEnum
	{
		UNKNOWN = 1,
		/// <summary>
		/// Values count on from UNKNOWN = 1, so OK is 2 and NO_SQL_CONNECTION 3; no member is 0.
		/// </summary>
		OK,
		NO_SQL_CONNECTION,
		YEARCODE_SOURCE_DESTINATION_MATCH = 10,
		RENVILIO_POSLOVNALETA_SOURCE_MISSING = 20,
		RENVILIO_POSLOVNALETA_SOURCE_NEW,
		RENVILIO_POSLOVNALETA_DESTINATION_MISSING = 25,
		RENVILIO_POSLOVNALETA_DESTINATION_NEW,
        RENVILIO_POSLOVNALETA_VERSION_MISMATCH = 30,
        /// <summary>
        /// Implicit values continue here, giving 31 and 32.
        /// </summary>
        RENVILIO_POSLOVNALETA_SOURCE_VERSION_UPDATE,
        RENVILIO_POSLOVNALETA_DESTINATION_VERSION_UPDATE,
        TABLE_DOESNT_EXIST = 100,
        TABLE_SCHEMA_MISMATCH = 110,
		TABLE_SOURCE_DOESNT_EXIST = 200,
		TABLE_SOURCE_SYNCID_FAILED = 210,
		TABLE_DESTINATION_DOESNT_EXIST = 300,
		TABLE_DESTINATION_SYNCID_FAILED = 310,
        VIEW_DROP_FAILED = 400,
        TRIGGER_SOURCE_DELETE_MISSING = 500,
        TRIGGER_SOURCE_INSERT_MISSING = 501,
        TRIGGER_SOURCE_UPDATE_MISSING = 502,
        TRIGGER_DESTINATION_DELETE_MISSING = 510,
        TRIGGER_DESTINATION_INSERT_MISSING = 511,
        TRIGGER_DESTINATION_UPDATE_MISSING = 512,
        TRIGGER_DELETE_FAILED = 900,
        TRIGGER_UPDATE_FAILED = 905,
        INDEX_CREATE_FAILED = 1000,
		TABLE_CREATE_FAILED = 1100,
		TABLE_COPY_FAILED = 1105
	}
}
