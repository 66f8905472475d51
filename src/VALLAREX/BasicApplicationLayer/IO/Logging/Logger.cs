using System;
using System.IO;
using System.Text;

namespace VALLAREX.BasicApplicationLayer.IO.Logging
{
    /// <summary>
    /// Writes the exceptions of the application to the log file Logs\VALLAREX.log under the
    /// application folder.
    /// </summary>
    public class Logger
    {
        private static readonly object fileLock = new object();

        /// <summary>The log file written to.</summary>
        private static string LogFilename
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs", "VALLAREX.log"); }
        }

        /// <summary>Appends the exception (type, message, stack trace, inner exceptions) with the time.</summary>
        public void Log(Exception exception)
        {
            if (exception == null)
                return;
            StringBuilder sb = new StringBuilder();
            sb.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")).Append("  ");
            for (Exception e = exception; e != null; e = e.InnerException)
            {
                if (e != exception)
                    sb.Append("  caused by ");
                sb.Append(e.GetType().FullName).Append(": ").Append(e.Message).AppendLine();
                if (e.StackTrace != null)
                    sb.AppendLine(e.StackTrace);
            }
            Write(sb.ToString());
        }

        private static void Write(string text)
        {
            try
            {
                lock (fileLock)
                {
                    string file = LogFilename;
                    Directory.CreateDirectory(Path.GetDirectoryName(file));
                    File.AppendAllText(file, text, Encoding.UTF8);
                }
            }
            catch (IOException)
            {
                // a log that cannot be written must not stop the report
            }
            catch (UnauthorizedAccessException)
            {
            }
        }
    }
}
