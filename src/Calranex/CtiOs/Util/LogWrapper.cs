using System;
using System.Threading;
using System.Globalization;
using System.Collections;
using System.IO;
using Calranex.CtiOs.Util;

namespace Calranex.CtiOs.Util
{
    /// <summary>
    /// This class manages an asynchronous tracer log.  The class is responsible
    /// for attaching itself as a listener to the log.  No other cleanup is needed.
    /// </summary>
    public class LogWrapper : System.IDisposable
    {
        // Class scope constants
        private const int MILLISEC_PER_SEC = 1000;
        /// <summary>
        /// Millisecond constants feed only the midnight timer; the day value is long so it can be
        /// passed as the timer's period alongside long due times.
        /// </summary>
        private const int MILLISEC_PER_MINUTE = 60000;
        private const int MILLISEC_PER_HOUR = 3600000;
        private const long MILLISEC_PER_DAY = 86400000;
        private const int DEFAULT_MAX_SIZE_KB = 2048;
        private const int DEFAULT_MAX_FILES = 4;
        private const int DEFAULT_DAYS_UNTIL_EXPIRATION = 1;
        private const string DEFAULT_CONFIG_FILE_NAME = "TraceConfig.cfg";

        // Config file parameter names
        private const string FILE_MAX_SIZE = "FileMaxSize";
        private const string ARCHIVES = "NumberArchivesFiles";
        private const string EXPIRES = "NumberDaysBeforeFileExpired";
        private const string TRACE_MASK = "TraceMask";

        // Member variables
        private Logger m_log;
        protected System.IO.StreamWriter m_logFile = null;
        protected System.IO.FileInfo m_logFileInfo;
        protected System.IO.DirectoryInfo m_logDirectoryInfo;
        protected string m_fileName;
        protected string m_fileNameNoPath;
        protected internal int m_daysUntilExpiration;
        protected internal int m_maxFileSizeKB;
        protected internal int m_maxTraceFiles;
        private Timer m_expireMonitorTimer = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public LogWrapper()
        {
            // This constructor opens no file, so every trace line goes to the console and no size,
            // age or file-count check has anything to act on.
            m_log = new Logger();
            StartLogging();
        }

        /// <summary>
        /// Constructor with fileName defines the name of the trace file
        /// </summary>
        /// <param name="fileName"></param>
        public LogWrapper(string fileName)
        {
            Initialize(fileName, DEFAULT_MAX_SIZE_KB, DEFAULT_MAX_FILES, DEFAULT_DAYS_UNTIL_EXPIRATION);
        }


        /// <summary>
        /// Constructor with fileName defines the name of the trace file,
        /// maxSizeKB defines the maximum size of the trace file, maxFiles
        /// specifies the maximum number of tracefiles that will be kept
        /// in the log directory, daysUntilExpiration defines maximum age
        /// of file before it is closed
        /// </summary>
        public LogWrapper(string fileName,int maxSizeKB, int maxFiles, int daysUntilExpiration)
        {
            Initialize(fileName, maxSizeKB, maxFiles, daysUntilExpiration);
        }


        /// <summary>
        /// The setters run before any file is open, so their own trace lines go to the console.
        /// Values of zero or below are replaced by the defaults.
        /// </summary>
        private void Initialize(string fileName, int maxSizeKB, int maxFiles, int daysUntilExpiration )
        {
            // Cleared when file creation fails; the expiry timer then never starts, because there
            // would be no file to age.
            bool fTimerOK = true;

            SetMaxDaysBeforeExpire(daysUntilExpiration);
            SetMaxFileSize(maxSizeKB);
            SetMaxNumberFiles(maxFiles);

            try
            {
                // Any exception not caught below leaves Initialize before the logger is made or
                // the listener is attached.
                CreateFile(fileName);
            }
            catch (System.ArgumentNullException argnullExc)
            {
                fTimerOK = false;

                string exceptString = String.Format(CultureInfo.CurrentCulture,
                                           "LogWrapper::Initialize ArgumentNullException: {0}",
                                           argnullExc.ToString());
                WriteTraceLine(exceptString);
            }
            catch (System.ArgumentException argExc)
            {
                fTimerOK = false;

                string exceptString = String.Format(CultureInfo.CurrentCulture,
                                           "LogWrapper::Initialize ArgumentException: {0}",
                                           argExc.ToString());
                WriteTraceLine(exceptString);
            }
            catch (System.FormatException formatExc)
            {
                fTimerOK = false;

                string exceptString = String.Format(CultureInfo.CurrentCulture,
                                           "LogWrapper::Initialize FormatException: {0}", 
                                           formatExc.ToString());
                WriteTraceLine(exceptString);
            }
            catch (System.Security.SecurityException securityExc)
            {
                fTimerOK = false;

                string exceptString = String.Format(CultureInfo.CurrentCulture,
                                           "LogWrapper::Initialize SecurityException: {0}", 
                                           securityExc.ToString());
                WriteTraceLine(exceptString);
            }
            catch (System.UnauthorizedAccessException unauthExc)
            {
                fTimerOK = false;

                string exceptString = String.Format(CultureInfo.CurrentCulture,
                                           "LogWrapper::Initialize UnauthorizedAccessException: {0}", 
                                           unauthExc.ToString());
                WriteTraceLine(exceptString);
            }
            catch (System.IO.PathTooLongException pathLongExc)
            {
                fTimerOK = false;

                string exceptString = String.Format(CultureInfo.CurrentCulture,
                                           "LogWrapper::Initialize PathTooLongException: {0}", 
                                           pathLongExc.ToString());
                WriteTraceLine(exceptString);
            }
            catch (System.NotSupportedException notSuppExc)
            {
                fTimerOK = false;

                string exceptString = String.Format(CultureInfo.CurrentCulture,
                                           "LogWrapper::Initialize NotSupportedException: {0}", 
                                           notSuppExc.ToString());
                WriteTraceLine(exceptString);
            }

            // The logger is created only after the file, so no log event can arrive while
            // m_logFile is still being set up.
            m_log = new Logger();

            // Ties the daily expiry check to a file actually being open.
            if (fTimerOK)
            {
                StartExpireMonitorTimer();
            }

            StartLogging();
        }

        /// <summary>
        /// Schedules CheckExpiredTraceFiles for about five minutes past the next local midnight,
        /// then once every 24 hours after that.
        /// </summary>
        protected virtual void StartExpireMonitorTimer()
        {
            DateTime dtCurrentTime = DateTime.Now;
            // The milliseconds of the whole hours since midnight, then of the whole minutes into
            // the current hour. Seconds are ignored.
            long milliSecOfHoursIntoDay = (long) dtCurrentTime.Hour * MILLISEC_PER_HOUR;
            long milliSecOfMinutesIntoHour = (long) dtCurrentTime.Minute * MILLISEC_PER_MINUTE;
            // Example at 22:30: 22 * 3,600,000 + 30 * 60,000 = 81,000,000 ms into the day, so
            // 86,400,000 - 81,000,000 = 5,400,000 ms (90 minutes) remain until midnight.
            long milliSecToMidnight = MILLISEC_PER_DAY - (milliSecOfHoursIntoDay + milliSecOfMinutesIntoHour);
            // Adding 300,000 gives a first due time of 5,700,000 ms. Because seconds are dropped,
            // a start at 22:30:40 fires at 00:05:40, between five and six minutes past midnight.
            long milliSecAfter5MinPastMidnight = milliSecToMidnight + (5 * MILLISEC_PER_MINUTE);

            TimerCallback tcb = new TimerCallback(CheckExpiredTraceFiles);
            // Later ticks are 24 hours after the first one. They run on a thread-pool thread, so
            // the callback takes the object lock.
            m_expireMonitorTimer = new Timer(tcb, null, milliSecAfter5MinPastMidnight, MILLISEC_PER_DAY);
        }

        /// <summary>
        /// Create a new file based on the name of the file given. Appends the 
        /// user name and time stamp to the end of the filename.
        /// </summary>
        /// <param name="fileName">The base name of the trace file to be created</param>
        /// <exception cref="System.ArgumentNullException">fileName is null</exception>
        /// <exception cref="System.ArgumentException">fileName is not a valid name (empty,
        ///                                            invalid characters, fileName is only
        ///                                            the directory component of a path without
        ///                                            a filename)</exception>
        /// <exception cref="System.FormatException">some other problem with fileName
        ///                                          (e.g. too many ":" characters, relative
        ///                                          paths of the form "C:foobar.txt")</exception>
        /// <exception cref="System.Security.SecurityException">The caller does not have the
        ///                                                     required permission to access any part 
        ///                                                     of the directory structure</exception>
        /// <exception cref="System.UnauthorizedAccessException">access control list (ACL) information
        ///                                                      cannot be created or added to the 
        ///                                                      file</exception>
        /// <exception cref="System.IO.PathTooLongException">Path, file name, or both exceeds
        ///                                                  the system-defined maximum length</exception>
        /// <exception cref="System.NotSupportedException">fileName contains a colon (:) that is not 
        ///                                                part of a volume identifier (for 
        ///                                                example:, "c:\")</exception>
        protected virtual void CreateFile(string fileName)
        {
            // The whole path is lower-cased, so the "%homedrive%" and "%homepath%" checks below
            // match any casing, and file names built from it are lower case.
            fileName = fileName.ToLower(CultureInfo.CurrentCulture);

            // check for homedrive, homepath tokens and for single \ at front
            char[] delims = { '\\' };
            // Splitting on backslashes lets a token be recognised only when it is a whole leading
            // path segment.
            string[] fileNameParts = fileName.Split(delims, 256);

            // see if we have any homedrive stuff
            if ((fileNameParts != null) && (fileNameParts.GetLength(0) > 1))
            {
                bool fChanged = false;

                // Example: "%homedrive%\logs\app.log" becomes the HOMEDRIVE value followed by
                // "\logs\app.log".
                if (fileNameParts[0] == @"%homedrive%")
                {
                    fileNameParts[0] = System.Environment.GetEnvironmentVariable("homedrive");
                    fChanged = true;
                }
                else if (fileNameParts[0] == @"%homepath%")
                {
                    fileNameParts[0] = System.Environment.GetEnvironmentVariable("homedrive") +
                                       System.Environment.GetEnvironmentVariable("homepath");
                    fChanged = true;
                }
                else if (fileNameParts[1] == @"%homepath%")
                {
                    fileNameParts[1] = System.Environment.GetEnvironmentVariable("homepath");
                    fChanged = true;
                }

                if (fChanged)
                {
                    // Rebuilds the path from its parts, putting back the backslashes that the
                    // split removed.
                    fileName = fileNameParts[0];
                    for (int i = 1; i < fileNameParts.GetLength(0); i++)
                    {
                        if (fileNameParts[i] != @"\")
                        {
                            fileName = fileName + @"\" + fileNameParts[i];
                        }
                    }
                }
            }

            // Only a ".txt" or ".log" ending is dropped; ".log" is appended again once the time
            // stamp has been added.
            string tempFileName = RemoveFileExtension(fileName);
            FileInfo logFileInfo = new FileInfo(tempFileName);
            DirectoryInfo logDirectoryInfo = logFileInfo.Directory;
            // Creates the whole missing directory chain, so a first run in a new location
            // succeeds.
            if (!logDirectoryInfo.Exists)
            {
                logDirectoryInfo.Create();
            }

            // The current user name is added to the file name, so users sharing one log directory
            // get separate files.
            string traceUserName = System.Environment.UserName;
            if (traceUserName != null)
            {
                // Example: "c:\logs\app" becomes "c:\logs\app.user." The trailing dot separates
                // the name from the time stamp that CreateFile() adds.
                tempFileName = String.Format(CultureInfo.CurrentCulture,
                                             "{0}.{1}.", tempFileName, traceUserName.Trim());
            }
            m_fileName = tempFileName;
            // Holds the name with the user part and without the folder, such as "app.user.". The
            // file-count search pattern is built from it, so only this user's files are counted.
            m_fileNameNoPath = Path.GetFileName(tempFileName);
            try
            {
                CreateFile();
            }
            catch
            {
                // After a failure neither name is kept, so CreateFile() is never later called with
                // a half-built prefix.
                m_fileName = null;
                m_fileNameNoPath = null;
                throw;
            }
        }

        /// <summary>
        /// Starts a new log file named prefix + time stamp + ".log". It runs on first open, on size
        /// rollover and on expiry, always under the object lock.
        /// </summary>
        protected virtual void CreateFile()
        {
            lock (this)
            {
                // The old writer is closed before the new one replaces it, so its buffered text is
                // written out and its handle released.
                if (null != m_logFile)
                {
                    m_logFile.Close();
                }

                // Example name: "c:\logs\app.user.240131.14.05.09.1234.log". The stamp runs from
                // year down to fractions of a second, so name order is time order.
                string theTimeStamp = GetLogTimeStamp();

                string traceFileFullPath = m_fileName + theTimeStamp + ".log";

                // open file, appends if it already exists
                FileInfo logFile = new FileInfo(traceFileFullPath);
                // If a file with the same stamp already exists, text is appended to it rather than
                // the file being truncated.
                m_logFile = logFile.AppendText();

                // update member variables
                m_logDirectoryInfo = logFile.Directory;
                m_logFileInfo = logFile;

                // Pruning runs after the new file exists, so it counts toward the limit, and as
                // the newest file it is the last one to be deleted.
                CheckNumberTraceFiles();
            }
        }

        /// <summary>
        /// RemoveFileExtension - test for presense of .txt or .log file extension
        /// if present, return the path and filename without the file extension,
        /// if not, return the path and filename as is.
        /// </summary>
        /// <param name="fileName">The file to remove the extension from</param>
        ///<returns>Path and filename without the file extension</returns>
        protected virtual string RemoveFileExtension(string fileName)
        {
            string fileExtPath;
            string fixedCaseString = fileName.ToLower(CultureInfo.CurrentCulture);

            if (fixedCaseString.EndsWith(".txt") || fixedCaseString.EndsWith(".log"))
            {
                // might have .txt or .log extension
                int loc = fixedCaseString.LastIndexOf(".");
                fileExtPath = fileName.Substring(0, loc);
            }
            else
            {
                fileExtPath = fileName;
            }

            return (fileExtPath);
        }

        /// <summary>
        /// CheckTraceFilesize - if the current trace file is > max size specified,
        /// close file and start a new trace
        /// </summary>
        public virtual void CheckTraceFileSize()
        {
            // This takes the same lock as CreateFile and the expiry timer, so a rollover never
            // runs while another thread swaps the writer.
            lock (this)
            {
                if (null == m_logFile)
                {
                    return;
                }

                // check the file size
                m_logFileInfo.Refresh();
                long fileSizeBytes = m_logFileInfo.Length;
                // The default of 2048 KB gives a limit of 2,097,152 bytes. The test runs before
                // each line is written, so a file can pass the limit by one line.
                if (fileSizeBytes >= (m_maxFileSizeKB * 1024L))
                {
                    // log file is greater than specified size, create a new one

                    try
                    {
                        // Failures are written as trace lines and the current file stays in use.
                        CreateFile();
                    }
                    catch (System.ArgumentNullException argnullExc)
                    {
                        string exceptString = String.Format(CultureInfo.CurrentCulture,
                                                             "LogWrapper::CheckTraceFileSize ArgumentNullException: {0}",
                                                             argnullExc.ToString());
                        WriteTraceLine(exceptString);
                    }
                    catch (System.ArgumentException argExc)
                    {
                        string exceptString = String.Format(CultureInfo.CurrentCulture,
                                                             "LogWrapper::CheckTraceFileSize ArgumentException: {0}",
                                                             argExc.ToString());
                        WriteTraceLine(exceptString);
                    }
                    catch (System.Security.SecurityException securityExc)
                    {
                        string exceptString = String.Format(CultureInfo.CurrentCulture,
                                                             "LogWrapper::CheckTraceFileSize SecurityException: {0}",
                                                             securityExc.ToString());
                        WriteTraceLine(exceptString);
                    }
                    catch (System.UnauthorizedAccessException unauthExc)
                    {
                        string exceptString = String.Format(CultureInfo.CurrentCulture,
                                                             "LogWrapper::CheckTraceFileSize UnauthorizedAccessException: {0}",
                                                             unauthExc.ToString());
                        WriteTraceLine(exceptString);
                    }
                    catch (System.IO.PathTooLongException pathLongExc)
                    {
                        string exceptString = String.Format(CultureInfo.CurrentCulture,
                                                             "LogWrapper::CheckTraceFileSize PathTooLongException: {0}",
                                                             pathLongExc.ToString());
                        WriteTraceLine(exceptString);
                    }
                    catch (System.NotSupportedException notSuppExc)
                    {
                        string exceptString = String.Format(CultureInfo.CurrentCulture,
                                                             "LogWrapper::CheckTraceFileSize NotSupportedException: {0}",
                                                             notSuppExc.ToString());
                        WriteTraceLine(exceptString);
                    }
                }
            }
        }

        /// <summary>
        /// CheckNumberTraceFiles - if the number of trace files exceeds the limit, delete
        /// oldest files.
        /// </summary>
        public virtual void CheckNumberTraceFiles()
        {
            lock (this)
            {
                // Before any file has been opened there is no directory to search, as with the
                // parameterless constructor.
                if (null == m_logDirectoryInfo)
                {
                    return;
                }

                //get list of files from directory based on base name
                FileInfo[] fileArray = GetLogFilesList();

                int numFiles = fileArray.Length;
                // Example: with a limit of 4 and 6 matching files, the 2 whose names sort first
                // are deleted.
                if (numFiles > m_maxTraceFiles)
                {
                    // delete oldest files in directory down to the allowed number
                    DeleteOldestFiles(numFiles - m_maxTraceFiles, fileArray);
                }
            }
        }

        /// <summary>
        /// CheckExpiredTraceFiles - check trace file age, if expired, start a new trace
        /// </summary>
        public virtual void CheckExpiredTraceFiles(System.Object unusedObject)
        {
            lock (this)
            {
                // if no file has been created, there is nothing to check
                if (null == m_logFile)
                {
                    return;
                }

                DateTime currentTime = System.DateTime.Now;
                // calculate difference between dates to get age of file
                TimeSpan fileAge = currentTime.Subtract(m_logFileInfo.CreationTime);

                // daysUntilExpiration is considered the minimum time each file will be
                // used for tracing, but not the time to expiration
                if (fileAge.TotalDays >= Convert.ToDouble(m_daysUntilExpiration))
                {
                    try
                    {
                        CreateFile();
                    }
                    catch (System.ArgumentNullException argnullExc)
                    {
                        string exceptString = String.Format(CultureInfo.CurrentCulture,
                                                             "LogWrapper::CheckExpiredTraceFiles ArgumentNullException: {0}",
                                                             argnullExc.ToString());
                        WriteTraceLine(exceptString);
                    }
                    catch (System.ArgumentException argExc)
                    {
                        string exceptString = String.Format(CultureInfo.CurrentCulture,
                                                             "LogWrapper::CheckExpiredTraceFiles ArgumentException: {0}",
                                                             argExc.ToString());
                        WriteTraceLine(exceptString);
                    }
                    catch (System.Security.SecurityException securityExc)
                    {
                        string exceptString = String.Format(CultureInfo.CurrentCulture,
                                                             "LogWrapper::CheckExpiredTraceFiles SecurityException: {0}",
                                                             securityExc.ToString());
                        WriteTraceLine(exceptString);
                    }
                    catch (System.UnauthorizedAccessException unauthExc)
                    {
                        string exceptString = String.Format(CultureInfo.CurrentCulture,
                                                             "LogWrapper::CheckExpiredTraceFiles UnauthorizedAccessException: {0}",
                                                             unauthExc.ToString());
                        WriteTraceLine(exceptString);
                    }
                    catch (System.IO.PathTooLongException pathLongExc)
                    {
                        string exceptString = String.Format(CultureInfo.CurrentCulture,
                                                             "LogWrapper::CheckExpiredTraceFiles PathTooLongException: {0}",
                                                             pathLongExc.ToString());
                        WriteTraceLine(exceptString);
                    }
                    catch (System.NotSupportedException notSuppExc)
                    {
                        string exceptString = String.Format(CultureInfo.CurrentCulture,
                                                             "LogWrapper::CheckExpiredTraceFiles NotSupportedException: {0}",
                                                             notSuppExc.ToString());
                        WriteTraceLine(exceptString);
                    }
                }
            }
        }

        /// <summary>
        /// GetLogFilesList - return list of all trace files for current log file set
        /// </summary>
        /// <returns>array of FileInfo for trace files</returns>
        private FileInfo[] GetLogFilesList()
        {
            // get list of files from directory based on base name
            string searchTraceFileName = m_fileNameNoPath + "*.log";
            FileInfo[] fileArray = m_logDirectoryInfo.GetFiles(searchTraceFileName);

            return (fileArray);
        }

        /// <summary>
        /// DeleteOldestFiles - Delete specified number of files sepcified from the array passed
        /// </summary>
        /// <param name="numFilesToDelete">Number of files to delete, starting at 0 in the array</param>
        /// <param name="fileArray">array of files to pick from to delete</param>
        protected internal virtual void DeleteOldestFiles(int numFilesToDelete, FileInfo[] fileArray)
        {
            if (numFilesToDelete <= 0)
            {
                return;
            }

            int numFiles = fileArray.Length;
            if (0 == numFiles)
            {
                // no files to check
                return;
            }

            // Sorting by name puts the oldest time stamp first, because the stamp runs from year
            // down to fractions of a second.
            SortedList fileSortedList = SortFilesByDecreasingAge(fileArray);

            for (int i = 0; i < numFilesToDelete; i++)
            {
                FileInfo fileToDelete = (FileInfo)fileSortedList.GetByIndex(i);
                // A file that cannot be deleted is logged and skipped; the loop still tries the
                // rest, so fewer files than asked may be removed.
                try
                {
                    fileToDelete.Delete();
                }
                catch (System.Security.SecurityException securityExc)
                {
                    string exceptString = String.Format(CultureInfo.CurrentCulture,
                                                         "LogWrapper::DeleteOldestFiles SecurityException: {0}",
                                                         securityExc.ToString());
                    WriteTraceLine(exceptString);
                }
                catch (System.IO.IOException ioExc)
                {
                    string exceptString = String.Format(CultureInfo.CurrentCulture,
                                                         "LogWrapper::DeleteOldestFiles IOException: {0}",
                                                         ioExc.ToString());
                    WriteTraceLine(exceptString);
                }
                catch (System.UnauthorizedAccessException unauthExc)
                {
                    string exceptString = String.Format(CultureInfo.CurrentCulture,
                                                         "LogWrapper::DeleteOldestFiles UnauthorizedAccessException: {0}",
                                                         unauthExc.ToString());
                    WriteTraceLine(exceptString);
                }
            }

            // clear references
            fileSortedList.Clear();
        }

        /// <summary>
        /// SortFilesByDecreasingAge - sorts a collection of FileInfo objects by file name,
        /// which carries the time stamp, so the least recent file comes first
        /// </summary>
        /// <param name="fileArray">array of FileInfo objects</param>
        /// <returns>SortedList, key is filename string, data is FileInfo object</returns>
        private SortedList SortFilesByDecreasingAge(FileInfo[] fileArray)
        {
            // key on file name
            SortedList sortedFileList = new SortedList(new CaseInsensitiveComparer(CultureInfo.CurrentCulture));

            foreach (FileInfo fi in fileArray)
            {
                // add to sorted list
                sortedFileList.Add(fi.Name, fi);
            }

            return (sortedFileList);
        }

        /// <summary>
        /// This function registers the class as a listener for
        /// the log events that will be generated.
        /// </summary>
        public virtual void StartLogging()
        {
            // Old files are pruned before the first event is handled, so a set left over from an
            // earlier run is cut back to the limit.
            CheckNumberTraceFiles();
            m_log.AddLogListener(new LogManager.LogEventHandler(ProcessLogEvent));
        }

        /// <summary>
        /// This function removes the class as a listener for the log events.  
        /// It is the responsibility of the object creating this
        /// class to call this function when the class is destroyed. 
        /// </summary>
        public virtual void StopLogging()
        {
            // A new delegate for the same method on the same object compares equal, so this
            // removes the handler that was added in StartLogging.
            m_log.RemoveLogListener(new LogManager.LogEventHandler(ProcessLogEvent));
        }

        /// <summary>
        /// SetTraceMask - set the trace mask allowing only certain classes of trace messages to
        /// be written to the trace file
        /// </summary>
        /// <param name="traceMask">A mask value of Boolean values</param>
        public virtual void SetTraceMask(int traceMask)
        {
            lock (this)
            {
                // set the trace mask
                m_log.SetTraceMask(traceMask);

                // Written as eight hex digits with leading zeros; example: 0x2A is shown as
                // "0x0000002A".
                string exceptString = String.Format(CultureInfo.CurrentCulture,
                                                     "**** TraceMask is set to 0x{0,8:X8}",
                                                     traceMask);
                WriteTraceLine(exceptString);
            }
        }

        /// <summary>
        /// GetTraceMask
        /// </summary>
        /// <returns>The trace mask</returns>
        public virtual int GetTraceMask()
        {
            // get the cuttent trace mask value
            lock (this)
            {
                return (m_log.GetTraceMask());
            }
        }

        /// <summary>
        /// SetMaxFileSize
        /// </summary>
        /// <param name="maxFileSizeKB">Maximum size a trace file can grow to</param>
        public virtual void SetMaxFileSize(int maxFileSizeKB)
        {
            lock (this)
            {
                // Zero or negative values fall back to 2048 KB.
                m_maxFileSizeKB = (maxFileSizeKB > 0) ? maxFileSizeKB : DEFAULT_MAX_SIZE_KB;

                string exceptString = String.Format(CultureInfo.CurrentCulture,
                                                    "**** m_maxFileSizeKB is set to {0} KB",
                                                     m_maxFileSizeKB);

                WriteTraceLine(exceptString);
            }
        }

        /// <summary>
        /// GetMaxFileSize
        /// </summary>
        /// <returns>Maximum size a trace file can grow to</returns>
        public virtual int GetMaxFileSize()
        {
            lock (this)
            {
                return (m_maxFileSizeKB);
            }
        }

        /// <summary>
        /// SetMaxNumberFiles
        /// </summary>
        /// <param name="maxTraceFiles"> Maximum number of trace files to keep in 
        /// the log directory at a time</param>
        public virtual void SetMaxNumberFiles(int maxTraceFiles)
        {
            lock (this)
            {
                // Zero or negative values fall back to 4 files, so pruning always keeps at least
                // one file.
                m_maxTraceFiles = (maxTraceFiles > 0) ? maxTraceFiles : DEFAULT_MAX_FILES;

                string exceptString = String.Format(CultureInfo.CurrentCulture,
                                                    "**** m_maxTraceFiles is set to {0} files",
                                                    m_maxTraceFiles);
                WriteTraceLine(exceptString);
            }
        }

        /// <summary>
        /// GetMaxNumberFiles
        /// </summary>
        /// <returns> Maximum number of trace files to keep in 
        /// the log directory at a time</returns>
        public virtual int GetMaxNumberFiles()
        {
            lock (this)
            {
                return (m_maxTraceFiles);
            }
        }

        /// <summary>
        /// SetMaxDaysBeforeExpire
        /// </summary>
        /// <param name="maxDaysUntilExpiration">Maximum number of days a file will
        /// be used before starting a new file</param>
        public virtual void SetMaxDaysBeforeExpire(int maxDaysUntilExpiration)
        {
            lock (this)
            {
                // Zero or negative values fall back to 1 day.
                m_daysUntilExpiration = (maxDaysUntilExpiration > 0) ? maxDaysUntilExpiration : DEFAULT_DAYS_UNTIL_EXPIRATION;

                string exceptString = String.Format(CultureInfo.CurrentCulture,
                                                    "**** m_daysUntilExpiration is set to {0} days",
                                                    m_daysUntilExpiration);
                WriteTraceLine(exceptString);
            }
        }

        /// <summary>
        /// GetMaxDaysBeforeExpire
        /// </summary>
        /// <returns>Maximum number of days a file will be used before starting 
        /// a new file</returns>
        public virtual int GetMaxDaysBeforeExpire()
        {
            lock (this)
            {
                return (m_daysUntilExpiration);
            }
        }

        /// <summary>
        /// This function is called by the log class when a log event is signaled
        /// to this listener.
        /// </summary>
        /// <param name="eventSender">
        /// A pointer to the object that generated this event.
        /// </param>
        /// <param name="Evt">
        /// A pointer to the event data.
        /// </param>
        public virtual void ProcessLogEvent(System.Object eventSender, LogEventArgs Evt)
        {
            // The size is checked before writing, so the line that would push the file past the
            // limit goes into a new file.
            CheckTraceFileSize();

            string traceLine;
            if (Evt == null)
            {
                // A null event still writes a line that holds only the time stamp.
                traceLine = GetTimeStamp();
            }
            else
            {
                traceLine = GetTimeStamp() + " " + Evt.Description;
            }
            // Under the lock that a rollover takes, so lines never meet a writer being swapped.
            lock (this)
            {
                WriteTraceLine(traceLine);
            }
        }

        /// <summary>
        /// Writes the passed string to the trace file and flushes.  If
        /// an exception occurs when writing to the trace file, the error
        /// is written to the console.  This function
        /// is the only code allowed to write to the trace file.
        /// </summary>
        /// <param name="traceLine">
        /// String to write to trace file.
        /// </param>
        private void WriteTraceLine(string traceLine)
        {
            try
            {
                // Only write if the file exists
                if (m_logFile != null)
                {
                    m_logFile.Write(traceLine);
                    m_logFile.WriteLine();
                    // Flushing after every line keeps the file complete if the process ends
                    // without Dispose, but costs a disk write per line.
                    m_logFile.Flush();
                }
                else
                {
                    System.Console.Out.WriteLine(traceLine); 
                }
            }
            catch (System.FormatException fe)
            {
                System.Console.Out.WriteLine("LogWrapper::WriteTraceLine FormatException: {0}", fe.ToString());
            }
            catch (System.IO.IOException ioe)
            {
                System.Console.Out.WriteLine("LogWrapper::WriteTraceLine IOException: {0}", ioe.ToString());
            }
            catch (System.ObjectDisposedException ode)
            {
                System.Console.Out.WriteLine("LogWrapper::WriteTraceLine ObjectDisposedException: {0}", ode.ToString());
            }
            catch (System.ArgumentNullException ane)
            {
                System.Console.Out.WriteLine("LogWrapper::WriteTraceLine ArgumentNullException: {0}", ane.ToString());
            }
        }

        public virtual string GetTimeStamp()
        {
            // In a custom format, "/" and ":" are replaced by the current culture's date and time
            // separators, so the stamp inside a line can differ between cultures.
            return (DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss.ffff", CultureInfo.CurrentCulture));
        }

        public virtual string GetLogTimeStamp()
        {
            // This stamp uses only fixed dots between its fields, so file names stay the same in
            // every culture and sort in time order.
            return (DateTime.Now.ToString("yyMMdd.HH.mm.ss.ffff", CultureInfo.CurrentCulture));
        }

        /// <summary>
        /// ProcessConfigFile - Attempt to open a config file to get trace settings, parse the first 
        /// token expecting to get one of:
        ///         FileMaxSize
        ///         NumberArchivesFiles
        ///         NumberDaysBeforeFileExpired
        ///         TraceMask
        /// </summary>
        /// <returns>true if config file successfully found, false if no config file found</returns>
        public virtual bool ProcessConfigFile()
        {
            lock (this)
            {
                try
                {
                    // try default config file
                    FileInfo configFileInfo = new FileInfo(DEFAULT_CONFIG_FILE_NAME);
                    if (configFileInfo.Exists)
                    {
                        // Settings change only if the file exists; otherwise the values from the
                        // constructor stay in effect.
                        UpdateTraceSettings(configFileInfo);
                        return true;
                    }
                }
                catch (System.ArgumentNullException argnullExc)
                {
                    string exceptString = String.Format(CultureInfo.CurrentCulture,
                                               "LogWrapper::ProcessConfigFile ArgumentNullException: {0}",
                                               argnullExc.ToString());
                    WriteTraceLine(exceptString);
                }
                catch (System.ArgumentException argExc)
                {
                    string exceptString = String.Format(CultureInfo.CurrentCulture,
                                               "LogWrapper::ProcessConfigFile ArgumentException: {0}",
                                               argExc.ToString());
                    WriteTraceLine(exceptString);
                }
                catch (System.Security.SecurityException securityExc)
                {
                    string exceptString = String.Format(CultureInfo.CurrentCulture,
                                               "LogWrapper::ProcessConfigFile SecurityException: {0}",
                                               securityExc.ToString());
                    WriteTraceLine(exceptString);
                }
                catch (System.UnauthorizedAccessException unauthExc)
                {
                    string exceptString = String.Format(CultureInfo.CurrentCulture,
                                               "LogWrapper::ProcessConfigFile UnauthorizedAccessException: {0}",
                                               unauthExc.ToString());
                    WriteTraceLine(exceptString);
                }
                catch (System.IO.PathTooLongException pathLongExc)
                {
                    string exceptString = String.Format(CultureInfo.CurrentCulture,
                                               "LogWrapper::ProcessConfigFile PathTooLongException: {0}",
                                               pathLongExc.ToString());
                    WriteTraceLine(exceptString);
                }
                catch (System.NotSupportedException notSuppExc)
                {
                    string exceptString = String.Format(CultureInfo.CurrentCulture,
                                               "LogWrapper::ProcessConfigFile NotSupportedException: {0}",
                                               notSuppExc.ToString());
                    WriteTraceLine(exceptString);
                }

                return false;
            }
        }

        /// <summary>
        /// UpdateTraceSettings - read file parameters for tracing behavior
        /// Each token in the config file will be of the form ParameterName=Value
        /// If a config file with invalid token is used, the parameter found will
        /// be ignored, rest of file continues to process.
        /// 
        /// Tokens can be either on a single line or multiple lines, whitespace is ignored.
        /// Comments - a line starting with a # is a comment
        /// 
        /// Arguments are quoted if they contain spaces.
        /// FileMaxSize - argument is an integer for size of trace file in KB, range is 1KB to 4GB
        /// NumberArchivesFiles - argument is an integer for the number of files to keep in the
        /// trace log directory at any one time.  Range is 1-9999 files.  Any extra files will be
        /// deleted when a new file is created, starting with the oldest.
        /// NumberDaysBeforeFileExpired - argument is an interger for the minimum number of
        /// days to keep a trace file active (not expired) before starting a new one.  Range
        /// is 1-999.
        /// TraceMask - argument is a decimal integer or if preceded by 0x, is hex integer for a mask
        /// used to enable/disable trace events.  Range is 0x0-0xFFFFFFFF.
        /// </summary>
        /// <param name="configFileInfo">FileInfo for config file</param>
        void UpdateTraceSettings(FileInfo configFileInfo)
        {
            // only allow one thread to read and set state parameters at a time
            lock (this)
            {
                // Opened before the try block, so the finally block only runs once there is a
                // reader to close.
                StreamReader fileReader = configFileInfo.OpenText();

                string inputString;
                string token = null;

                try
                {
                    while (null != (inputString = fileReader.ReadLine()))
                    {
                        // convert input string into char array
                        char[] charArray = inputString.ToCharArray();

                        // Each line is read as one name and one value. Example: "FileMaxSize =
                        // 4096" gives the name "FileMaxSize" and the value "4096".
                        token = GetToken(ref charArray);

                        // check validity of token, if null or empty, it will be skipped, move to next line
                        if ((null == token) || (0 == token.CompareTo("")) ||
                                                (token[0] == '#') ) // skip comments
                        {
                            // null or empty token - skip
                            continue;
                        }

                        // get next token, set expire interval
                        if (0 == string.Compare(token, FILE_MAX_SIZE, true, CultureInfo.InvariantCulture))
                        {
                            token = GetToken(ref charArray);
                            // A missing value or "NOCHANGE" leaves the current setting as it is.
                            if ((null == token) || (0 == string.Compare(token, "NOCHANGE",
                                                                        true, CultureInfo.InvariantCulture)))
                            {
                                continue;
                            }

                            try
                            {
                                // Each setting parses on its own, so a bad value is logged and the
                                // rest of the file is still read.
                                int maxSize = Int32.Parse(token, CultureInfo.CurrentCulture);
                                // Zero or negative values are not rejected here; the setter
                                // replaces them with the default.
                                SetMaxFileSize(maxSize);
                            }
                            catch (System.ArgumentNullException argnullExc)
                            {
                                string exceptString = String.Format(CultureInfo.CurrentCulture,
                                      "LogWrapper::UpdateTraceSettings ArgumentNullException for {0} = {1}: {2}",
                                      FILE_MAX_SIZE, token, argnullExc.ToString());
                                WriteTraceLine(exceptString);
                            }
                            catch (System.ArgumentException argExc)
                            {
                                string exceptString = String.Format(CultureInfo.CurrentCulture,
                                      "LogWrapper::UpdateTraceSettings ArgumentException for {0} = {1}: {2}",
                                      FILE_MAX_SIZE, token, argExc.ToString());
                                WriteTraceLine(exceptString);
                            }
                            catch (System.OverflowException oflowExc)
                            {
                                string exceptString = String.Format(CultureInfo.CurrentCulture,
                                      "LogWrapper::UpdateTraceSettings OverflowException for {0} = {1}: {2}",
                                      FILE_MAX_SIZE, token, oflowExc.ToString());
                                WriteTraceLine(exceptString);
                            }
                            catch (System.FormatException formatExc)
                            {
                                string exceptString = String.Format(CultureInfo.CurrentCulture,
                                      "LogWrapper::UpdateTraceSettings FormatException for {0} = {1}: {2}",
                                      FILE_MAX_SIZE, token, formatExc.ToString());
                                WriteTraceLine(exceptString);
                            }
                        }
                        else if (0 == string.Compare(token, EXPIRES, true, CultureInfo.InvariantCulture))
                        {
                            token = GetToken(ref charArray);
                            if ((null == token) || (0 == string.Compare(token, "NOCHANGE",
                                       true, CultureInfo.InvariantCulture)))
                            {
                                continue;
                            }

                            try
                            {
                                int daysToExpire = Int32.Parse(token, CultureInfo.CurrentCulture);
                                SetMaxDaysBeforeExpire(daysToExpire);
                            }
                            catch (System.ArgumentNullException argnullExc)
                            {
                                string exceptString = String.Format(CultureInfo.CurrentCulture,
                                      "LogWrapper::UpdateTraceSettings ArgumentNullException for {0} = {1}: {2}",
                                      EXPIRES, token, argnullExc.ToString());
                                WriteTraceLine(exceptString);
                            }
                            catch (System.ArgumentException argExc)
                            {
                                string exceptString = String.Format(CultureInfo.CurrentCulture,
                                      "LogWrapper::UpdateTraceSettings ArgumentException for {0} = {1}: {2}",
                                      EXPIRES, token, argExc.ToString());
                                WriteTraceLine(exceptString);
                            }
                            catch (System.OverflowException oflowExc)
                            {
                                string exceptString = String.Format(CultureInfo.CurrentCulture,
                                      "LogWrapper::UpdateTraceSettings OverflowException for {0} = {1}: {2}",
                                      EXPIRES, token, oflowExc.ToString());
                                WriteTraceLine(exceptString);
                            }
                            catch (System.FormatException formatExc)
                            {
                                string exceptString = String.Format(CultureInfo.CurrentCulture,
                                      "LogWrapper::UpdateTraceSettings FormatException for {0} = {1}: {2}",
                                      EXPIRES, token, formatExc.ToString());
                                WriteTraceLine(exceptString);
                            }
                        }
                        else if (0 == string.Compare(token, ARCHIVES, true, CultureInfo.InvariantCulture))
                        {
                            token = GetToken(ref charArray);
                            if ((null == token) || (0 == string.Compare(token, "NOCHANGE",
                                       true, CultureInfo.InvariantCulture)))
                            {
                                continue;
                            }

                            try
                            {
                                int maxNumberFiles = Int32.Parse(token, CultureInfo.CurrentCulture);
                                SetMaxNumberFiles(maxNumberFiles);
                            }
                            catch (System.ArgumentNullException argnullExc)
                            {
                                string exceptString = String.Format(CultureInfo.CurrentCulture,
                                      "LogWrapper::UpdateTraceSettings ArgumentNullException for {0} = {1}: {2}",
                                      ARCHIVES, token, argnullExc.ToString());
                                WriteTraceLine(exceptString);
                            }
                            catch (System.ArgumentException argExc)
                            {
                                string exceptString = String.Format(CultureInfo.CurrentCulture,
                                      "LogWrapper::UpdateTraceSettings ArgumentException for {0} = {1}: {2}",
                                      ARCHIVES, token, argExc.ToString());
                                WriteTraceLine(exceptString);
                            }
                            catch (System.OverflowException oflowExc)
                            {
                                string exceptString = String.Format(CultureInfo.CurrentCulture,
                                      "LogWrapper::UpdateTraceSettings OverflowException for {0} = {1}: {2}",
                                      ARCHIVES, token, oflowExc.ToString());
                                WriteTraceLine(exceptString);
                            }
                            catch (System.FormatException formatExc)
                            {
                                string exceptString = String.Format(CultureInfo.CurrentCulture,
                                      "LogWrapper::UpdateTraceSettings FormatException for {0} = {1}: {2}",
                                      ARCHIVES, token, formatExc.ToString());
                                WriteTraceLine(exceptString);
                            }
                        }
                        else if (0 == string.Compare(token, TRACE_MASK, true, CultureInfo.InvariantCulture))
                        {
                            token = GetToken(ref charArray);
                            if ((null == token) || (0 == string.Compare(token, "NOCHANGE",
                                       true, CultureInfo.InvariantCulture)))
                            {
                                continue;
                            }

                            string lowerCaseToken = token.ToLower(CultureInfo.CurrentCulture);

                            try
                            {
                                int traceMask;

                                // Only a "0x" prefix selects hex parsing; the prefix check ignores
                                // case because the token was lower-cased.
                                if (lowerCaseToken.StartsWith("0x"))
                                {
                                    string hexString = lowerCaseToken.Remove(0, 2);
                                    // A hex value up to "FFFFFFFF" fits, with the top bit becoming
                                    // the sign. Example: "0x80000000" gives -2147483648.
                                    traceMask = Int32.Parse(hexString, NumberStyles.HexNumber,
                                                            CultureInfo.CurrentCulture);
                                }
                                else
                                {
                                    // Decimal input must fit a signed 32-bit value. A mask with
                                    // the top bit set has to be written in hex.
                                    traceMask = Int32.Parse(token, CultureInfo.CurrentCulture);
                                }
                                SetTraceMask(traceMask);
                            }
                            catch (System.ArgumentNullException argnullExc)
                            {
                                string exceptString = String.Format(CultureInfo.CurrentCulture,
                                      "LogWrapper::UpdateTraceSettings ArgumentNullException for {0} = {1}: {2}",
                                      TRACE_MASK, token, argnullExc.ToString());
                                WriteTraceLine(exceptString);
                            }
                            catch (System.ArgumentException argExc)
                            {
                                string exceptString = String.Format(CultureInfo.CurrentCulture,
                                      "LogWrapper::UpdateTraceSettings ArgumentException for {0} = {1}: {2}",
                                      TRACE_MASK, token, argExc.ToString());
                                WriteTraceLine(exceptString);
                            }
                            catch (System.OverflowException oflowExc)
                            {
                                string exceptString = String.Format(CultureInfo.CurrentCulture,
                                      "LogWrapper::UpdateTraceSettings OverflowException for {0} = {1}: {2}",
                                      TRACE_MASK, token, oflowExc.ToString());
                                WriteTraceLine(exceptString);
                            }
                            catch (System.FormatException formatExc)
                            {
                                string exceptString = String.Format(CultureInfo.CurrentCulture,
                                      "LogWrapper::UpdateTraceSettings FormatException for {0} = {1}: {2}",
                                      TRACE_MASK, token, formatExc.ToString());
                                WriteTraceLine(exceptString);
                            }
                        }
                        else
                        {
                            // unknown token, skip rest of line
                            string exceptString = String.Format(CultureInfo.CurrentCulture,
                                            "LogWrapper::UpdateTraceSettings Unknown trace setting \"{0}\" ignored",
                                            token);
                            WriteTraceLine(exceptString);
                        }
                    }
                }
                // tidy up resources
                finally
                {
                    fileReader.Close();
                }
            }
        }

        /// <summary>
        /// GetToken Retrieve the next token delimited by whitespace or = from commandString.
        /// Removed token and white space and chars up to and including the token from commandstring
        /// </summary>
        /// <param name="commandString">The string from which to retrieve the first token</param>
        /// <returns>The first token of the string</returns>
        private string GetToken(ref char[] commandString)
        {
            int firstCh = 0, lastCh = 0, tokenLength = 0;
            string token = null;
            int commandLength = commandString.Length;

            // skip leading whitespace
            int j = 0;
            while ((j < commandLength) && (Char.IsWhiteSpace(commandString[j])))
            {
                j++;
            }
            if (j >= commandLength)
            {
                return (null);
            }

            // now either first char is double quote or not a delimiter
            if (commandString[j] == '\"')
            {
                // first char is a quote, skip to next valid char
                firstCh = j += 1;

                // find second quote or end of string
                while ((j < commandLength) && (commandString[j] != '\"'))
                {
                    j++;
                }
                if (j < commandLength)
                {
                    // found second double quote, skip over it
                    lastCh = j - 1;
                    j++;

                    // skip white space
                    while ((j < commandLength) && ((Char.IsWhiteSpace(commandString[j])) ||
                                                   commandString[j] == '='))
                    {
                        j++;
                    }

                    tokenLength = lastCh - firstCh + 1;
                    token = new string(commandString, firstCh, tokenLength);

                    //eliminate the token from the passed string - shift left leaving
                    //only the remainder of the original string
                    ShiftLeft(ref commandString, j);

                    return (token);
                }
                else
                {
                    // reached end of string without finding the end of token
                    j = firstCh;
                }
            }

            // we have the first nonwhite char in j and it is not a quote, find next delimiter
            firstCh = j;
            // An unquoted token ends at whitespace or '=', so "a=b" and "a = b" both split into
            // "a" and "b".
            while ((j < commandLength) && (commandString[j] != '=') &&
                   !Char.IsWhiteSpace(commandString[j]))
            {
                j++;
            }
            lastCh = j - 1;

            // skip white space
            j++;
            while ((j < commandLength) && ((Char.IsWhiteSpace(commandString[j])) ||
                                           commandString[j] == '='))
            {
                j++;
            }

            tokenLength = lastCh - firstCh + 1;
            token = new string(commandString, firstCh, tokenLength);

            // eliminate the token from the passed string

            ShiftLeft(ref commandString, j);

            return (token);
        }

        /// <summary>
        /// ShiftLeft - ShiftLeft char string drops characters from start of string, clear
        /// extra characters written, leaves remainder of string start at 0 char
        /// </summary>
        /// <param name="commandString">The char string to modify</param>
        /// <param name="shiftAmount">Number of chars start to ignore at end of string,
        /// shift contents of array these many chars over to left.  This will destroy
        /// just the portion of the string to be ignored.</param>
        private void ShiftLeft(ref char[] commandString, int shiftAmount)
        {
            if (shiftAmount <= 0)
            {
                return;
            }

            int commandLength = commandString.Length;

            // The remainder is copied out to a string first because its source and target
            // positions in the same array overlap.
            if (shiftAmount < commandLength)
            {
                string tempString = new string(commandString, shiftAmount,
                                               commandLength - shiftAmount);
                // Clearing first means characters past the moved remainder become '\0' rather than
                // copies of old text.
                System.Array.Clear(commandString, 0, commandLength);
                tempString.CopyTo(0, commandString, 0, commandLength - shiftAmount);
            }
            else
            {
                // shift amount >= actual string length, just clear it
                System.Array.Clear(commandString, 0, commandLength);
            }
        }

        /// <summary>
        /// This function is called when the object is to be destroyed.
        /// The call to this function must be placed in each class that uses
        /// LogWrapper.
        /// </summary>
        public void Dispose()
        {
            // Finalization is suppressed before cleanup runs; this class closes its file only
            // through Dispose, never from a finalizer.
            GC.SuppressFinalize(this);
            Dispose(true);
        }

        /// <summary>
        /// This function is called when the object is to be destroyed.
        /// </summary>
        /// <param name="disposing">
        /// A Boolean variable that determines if the resources from the
        /// managed or unmanaged heap are to be destoyed or not.
        /// </param>
        private void Dispose(bool disposing)
        {
            // Taking the lock means the file is not closed while a rollover or expiry check holds
            // it.
            lock (this)
            {
                if (disposing)
                {
                    // The listener is removed first, so no event arrives to write to a writer that
                    // has just been closed.
                    StopLogging();
                    if (null != m_logFile)
                    {
                        m_logFile.Close();
                        m_logFile = null;
                    }

                    if (null != m_expireMonitorTimer)
                    {
                        // Disposing the timer stops future expiry checks. A check that has already
                        // started waits for this lock and then finds no file, so it opens none.
                        m_expireMonitorTimer.Dispose();
                    }
                }
            }
        }
    }
}
