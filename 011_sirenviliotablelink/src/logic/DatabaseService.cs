/*
 * Validate only reads. It checks the business years against the program's list and the config
 * saved by the last Link, then both tables, their sync id columns and the six triggers, and it
 * stops at the first failure. Link changes both databases: it adds sync id columns, creates and
 * fills a missing destination table or pairs the rows of an existing one, re-creates the triggers
 * on both sides, and only then saves the current year list. Schema work goes through SqlStructure,
 * year data through RenvilioService, and copy and pairing statements straight through sqlIO. Each
 * public call goes through run.
 */
using si.renvilio.tablelink.data;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;

namespace si.renvilio.tablelink.logic
{
    /// <summary>
    /// Validates and links one table between two business-year databases. A linked table has a
    /// sync id column on both sides and, on both sides, insert, update and delete triggers that
    /// mirror each change into the other year's table by that sync id. Every failure comes back as
    /// an InternalErrorEnum code; nothing is thrown.
    /// </summary>
    class DatabaseService
    {
        /// <summary>
        /// checkTables leaves this column out, and the triggers match rows across the two years by
        /// its value.
        /// </summary>
        public const string SyncIdColumn = "tablelink_syncid";
        /// <summary>
        /// uniqueidentifier, 16 bytes.
        /// </summary>
        const int syncIdTypeId = 36;
        const int syncIdLength = 16;
        /// <summary>
        /// The ConfigModel saved by the last link: the business years as they were then.
        /// </summary>
        static readonly string configPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tablelink.config");
        /// <summary>
        /// Order matters: checkTriggers adds the index to the delete code, so the codes for a
        /// missing delete, insert and update trigger must follow each other in this order.
        /// </summary>
        static readonly string[] triggerEvents = { "delete", "insert", "update" };

        /// <summary>
        /// SqlStructure and RenvilioService get the SqlIO given here; assigning sqlIO later reaches
        /// only the copy and pairing statements this class runs itself.
        /// </summary>
        public DatabaseService(SqlIO sqlIO)
        {
            this.sqlIO = sqlIO;
            structure = new SqlStructure(sqlIO);
            renvilioService = new RenvilioService(sqlIO);
        }

        public SqlIO sqlIO { get; set; }
        SqlStructure structure;
        RenvilioService renvilioService;

        public InternalResultModel Validate(string sourceDatabaseName, string destinationDatabaseName, string tableName)
        {
            return run(() =>
            {
                var years = new Dictionary<string, PoslovnoLetoModel>();
                // With no saved config, loadConfig gives null and checkYears skips all comparisons
                // with it, as before the first Link.
                InternalErrorEnum error = checkYears(sourceDatabaseName, destinationDatabaseName, loadConfig(), years);
                if (error == InternalErrorEnum.OK)
                    error = checkTables(sourceDatabaseName, destinationDatabaseName, tableName);
                if (error == InternalErrorEnum.OK && !hasSyncId(sourceDatabaseName, tableName))
                    error = InternalErrorEnum.TABLE_SOURCE_SYNCID_FAILED;
                if (error == InternalErrorEnum.OK && !hasSyncId(destinationDatabaseName, tableName))
                    error = InternalErrorEnum.TABLE_DESTINATION_SYNCID_FAILED;
                // Source triggers are checked first, so a missing source trigger is reported even
                // when destination triggers are missing too.
                if (error == InternalErrorEnum.OK)
                    error = checkTriggers(sourceDatabaseName, tableName, InternalErrorEnum.TRIGGER_SOURCE_DELETE_MISSING);
                if (error == InternalErrorEnum.OK)
                    error = checkTriggers(destinationDatabaseName, tableName, InternalErrorEnum.TRIGGER_DESTINATION_DELETE_MISSING);
                return error;
            });
        }

        public InternalResultModel Link(string sourceDatabaseName, string destinationDatabaseName, string tableName)
        {
            return run(() =>
            {
                var years = new Dictionary<string, PoslovnoLetoModel>();
                // Passes no config, so Link accepts years that are new or upgraded since the last
                // link, and afterwards records them as they are now.
                InternalErrorEnum error = checkYears(sourceDatabaseName, destinationDatabaseName, null, years);
                if (error != InternalErrorEnum.OK)
                    return error;
                if (!structure.TableExists(sourceDatabaseName, tableName))
                    return InternalErrorEnum.TABLE_SOURCE_DOESNT_EXIST;
                // A view with the table's name in the destination is dropped so that a table of
                // that name can be created there.
                if (structure.ViewExists(destinationDatabaseName, tableName) && !structure.ViewDelete(destinationDatabaseName, tableName))
                    return InternalErrorEnum.VIEW_DROP_FAILED;
                // An existing destination table must match before any column or row is changed;
                // the sync id column is not part of that comparison.
                if (structure.TableExists(destinationDatabaseName, tableName) && (error = checkTables(sourceDatabaseName, destinationDatabaseName, tableName)) != InternalErrorEnum.OK)
                    return error;
                // syncIdModel asks for a not-null column with a newid() default, which is where
                // each source row's id comes from.
                if (!hasSyncId(sourceDatabaseName, tableName) && !structure.ColumnAdd(sourceDatabaseName, tableName, syncIdModel()))
                    return InternalErrorEnum.TABLE_SOURCE_SYNCID_FAILED;

                // Read after the column add, so source includes the sync id column that the copy
                // and the triggers use.
                SqlTableModel source = structure.TableInfo(sourceDatabaseName, tableName);
                if (!structure.TableExists(destinationDatabaseName, tableName))
                {
                    if (!structure.TableCreate(destinationDatabaseName, tableName, source.columns.Values.OrderBy(c => c.id).ToArray()))
                        return InternalErrorEnum.TABLE_CREATE_FAILED;
                    foreach (SqlIndexModel index in source.indexes.Values)
                        if (!structure.IndexCreate(destinationDatabaseName, tableName, index))
                            return InternalErrorEnum.INDEX_CREATE_FAILED;
                    // The copy keeps the identity values, so keys that refer to them hold in the new year.
                    string columns = string.Join(",", source.columns.Values.OrderBy(c => c.id).Select(c => "[" + c.name + "]"));
                    // The copy carries the sync ids as well, so each destination row starts out
                    // paired with its source row.
                    string copy = "insert into " + fullName(destinationDatabaseName, tableName) + " (" + columns + ") select " + columns + " from " + fullName(sourceDatabaseName, tableName);
                    string identityInsert = "set identity_insert " + fullName(destinationDatabaseName, tableName);
                    // identity_insert is set only when the table has an identity column, because
                    // SQL Server refuses it otherwise; it sits in one batch with the copy because
                    // the setting belongs to the session.
                    if (!sqlIO.ExecNoCount(source.columns.Values.Any(c => c.identity) ? identityInsert + " on; " + copy + "; " + identityInsert + " off" : copy))
                        return InternalErrorEnum.TABLE_COPY_FAILED;
                }
                else if (!hasSyncId(destinationDatabaseName, tableName) && (!structure.ColumnAdd(destinationDatabaseName, tableName, syncIdModel()) || !pairRows(sourceDatabaseName, destinationDatabaseName, source)))
                    return InternalErrorEnum.TABLE_DESTINATION_SYNCID_FAILED;
                // Checked again after the changes; an existing destination table that lacked the
                // sync id has just had it added and its rows paired by pairRows.
                error = checkTables(sourceDatabaseName, destinationDatabaseName, tableName);
                if (error != InternalErrorEnum.OK)
                    return error;

                // The trigger bodies on both sides use the source column list, which holds because
                // checkTables has just confirmed the schemas match.
                error = createTriggers(sourceDatabaseName, destinationDatabaseName, source);
                if (error == InternalErrorEnum.OK)
                    error = createTriggers(destinationDatabaseName, sourceDatabaseName, source);
                if (error == InternalErrorEnum.OK)
                    saveConfig(new ConfigModel { poslovnaLeta = years });
                return error;
            });
        }

        /// <summary>
        /// An exception is printed to the console and reported only as UNKNOWN; success means
        /// exactly the code OK.
        /// </summary>
        InternalResultModel run(Func<InternalErrorEnum> work)
        {
            try
            {
                InternalErrorEnum error = work();
                return new InternalResultModel(error == InternalErrorEnum.OK, error);
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.ToString());
                return new InternalResultModel(false, InternalErrorEnum.UNKNOWN);
            }
        }

        /// <summary>
        /// Both years must be different entries of PoslovnaLeta with the same major program
        /// version. Against a saved config, neither may be new, and neither version may have
        /// changed since. years receives the current list.
        /// </summary>
        InternalErrorEnum checkYears(string sourceDatabaseName, string destinationDatabaseName, ConfigModel config, Dictionary<string, PoslovnoLetoModel> years)
        {
            string sourceCode = RenvilioService.GetYearCode(sourceDatabaseName);
            string destinationCode = RenvilioService.GetYearCode(destinationDatabaseName);
            // Equal year codes are refused before the program's year list is read.
            if (sourceCode == destinationCode)
                return InternalErrorEnum.YEARCODE_SOURCE_DESTINATION_MATCH;
            // .Result blocks until the list is loaded; Add throws on a key that is already
            // present, so callers pass an empty dictionary.
            foreach (var year in renvilioService.PoslovnaLetaList().Result)
                years.Add(year.Key, year.Value);
            // Checks run in this order: each year is present, neither is new against the config,
            // the major versions are equal, neither version has changed. Example: the config holds
            // A and B and the list holds A, B and C; linking A to C fails with DESTINATION_NEW,
            // while Link, which passes no config, goes on.
            if (!years.ContainsKey(sourceCode))
                return InternalErrorEnum.RENVILIO_POSLOVNALETA_SOURCE_MISSING;
            if (config != null && !config.poslovnaLeta.ContainsKey(sourceCode))
                return InternalErrorEnum.RENVILIO_POSLOVNALETA_SOURCE_NEW;
            if (!years.ContainsKey(destinationCode))
                return InternalErrorEnum.RENVILIO_POSLOVNALETA_DESTINATION_MISSING;
            if (config != null && !config.poslovnaLeta.ContainsKey(destinationCode))
                return InternalErrorEnum.RENVILIO_POSLOVNALETA_DESTINATION_NEW;
            if (years[sourceCode].VersionMajor() != years[destinationCode].VersionMajor())
                return InternalErrorEnum.RENVILIO_POSLOVNALETA_VERSION_MISMATCH;
            if (config != null && config.poslovnaLeta[sourceCode].verzijaPrograma != years[sourceCode].verzijaPrograma)
                return InternalErrorEnum.RENVILIO_POSLOVNALETA_SOURCE_VERSION_UPDATE;
            if (config != null && config.poslovnaLeta[destinationCode].verzijaPrograma != years[destinationCode].verzijaPrograma)
                return InternalErrorEnum.RENVILIO_POSLOVNALETA_DESTINATION_VERSION_UPDATE;
            return InternalErrorEnum.OK;
        }

        InternalErrorEnum checkTables(string sourceDatabaseName, string destinationDatabaseName, string tableName)
        {
            bool sourceExists = structure.TableExists(sourceDatabaseName, tableName);
            bool destinationExists = structure.TableExists(destinationDatabaseName, tableName);
            if (!sourceExists && !destinationExists)
                return InternalErrorEnum.TABLE_DOESNT_EXIST;
            if (!sourceExists)
                return InternalErrorEnum.TABLE_SOURCE_DOESNT_EXIST;
            if (!destinationExists)
                return InternalErrorEnum.TABLE_DESTINATION_DOESNT_EXIST;
            // After the sync id is dropped from both column sets, the counts must be equal and
            // every source column must have a destination column of the same name that the model's
            // != does not tell apart.
            var sourceColumns = structure.TableInfo(sourceDatabaseName, tableName).columns;
            var destinationColumns = structure.TableInfo(destinationDatabaseName, tableName).columns;
            sourceColumns.Remove(SyncIdColumn);
            destinationColumns.Remove(SyncIdColumn);
            if (sourceColumns.Count != destinationColumns.Count
                || sourceColumns.Any(c => !destinationColumns.ContainsKey(c.Key) || destinationColumns[c.Key] != c.Value))
                return InternalErrorEnum.TABLE_SCHEMA_MISMATCH;
            return InternalErrorEnum.OK;
        }

        /// <summary>
        /// Name, type id and length must all match, so a column of that name but of another type
        /// counts as missing.
        /// </summary>
        bool hasSyncId(string databaseName, string tableName) =>
            structure.ColumnExists(databaseName, tableName, SyncIdColumn, syncIdTypeId, syncIdLength);

        /// <summary>
        /// Delete, insert and update in that order; first is the code of the missing delete trigger.
        /// </summary>
        InternalErrorEnum checkTriggers(string databaseName, string tableName, InternalErrorEnum first)
        {
            // Example: delete trigger present and insert trigger missing gives i = 1, so the
            // result is first + 1.
            for (int i = 0; i < triggerEvents.Length; i++)
                if (!structure.TriggerExists(databaseName, triggerName(tableName, triggerEvents[i])))
                    return first + i;
            return InternalErrorEnum.OK;
        }

        static SqlColumnModel syncIdModel() => new SqlColumnModel
        {
            name = SyncIdColumn,
            userTypeId = syncIdTypeId,
            maxLength = syncIdLength,
            nullable = false,
            defaultValue = "newid()",
        };

        /// <summary>
        /// Gives each existing destination row the sync id of the source row with the same key: the
        /// first unique index, which is the primary key where that is clustered (index_id order).
        /// </summary>
        bool pairRows(string sourceDatabaseName, string destinationDatabaseName, SqlTableModel source)
        {
            // Key columns A and B give the join d.[A] = s.[A] and d.[B] = s.[B]. With no unique
            // index nothing is paired and true is returned; destination rows with no source match
            // keep the ids they got when the column was added.
            SqlIndexModel key = source.indexes.Values.FirstOrDefault(i => i.isUnique);
            return key == null || sqlIO.ExecNoCount("update d set [" + SyncIdColumn + "] = s.[" + SyncIdColumn + "] from " + fullName(destinationDatabaseName, source.name)
                + " as d inner join " + fullName(sourceDatabaseName, source.name) + " as s on " + string.Join(" and ", key.columns.Select(c => "d.[" + c.columnName + "] = s.[" + c.columnName + "]")));
        }

        /// <summary>
        /// Example: table Items and event insert give tablelink_Items_insert; both databases use
        /// the same names, which is how checkTriggers finds what createTriggers made.
        /// </summary>
        static string triggerName(string tableName, string triggerEvent) => "tablelink_" + tableName + "_" + triggerEvent;

        /// <summary>
        /// Example: DbA and Items give [DbA].[dbo].[Items].
        /// </summary>
        static string fullName(string databaseName, string tableName) => "[" + databaseName + "].[dbo].[" + tableName + "]";

        /// <summary>
        /// The columns a mirror writes: all but identity columns, which each side numbers itself.
        /// </summary>
        static string columnList(SqlTableModel table, bool withSyncId) =>
            string.Join(",", table.columns.Values.OrderBy(c => c.id)
                .Where(c => !c.identity && (withSyncId || !string.Equals(c.name, SyncIdColumn, StringComparison.OrdinalIgnoreCase)))
                .Select(c => "[" + c.name + "]"));

        /// <summary>
        /// Re-creates the three triggers on databaseName's table that mirror its changes into
        /// otherDatabaseName. A change made by another trigger (the mirror coming back) is not
        /// mirrored again.
        /// </summary>
        InternalErrorEnum createTriggers(string databaseName, string otherDatabaseName, SqlTableModel table)
        {
            string other = fullName(otherDatabaseName, table.name);
            string sync = "[" + SyncIdColumn + "]";
            string columns = columnList(table, true);
            // Sync id and identity columns are not updated: the sync id is the match key, and each
            // side numbers its own identity values.
            string updates = string.Join(",", table.columns.Values.OrderBy(c => c.id)
                .Where(c => !c.identity && !string.Equals(c.name, SyncIdColumn, StringComparison.OrdinalIgnoreCase))
                .Select(c => "[" + c.name + "] = i.[" + c.name + "]"));
            // Insert skips rows whose sync id already exists on the other side, so a row copied
            // there earlier is not added twice; update and delete find their rows by sync id.
            var bodies = new Dictionary<string, string>
            {
                { "delete", "delete from " + other + " where " + sync + " in (select " + sync + " from deleted)" },
                { "insert", "insert into " + other + " (" + columns + ") select " + columns + " from inserted where " + sync + " not in (select " + sync + " from " + other + ")" },
                { "update", "update d set " + updates + " from " + other + " as d inner join inserted as i on d." + sync + " = i." + sync },
            };
            foreach (string triggerEvent in triggerEvents)
            {
                string name = triggerName(table.name, triggerEvent);
                // A trigger of that name is dropped first because create trigger fails on an
                // existing name; this lets Link run again and replace its triggers.
                if (structure.TriggerExists(databaseName, name) && !structure.TriggerDelete(databaseName, name))
                    return InternalErrorEnum.TRIGGER_DELETE_FAILED;
                // trigger_nestlevel() counts the triggers on the call stack, so when this
                // trigger's write fires the other side's trigger, that trigger sees 2 and returns;
                // set nocount on keeps row count messages out of the caller's results.
                string trigger = "create trigger [dbo].[" + name + "] on [dbo].[" + table.name + "] after " + triggerEvent + " as\n"
                    + "begin\nset nocount on;\nif trigger_nestlevel() > 1 return;\n" + bodies[triggerEvent] + ";\nend";
                // A create failure returns this code whatever the event, and triggers already made
                // in this loop stay in place.
                if (!structure.TriggerCreate(databaseName, trigger))
                    return InternalErrorEnum.TRIGGER_UPDATE_FAILED;
            }
            return InternalErrorEnum.OK;
        }

        static ConfigModel loadConfig()
        {
            if (!File.Exists(configPath))
                return null;
            using (FileStream stream = File.OpenRead(configPath))
                return (ConfigModel)new BinaryFormatter().Deserialize(stream);
        }

        static void saveConfig(ConfigModel config)
        {
            // Overwrites the file in the application base directory on each successful Link.
            using (FileStream stream = File.Create(configPath))
                new BinaryFormatter().Serialize(stream, config);
        }
    }
}
