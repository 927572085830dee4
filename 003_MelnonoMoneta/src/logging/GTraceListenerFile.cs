using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;

namespace MelnonoMoneta.logging {
    /// <summary>
    /// Writes through System.Diagnostics.Trace, so entries reach every registered listener, such as
    /// CTraceListenerFile, and nothing is written when none is registered.
    /// </summary>
    internal class GTrace {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LogE(string data) {
            LogWrite("ERROR", data);
        }

        /// <summary>
        /// Debug messages are discarded; the argument is never written.
        /// </summary>
        public static void LogD(string data) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LogT() {
            LogWrite("TRACE", string.Empty);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LogT(string data) {
            LogWrite("TRACE", data);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LogI(string data) {
            LogWrite("INFO", data);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void LogWrite(string log_type, string data) {
            StackTrace s = new StackTrace();
            // Frame 0 is LogWrite and frame 1 the public LogE/LogT/LogI wrapper, so frame 2 is
            // their caller. Calling LogWrite directly, or adding another wrapper level, reports
            // the wrong type.
            string source = s.GetFrame(2).GetMethod().DeclaringType.Namespace;
            string msg = s.GetFrame(2).GetMethod().DeclaringType.Name;
            DateTime localDate = DateTime.Now;
            string now = localDate.ToString(GConv.DATE_FORMAT);
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.Append(now);
            builder.Append(" " + log_type + " ");
            // With empty data, as from LogT(), the entry holds only timestamp, level and source,
            // with no "- " separator or line break.
            if (!data.Equals(string.Empty)) {                
                builder.Append("- " + data);
                builder.Append(Environment.NewLine);
            }
            builder.Append("\tsource=");
            builder.Append(source);
            builder.Append(".");
            builder.Append(msg);

            // The listener's WriteLine adds its own timestamp line and ends the entry with a line
            // break, so each file entry carries two timestamps.
            Trace.WriteLine(builder.ToString());
        }
    }

    /// <summary>
    /// This class represents text file trace listener
    /// </summary>
    internal class CTraceListenerFile : TraceListener {
        private FileStream objFS;
        private TextWriter objTW;
        private string path = string.Empty;
        /// <summary>
        /// The name comes from the construction time to the second, so two listeners created in the
        /// same second open the same file.
        /// </summary>
        private string file = DateTime.Now.ToString("yyyyMMddHHmmss") + ".log";

        /// <summary>
        /// Constructor
        /// </summary>
        public CTraceListenerFile() {
            open();
        }

        public CTraceListenerFile(string path) {
            this.path = path;
            open();
        }

        /// <summary>
        /// This function closes the object
        /// </summary>
        private void close() {
            // A second call returns here, because the first one nulls both fields.
            if (objFS == null) {
                return;
            }
            try {
                objTW.Flush();
                objFS.Flush();
                objFS.Close();
                objFS = null;
                objTW = null;
            }
            catch {
               // do nothing
            }
        }

        /// <summary>
        /// This function opens the file
        /// </summary>
        private void open() {
            try {
                // FileMode.Create truncates an existing file of the same name. FileShare.Read lets
                // other readers open the log while it is being written.
                objFS = File.Open(Path.Combine(path, file), FileMode.Create, FileAccess.Write, FileShare.Read);
                objTW = new StreamWriter(objFS);
                // This goes through the overridden WriteLine, so the header line also gets a
                // timestamp.
                WriteLine("Log started at " + DateTime.Now.ToString() + Environment.NewLine);
            }
            catch (Exception) {
                // If opening fails, the listener stays inert: write() then drops every message
                // without an error.
                objTW = null;
                objFS = null;
            }
        }

        /// <summary>
        /// This function writes the log message
        /// </summary>
        /// <param name="data"></param>
        private void write(string data) {
            try {
                if (objFS == null) {
                    return;
                }
                if (objTW == null) {
                    return;
                }
                objTW.Write(data);
                // Flushing after every message keeps the file current while it is open, at the
                // cost of one disk write per entry.
                objTW.Flush();
            }
            catch {
                // do nothing
            }
        }

        /// <summary>
        /// This function writes the log message
        /// </summary>
        /// <param name="message"></param>
        public override void Write(string message) {
            write(DateTime.Now.ToString() + Environment.NewLine + message);
        }

        /// <summary>
        /// This function writes the log message
        /// </summary>
        /// <param name="message"></param>
        public override void WriteLine(string message) {
            write(DateTime.Now.ToString() + Environment.NewLine + message + Environment.NewLine);
        }

        /// <summary>
        /// This function writes the log message
        /// </summary>
        /// <param name="message"></param>
        public override void Write(string message, string category) {
            write(DateTime.Now.ToString() + " category " + category + Environment.NewLine + message);
        }

        /// <summary>
        /// This function writes the log message
        /// </summary>
        /// <param name="message"></param>
        public override void WriteLine(string message, string category) {
            write(DateTime.Now.ToString() + " category " + category + Environment.NewLine + message + Environment.NewLine);
        }

        /// <summary>
        /// This function disposes the listener object
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing) {
            // Close first so buffered text is flushed before the base listener is disposed.
            close();
            base.Dispose(disposing);
        }
    }
}
