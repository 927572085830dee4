/*
 * Holds log entries in memory, at most MaxEntries of them, under a lock so several threads can
 * add.
 */
using System.Collections.Generic;

namespace brivatia.online.sync.common.logs
{
    /// <summary>In-memory log that keeps the latest entries.</summary>
    public class CEventLog
    {
        private const int MaxEntries = 1000;
        private readonly List<SEventLogEntry> entries = new List<SEventLogEntry>();

        public void Add(SEventLogEntry entry)
        {
            lock (entries)
            {
                entries.Add(entry);
                // Once the list is full, the 1001st entry pushes out index 0, the oldest.
                if (entries.Count > MaxEntries) entries.RemoveAt(0);
            }
        }
    }
}
