// Stand-in for the WQL query side of System.Management: "select * from CLASS" with at most one
// "where PROPERTY='VALUE'", answered by Providers.cs on this machine instead of the WMI service.
using System.Collections;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementObjectSearcher : IDisposable
    {
        readonly string query;

        public ManagementObjectSearcher(string queryString)
        {
            query = queryString;
        }

        public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query) : this(query.QueryString) { }

        public ManagementObjectCollection Get()
        {
            var match = Regex.Match(query, @"^\s*select\s+\*\s+from\s+(\w+)(?:\s+where\s+(\w+)\s*=\s*'([^']*)')?\s*$", RegexOptions.IgnoreCase);
            if (!match.Success)
                throw new ArgumentException("Unsupported query: " + query);
            string property = match.Groups[2].Success ? match.Groups[2].Value : null;
            return new ManagementObjectCollection(Providers.Select(match.Groups[1].Value, property, match.Groups[3].Value));
        }

        /// <summary>
        /// Holds no WMI handle here, so there is nothing to release.
        /// </summary>
        public void Dispose() { }
    }

    /// <summary>
    /// The objects it returned stay usable after Dispose, as in WMI.
    /// </summary>
    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        readonly IEnumerable items;

        internal ManagementObjectCollection(IEnumerable items)
        {
            this.items = items;
        }

        public IEnumerator GetEnumerator() => items.GetEnumerator();

        public void Dispose() { }
    }

    public class ObjectQuery
    {
        public ObjectQuery(string query)
        {
            QueryString = query;
        }

        public string QueryString { get; }
    }

    public class SelectQuery : ObjectQuery
    {
        public SelectQuery(string queryString) : base(queryString) { }
    }

    /// <summary>
    /// Only the local machine's namespace exists here, so connecting has nothing to do.
    /// </summary>
    public class ManagementScope
    {
        public ManagementScope(ManagementPath path) { }

        public void Connect() { }
    }

    public class ManagementPath
    {
        public static ManagementPath DefaultPath { get; } = new ManagementPath();
    }
}
