/*
 * Severity of a log entry, from info at 0 to error at 2.
 */
using System;

namespace brivatia.online.sync.common.enums
{
    [Serializable()]
    public enum ELogLevel
    {
        LOG_LEVEL_INFO = 0,
        LOG_LEVEL_WARNING = 1,
        LOG_LEVEL_ERROR = 2
    }
}
