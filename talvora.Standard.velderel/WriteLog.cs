/*
 * Appends timestamped text lines to a log file whose path is fixed when the object is built.
 * WriteFile first calls CreateLogFile to make sure the file exists, then appends one line built by
 * the overridable MakeRecordString. Failures are not thrown to callers: the exception text is kept
 * for GetStatusMessage, and false is returned.
 */
using System;
using System.IO;

namespace talvora.Standard.velderel
{
    public class WriteLog
    {
        protected string FileName = "Default.log";
        protected string FilePath;
        protected string FullPath;
        /// <summary>
        /// Holds the text of the last failure, and a later success does not clear it.
        /// </summary>
        protected string StatusMessage;
        public string GetStatusMessage
        {
            get
            {
                return StatusMessage;
            }
        }

        public WriteLog()
        {
            // The folder is read only once, so later changes to the working directory do not move
            // the log.
            FilePath = GetCurrentFolder();
            FullPath = string.Format("{1}\\{0}", FileName, FilePath);
        }

        ~WriteLog()
        {
            Dispose();
        }
        public virtual void Dispose()
        {
        }

        public bool WriteFile(string LogMessage)
        {
            try
            {
                if (CreateLogFile())
                {
                    var LogStreamWriter = File.AppendText(FullPath);
                    LogStreamWriter.WriteLine(MakeRecordString(LogMessage));
                    LogStreamWriter.Close();
                }
                else
                {
                    // The catch below overwrites the message that CreateLogFile stored with the
                    // text of this exception.
                    throw new Exception("ログファイル作成に失敗しました。");
                }
            }
            catch(Exception TraceException)
            {
                StatusMessage = TraceException.ToString();
                return false;
            }
            return true;
        }

        private string GetCurrentFolder()
        {
            return Directory.GetCurrentDirectory();
        }

        private bool CreateLogFile()
        {
            if (!File.Exists(FullPath))
            {
                try
                {
                    var LogStreamWriter = File.CreateText(FullPath);
                    LogStreamWriter.Close();
                }
                catch(Exception TraceException)
                {
                    StatusMessage = TraceException.ToString();
                    return false;
                }
            }
            return true;
        }

        protected virtual string MakeRecordString(string LogMessage)
        {
            // DateTime.Now.ToString() uses the current culture's format, so the message "start"
            // becomes the local time, then a space, then start.
            return DateTime.Now.ToString() + " " + LogMessage;
        }
    }
}
