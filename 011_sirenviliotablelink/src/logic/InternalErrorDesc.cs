/*
 * Turns InternalErrorEnum values into the text that InternalResultModel stores as errorMessage and
 * that Main sends in error replies. The lookup is one switch with a literal per listed value, so
 * an enum member without a matching case here produces replies with an empty message.
 */
using System;

namespace si.renvilio.tablelink.logic
{
    public static class InternalErrorDesc
    {
        /// <summary>
        /// Values without a case, including any number cast to the enum, fall through to the empty
        /// string at the end, and no exception is raised.
        /// </summary>
        public static string GetErrorDescription(InternalErrorEnum error)
        {
            switch (error)
            {
                case InternalErrorEnum.UNKNOWN: return "Unknown internal error.";
                case InternalErrorEnum.OK: return "Operation success.";
                case InternalErrorEnum.NO_SQL_CONNECTION: return "No sql server connection.";

                // The cases from here on describe checks on year codes, PoslovnaLeta entries,
                // tables, triggers, views and indexes. Some texts are not in English and are sent
                // as they are.
                case InternalErrorEnum.YEARCODE_SOURCE_DESTINATION_MATCH:
                    return "Source and destination yearcode is the same.";
                case InternalErrorEnum.RENVILIO_POSLOVNALETA_SOURCE_MISSING:
                    return "Poslovna leta source entry missing.";
                case InternalErrorEnum.RENVILIO_POSLOVNALETA_SOURCE_NEW:
                    return "Poslovna leta source entry is new.";
                case InternalErrorEnum.RENVILIO_POSLOVNALETA_DESTINATION_MISSING:
                    return "Poslovna leta destination entry missing.";
                case InternalErrorEnum.RENVILIO_POSLOVNALETA_DESTINATION_NEW:
                    return "Poslovna leta destination entry is new.";
                case InternalErrorEnum.RENVILIO_POSLOVNALETA_VERSION_MISMATCH:
                    return "Verzije programa poslovnih let se ne ujemajo.";
                case InternalErrorEnum.RENVILIO_POSLOVNALETA_SOURCE_VERSION_UPDATE:
                    return "Verzija programa source leta je nadgrajena.";
                case InternalErrorEnum.RENVILIO_POSLOVNALETA_DESTINATION_VERSION_UPDATE:
                    return "Verzija programa destination leta je nadgrajena.";
                // The table and trigger texts name which side failed, source or destination, so a
                // reply alone shows where the check stopped.
                case InternalErrorEnum.TABLE_DOESNT_EXIST: return "Table doesnt exist.";
                case InternalErrorEnum.TABLE_SCHEMA_MISMATCH: return "Table source and destination schema mismatch.";
                case InternalErrorEnum.TABLE_SOURCE_DOESNT_EXIST: return "Table source doesnt exist.";
                case InternalErrorEnum.TABLE_SOURCE_SYNCID_FAILED: return "Table source sync id column error.";
                case InternalErrorEnum.TABLE_DESTINATION_DOESNT_EXIST: return "Table destination doesnt exist.";
                case InternalErrorEnum.TABLE_DESTINATION_SYNCID_FAILED: return "Table destination sync id column error.";
                case InternalErrorEnum.VIEW_DROP_FAILED: return "View drop failed.";
                case InternalErrorEnum.TRIGGER_SOURCE_DELETE_MISSING: return "Delete source trigger missing.";
                case InternalErrorEnum.TRIGGER_SOURCE_INSERT_MISSING: return "Insert source trigger missing.";
                case InternalErrorEnum.TRIGGER_SOURCE_UPDATE_MISSING: return "Update source trigger missing.";
                case InternalErrorEnum.TRIGGER_DESTINATION_DELETE_MISSING: return "Delete destination trigger missing.";
                case InternalErrorEnum.TRIGGER_DESTINATION_INSERT_MISSING: return "Insert destination trigger missing.";
                case InternalErrorEnum.TRIGGER_DESTINATION_UPDATE_MISSING: return "Update destination trigger missing.";
                // From here the cases report failed write steps rather than missing objects:
                // deleting or updating triggers, creating indexes or tables, and copying a table.
                case InternalErrorEnum.TRIGGER_DELETE_FAILED: return "Trigger delete failed.";
                case InternalErrorEnum.TRIGGER_UPDATE_FAILED: return "Trigger update failed.";
                case InternalErrorEnum.INDEX_CREATE_FAILED: return "Index create failed.";
                case InternalErrorEnum.TABLE_CREATE_FAILED: return "Table create failed.";
                case InternalErrorEnum.TABLE_COPY_FAILED: return "Table copy failed.";
            }
            return string.Empty;

        }

    }

}
