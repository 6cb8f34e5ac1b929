/*
 * Writes text to one log file shared by the whole process through static state. Start opens the
 * file for appending, Append writes and flushes each piece, Stop closes it, and OpenLog shows the
 * file in Notepad. Append before Start or after Stop writes nothing.
 */
namespace MITETOR.BeanFactory
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Text;

    public class Logger
    {
        private static StreamWriter mLogger = null;
        private static string mFileName = String.Empty;
        public static Boolean IsAlive = false;

        public static void Start(String pLogFileName)
        {
            try
            {
                // Stopping first means a repeated Start closes the earlier writer before opening
                // the new file.
                Stop();
                mFileName = pLogFileName;

                // An empty name records nothing to open and leaves IsAlive false.
                if (pLogFileName.Length > 0)
                {
                    // true appends to an existing file instead of overwriting it.
                    mLogger = new StreamWriter(pLogFileName, true, Encoding.Default);
                    Logger.IsAlive = true;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }
        public static void Stop()
        {
            Logger.IsAlive = false;

            if (mLogger != null)
            {
                mLogger.Close();
                mLogger = null;
            }
        }

        /// <summary>
        /// No line break is added, so callers supply their own; any write failure is swallowed.
        /// </summary>
        public static void Append(String pLog)
        {
            try
            {
                if (mLogger != null)
                {
                    mLogger.Write(pLog);
                    // Flushing each time keeps the file current even if Stop is never called.
                    mLogger.Flush();
                }
            }
            catch
            {
            }
        }

        public static void OpenLog()
        {
            // OpenLog does nothing unless a name was given and that file exists.
            if (mFileName.Trim().Length > 0
                && File.Exists(mFileName))
            {
                Process.Start("notepad", mFileName);
            }
        }
    }
}
