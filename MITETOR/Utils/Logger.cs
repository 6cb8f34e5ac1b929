namespace MITETOR.Utils
{
    using System;
    using WELVOBEX;

    /// <summary>
    /// The application log, written through WELVOBEX.Loggers.
    /// </summary>
    public static class Logger
    {
        private static Loggers.Logger mLogger = null;

        public static void Init(string pLogFolder, string pLogTitle, int pBackupDay, Loggers.eLogMode pLogMode)
        {
            Loggers.AddLogger(pLogFolder, pLogTitle, pBackupDay, pLogMode);
            mLogger = Loggers.GetLogger(pLogTitle);
        }

        /// <summary>
        /// Writes the exception at ERROR; before Init it does nothing.
        /// </summary>
        public static void Write(Exception pException)
        {
            if (mLogger != null)
            {
                mLogger.ERROR(pException.ToString());
            }
        }
    }
}
