namespace MelnonoMoneta
{
    /// <summary>
    /// Conversion formats shared by the library.
    /// </summary>
    internal static class GConv
    {
        /// <summary>Timestamp format of the log entries.</summary>
        public const string DATE_FORMAT = "yyyy-MM-dd HH:mm:ss.fff";
    }
}
