/*
 * Keeps a static registry of file loggers keyed by title, and writes timestamped, levelled lines
 * to files that roll over by day or by hour. AddLogger builds each Logger, whose constructor
 * creates the folder, opens the current file, writes a start line and prunes old logs. The
 * GetLogger methods then hand out registered instances. Each level method takes the logger's lock
 * and calls Write, which reopens the file when the day or hour has changed, prunes logs older than
 * BacupDay days when the day changes, then appends, flushes and echoes the line to the console.
 */
using System;
using System.Collections;
using System.IO;
using System.Diagnostics;
using System.Text;

namespace WELVOBEX
{
    public class Loggers
    {
        /// <summary>
        /// Registry of Logger instances keyed by title. It stays null until the first AddLogger
        /// call, so until then the getters below end up in their catch blocks.
        /// </summary>
        private static Hashtable mHsLoggers = null;

        /// <summary>
        /// Titles must be unique: a repeated title throws ArgumentException before any Logger is
        /// built, so no second file is opened. Exceptions from the Logger constructor propagate and
        /// leave nothing registered.
        /// </summary>
        public static void AddLogger(string pLogFolder, string pLogTitle, int pBackupDay, eLogMode pLogMode)
        {
            if (mHsLoggers == null) mHsLoggers = new Hashtable();
            if (mHsLoggers.Contains(pLogTitle))
                throw new ArgumentException(string.Format("{0} logger is exist", pLogTitle));
            else
                mHsLoggers.Add(pLogTitle, new Logger(pLogFolder, pLogTitle, pBackupDay, pLogMode));
        }
        public static Logger GetLogger()
        {
            try
            {
                // Returns the first value the Hashtable enumerates, which need not be the first
                // one added. An empty table yields null; a null table throws here, and the catch
                // prints it before returning null.
                foreach (Logger lLogger in mHsLoggers.Values)
                {
                    return lLogger;
                }
            }
            catch (Exception e) { Console.WriteLine(e.StackTrace); }
            return null;
        }
        public static Logger GetLogger(string pLogTitle)
        {
            try
            {
                // An unknown title returns null. A null table or a null title throws, is caught,
                // and also gives null.
                if (mHsLoggers.Contains(pLogTitle))
                { return (Logger)mHsLoggers[pLogTitle]; }
            }
            catch (Exception e) { Console.WriteLine(e.StackTrace); }
            return null;
        }
        public static Logger[] GetLoggers()
        {
            try 
	        {	        
                Logger[] lLoggers = new Logger[mHsLoggers.Count];
                // CopyTo fills the array in the Hashtable's own enumeration order, not in the
                // order loggers were added.
                mHsLoggers.Values.CopyTo(lLoggers,0);
                return lLoggers;
	        }
	        catch (Exception e)
	        {
                Console.WriteLine(e.StackTrace);
	        }
            // Reached only after an exception. When the registry was never created, this yields an
            // empty array.
            return new Logger[mHsLoggers == null ? 0 : mHsLoggers.Count];
        }

        public class Logger
        {
            public string LogFolder { get; set; }
            public string LogTitle { get; set; }
            /// <summary>
            /// Number of days of logs to keep. Zero or below turns pruning off in DeleteOldLogFile.
            /// </summary>
            public int BacupDay { get; set; }
            public eLogMode LogMode { get; set; }
            
            private StreamWriter mLogger = null;
            /// <summary>
            /// Time the current file was opened. Write compares the clock against it to decide when
            /// to roll over.
            /// </summary>
            private DateTime mLogCreateDate = DateTime.Now;

            /// <summary>
            /// Serialises the level methods and Close, since Write itself takes no lock.
            /// </summary>
            private Object thisLock = new Object();

            /// <summary>
            /// Sets defaults only. No folder is set and no file is opened, so only loggers built
            /// through the other constructor get a file.
            /// </summary>
            public Logger()
            {
                BacupDay = 30;
                LogMode = eLogMode.DAY;
            }

            public Logger(string pFolderName, string pLogTitle, int pBacupDay, eLogMode pLogMode)
            {
                LogFolder = pFolderName;
                LogTitle = pLogTitle;
                BacupDay = pBacupDay;
                LogMode = pLogMode;

                if (!Directory.Exists(LogFolder))
                {
                    Directory.CreateDirectory(LogFolder);
                }
                
                try
                {
                    //로그파일생성
                    CreateToDayLogger();
                    // The file must already be open for Write to append this start line.
                    Write(eLevel.INFO, string.Format("Start {0} Logger", LogTitle));
                    //Old log 삭제 
                    DeleteOldLogFile();
                }
                catch (Exception e)
                {
                    // Rethrown to the caller, so AddLogger never registers a logger whose file
                    // could not be opened.
                    throw e;
                }

                
            }

            #region Private Method  set log to one

            /// <summary>
            /// 현재 날짜(시간)의 로그 파일을 생성합니다.
            /// </summary>
            private void CreateToDayLogger()
            {
                try
                {
                    // The previous file handle is released before the next file is opened.
                    if (mLogger != null) //로그 클로징
                    {
                        mLogger.Close();
                        mLogger = null;
                    }
                    
                    mLogCreateDate = DateTime.Now;

                    //로그 생성
                    if (LogMode == eLogMode.DAY)
                    {
                        // DAY mode writes one file per day directly in LogFolder, named with the
                        // title, an underscore, the yyyy-MM-dd date and .log. It opens for
                        // appending, so a restart on the same day continues the same file.
                        mLogger = new StreamWriter(System.IO.Path.Combine(LogFolder, string.Format("{0}_{1}", LogTitle, mLogCreateDate.ToString("yyyy-MM-dd") + ".log")), true, Encoding.Default);
                    }
                    else
                    {
                        // HOUR mode puts its files in a per-day subfolder named yyyy-MM-dd, which
                        // every title writing to this LogFolder shares.
                        string lLogFolder = System.IO.Path.Combine(LogFolder, DateTime.Now.ToString("yyyy-MM-dd"));
                        if (!Directory.Exists(lLogFolder))
                        {
                            Directory.CreateDirectory(lLogFolder);
                        }
                        // Each file is named with the date and hour: for title App at hour 14, the
                        // name is App_, then the date, a space, 14 and .log. Appending keeps lines
                        // already written in the same hour.
                        mLogger = new StreamWriter(System.IO.Path.Combine(lLogFolder, string.Format("{0}_{1}", LogTitle, mLogCreateDate.ToString("yyyy-MM-dd HH") + ".log")), true, Encoding.Default);
                    }

                    
                }
                catch (Exception e)
                {
                    throw e;
                }
            }

            /// <summary>
            /// BacupDay에 설정된 Log파일을 삭제
            /// </summary>
            private void DeleteOldLogFile()
            {
                try
                {
                    // There is nothing to prune when retention is zero or negative, or when the
                    // folder is gone.
                    if (BacupDay <= 0 || !Directory.Exists(LogFolder)) return;

                    string[] lFilePaths = Directory.GetFiles(LogFolder);

                    if (LogMode == eLogMode.DAY)
                    {
                        foreach (string lFilePath in lFilePaths)
                        {
                            FileInfo lAFile = new FileInfo(lFilePath);

                            if (lAFile.Extension.ToLower() == ".log")
                            {
                                // Recovers the date by removing the title prefix and the
                                // extension. Names that do not begin with a date after this step
                                // fail to parse, and the inner catch keeps those files.
                                string lDate = lAFile.Name.Replace(LogTitle + "_", "").Replace(lAFile.Extension, "");
                                if (lDate.Length >= 10)
                                {
                                    try
                                    {
                                        // Compares whole days against midnight today, using strict
                                        // greater-than. With BacupDay 30, a file dated 31 days
                                        // back is deleted and one dated 30 days back is kept.
                                        // Convert.ToDateTime parses the date under the current
                                        // culture.
                                        if ((DateTime.Now.Date - System.Convert.ToDateTime(lDate.Substring(0, 10))).TotalDays > BacupDay)
                                        {
                                            File.Delete(lFilePath);  //BacupDay보다 오래된 LOG면 삭제
                                        }
                                    }
                                    catch (Exception e) { Console.WriteLine(e.StackTrace); }
                                }
                            }
                            lAFile = null;
                        }
                    }
                    else
                    {
                        // HOUR mode prunes whole day folders rather than files; loose files in
                        // LogFolder are not examined.
                        lFilePaths = Directory.GetDirectories(LogFolder);

                        foreach (string lFilePath in lFilePaths)
                        {
                            DirectoryInfo lAFile = new DirectoryInfo(lFilePath);

                            if (lAFile.Name.Length >= 10)
                            {
                                try
                                {
                                    // The whole folder name is parsed, and the delete is
                                    // recursive, so every title's hourly files in that day folder
                                    // are removed together.
                                    if ((DateTime.Now.Date - System.Convert.ToDateTime(lAFile.Name)).TotalDays > BacupDay)
                                    {
                                        Directory.Delete(lFilePath, true);  //BacupDay보다 오래된 LOG면 삭제
                                    }
                                }
                                catch (Exception e) { Console.WriteLine(e.StackTrace); }
                            }
                            lAFile = null;
                        }
                    }
                }
                catch (Exception e)
                {
                    // Rethrown. When pruning runs from Write, Write's own catch prints the
                    // exception.
                    throw e;
                }
            }

            #endregion Private Method
            #region Public Method
            /// <summary>
            /// Logger 닫기
            /// </summary>
            public void Close()
            {
                // Takes the level methods' lock, so no line is written while the writer closes.
                lock (thisLock)
                {
                    try
                    {
                        if (mLogger != null) //로그 클로징
                        {
                            // The end line goes through Write, so it can itself trigger a rollover
                            // just before the writer is closed.
                            Write(eLevel.INFO, string.Format("End {0} Logger", LogTitle));
                            mLogger.Close();
                        }
                    }
                    catch (Exception e) { Console.WriteLine(e.StackTrace); }
                }
            }

            /// <summary>
            /// 디버깅을 위한 로그 
            /// 디버그 모드 에서만 작동 하며 - DEBUG 상수를 빼면 작동x
            /// 내용에 DB작업, 함수 호출 횟수 파악 같은 많은 양의 로그가 쌓이는걸 방지함.
            /// </summary>
            /// <param name="pLog"></param>
            [Conditional("DEBUG")]
            public void DEBUG(string pLog)
            {
                // Conditional acts at call sites: when the calling code is compiled without DEBUG,
                // the call and its argument expressions are dropped entirely.
                lock (thisLock)
                {
                    Write(eLevel.DEBUG, pLog);
                }
            }

            /// <summary>
            /// 작동 로그 
            /// 어떤 작동이나 작동시 변수 출력 등등
            /// </summary>
            /// <param name="pLog"></param>
            public void INFO(string pLog)
            {
                lock (thisLock)
                {
                    Write(eLevel.INFO, pLog);
                }
            }

            /// <summary>
            /// 경고 로그 
            /// 실서비스에 영향은 가되, 치명적이지 않은 정지 상태나 경고 메세지저장
            /// </summary>
            /// <param name="pLog"></param>
            public void WARN(string pLog)
            {
                lock (thisLock)
                {
                    Write(eLevel.WARN, pLog);
                }
            }

            /// <summary>
            /// 에러 메세지 
            /// 프로그램에 오류가 생겨 프로그램 진행이 어려운경우
            /// </summary>
            /// <param name="pLog"></param>
            public void ERROR(string pLog)
            {
                lock (thisLock)
                {
                    Write(eLevel.ERROR, pLog);
                }
            }

            /// <summary>
            /// 실제로 로그 파일에 로그를 작성하는 곳
            /// </summary>
            /// <param name="pLevel">로그 레벨</param>
            /// <param name="pLog">로그 내용</param>
            private void Write(eLevel pLevel, string pLog)
            {
                try
                {
                    // A change of calendar day prunes old logs, and in DAY mode it also opens the
                    // new day's file. HOUR mode relies on the next check, because a new day also
                    // changes the yyyyMMddHH string.
                    if (DateTime.Now.Date.ToString("yyyyMMdd") != mLogCreateDate.ToString("yyyyMMdd"))
                    {
                        DeleteOldLogFile(); //Old log 삭제 
                        if (LogMode == eLogMode.DAY)
                        {
                            CreateToDayLogger(); //로그 만들고
                        }
                    }
                    // Example: a file opened at 13:59 and a line written at 14:00 differ in the
                    // hour digits, so a new hourly file is opened before the line is written.
                    if (LogMode == eLogMode.HOUR && DateTime.Now.ToString("yyyyMMddHH") != mLogCreateDate.ToString("yyyyMMddHH"))
                    {
                        CreateToDayLogger();
                    }

                    // Each line is the timestamp with milliseconds, the level name and the
                    // message, separated by single spaces. For title App, the constructor's line
                    // ends with INFO Start App Logger.
                    string lLog = string.Format("{0} {1} {2}",
                                                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"),  //날짜/시간
                                                    pLevel.ToString(),  //단계
                                                    pLog    //메시지
                                               );

                    mLogger.WriteLine(lLog);
                    // Flushing after every line puts it in the file before the call returns.
                    mLogger.Flush();

                    Console.WriteLine(lLog);
                }
                catch (Exception e)
                {
                    // Every failure here, including a failed rollover, is printed and swallowed.
                    // Callers never see it, and that line is not written.
                    Console.WriteLine(e.StackTrace);
                }
            }
            #endregion Public Method
        }

        /// <summary>
        /// Level names are written verbatim into each line through ToString.
        /// </summary>
        private enum eLevel
        {
            DEBUG,
            INFO,
            WARN,
            ERROR,
            PROGRAM_ERROR
        }

        /// <summary>
        /// Chooses the file layout: DAY writes one file per day in LogFolder, and HOUR writes one
        /// file per hour inside a per-day subfolder. The mode also decides whether pruning removes
        /// files or whole folders.
        /// </summary>
        public enum eLogMode
        {
            DAY,
            HOUR
        }
    }
}
