using System;

namespace brivatia.online.sync.common.enums
{
    /// <summary>
    /// Values are fixed numbers grouped in ranges per phase (setup 1-13, transfer 20-45, lock
    /// 60-78, import 80-91, export 100-111), so renumbering breaks any stored or exchanged status.
    /// </summary>
    [Serializable()]
    public enum EPartnershipStatus
    {
        NONE = 1,

        INIT = 2,

        READY = 3,

        READYNOTACTIVE = 4,

        READYWITHERROR = 5,

        SETUPERROR = 6,

        SYNCSTART = 7,

        /// <summary>
        /// Numbers 8 and 9 are skipped; error codes start at 10.
        /// </summary>
        ERRORVERSION = 10,

        ERRORTAXNUMBER = 11,

        ERRORYEAR = 12,

        ERRORTABLE = 13,

        TRANSFERIMPORTINIT = 20,

        TRANSFERIMPORTWAIT = 21,

        TRANSFERIMPORTRUNNING = 22,

        TRANSFERIMPORTDOWNLOAD = 23,

        TRANSFERIMPORTTOSQL = 24,

        TRANSFERIMPORTDONE = 25,

        TRANSFERIMPORTDONEWITHERROR = 26,

        TRANSFEREXPORTINIT = 40,

        TRANSFEREXPORTRUNNIG = 41,

        TRANSFEREXPORTFROMSQL = 42,

        TRANSFEREXPORTUPLOAD = 43,

        TRANSFEREXPORTDONE = 44,

        TRANSFEREXPORTDONEWITHERROR = 45,

        LOCKWAIT = 60,

        LOCKINIT = 62,

        LOCKSTART = 64,

        LOCKDONE = 66,

        LOCKFAILED = 68,

        UNLOCKWAIT = 70,

        UNLOCKINIT = 72,

        UNLOCKSTART = 74,

        UNLOCKDONE = 76,

        UNLOCKFAILED = 78,

        IMPORTINIT = 80,

        /// <summary>
        /// IMPORTEXISTININITG is spelled this way in the code; renaming it changes the serialized
        /// name.
        /// </summary>
        IMPORTEXISTININITG = 81,

        IMPORTEXISTINGTOSQL = 82,

        IMPORTEXISTINGDONE = 83,

        IMPORTEXISTINGDONEWITHERROR = 84,

        IMPORTNEWINIT = 85,

        IMPORTNEWDOWNLOAD = 86,

        IMPORTNEWTOSQL = 87,

        IMPORTNEWDONE = 88,

        IMPORTNEWDONEWITHERROR = 89,

        IMPORTDONE = 90,

        IMPORTDONEWITHERROR = 91,

        EXPORTINIT = 100,

        EXPORTEXISTINGINIT = 101,

        EXPORTEXISTINGUPLOAD = 102,

        EXPORTEXISTINGDONE = 103,

        EXPORTEXISTINGDONEWITHERROR = 104,

        EXPORTNEWINIT = 105,

        EXPORTNEWFROMSQL = 106,

        EXPORTNEWUPLOAD = 107,

        EXPORTNEWDONE = 108,

        EXPORTNEWDONEWITHERROR = 109,

        EXPORTDONE = 110,

        /// <summary>
        /// Has no explicit value, so it takes the next number after EXPORTDONE, which is 111.
        /// </summary>
        EXPORTDONEWITHERROR
    }
}
