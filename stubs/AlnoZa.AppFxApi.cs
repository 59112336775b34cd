// Stand-in for the maker's AlnoZa.AppFxApi library, which can't be had: program ids and names,
// the logger and the exception thrown after the user has been told of a failure.
using System;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using AlnoZa.Utils;

namespace AlnoZa.AppFxApi
{
    public static class Programs
    {
        public enum ID
        {
            Manager
        }

        /// <summary>
        /// The company's key under HKEY_CURRENT_USER.
        /// </summary>
        public const string BRARENIA_REG_KEY = @"Software\Brarenia";

        public static string GetRegKey(ID id)
        {
            return BRARENIA_REG_KEY + @"\" + id.ToString();
        }

        /// <summary>
        /// For example, "FreeImageConvertAndResize" becomes "Free Image Convert And Resize".
        /// </summary>
        public static string GetHumanName(string programName)
        {
            return Regex.Replace(programName, @"(?<=\p{Ll})(?=\p{Lu})", " ");
        }

        public static string GetProgramPageUrlSubstring(string programName)
        {
            return programName.ToLowerInvariant();
        }
    }

    public interface ILogWriter
    {
        void Debug(string message);
    }

    public static class Logger
    {
        /// <summary>
        /// Returns a writer that appends one timestamped line per call to a log named after the
        /// entry assembly, in the company's application data folder.
        /// </summary>
        public static ILogWriter GetLogger(string name)
        {
            string sLogFileName = Path.Combine(FileUtils.GetBrareniaPath(FileUtils.BrareniaFolderType.AppData),
                Assembly.GetEntryAssembly().GetName().Name + ".log");

            return new FileLogWriter(sLogFileName);
        }

        private class FileLogWriter : ILogWriter
        {
            private readonly string m_sFileName;

            public FileLogWriter(string sFileName)
            {
                m_sFileName = sFileName;
            }

            public void Debug(string message)
            {
                lock (this)
                {
                    File.AppendAllText(m_sFileName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " +
                        message + Environment.NewLine);
                }
            }
        }
    }

    /// <summary>
    /// Thrown by framework code after it has told the user of the failure, so the caller ends
    /// quietly.
    /// </summary>
    public class CaughtAndHandledException : Exception
    {
    }
}
