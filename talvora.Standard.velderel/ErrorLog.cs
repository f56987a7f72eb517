/*
 * Logs timestamped lines to Error.log in the working directory, using WriteLog unchanged for
 * writing and formatting.
 */
namespace talvora.Standard.velderel
{
    public class ErrorLog : WriteLog
    {
        public ErrorLog()
        {
            FileName = "Error.log";
            // The base constructor ran first, so the path is rebuilt here: folder C:\app gives
            // C:\app\Error.log.
            FullPath = string.Format("{1}\\{0}", FileName, FilePath);
        }

        ~ErrorLog()
        {
            Dispose();
        }

        public override void Dispose()
        {
            base.Dispose();
        }

        protected override string MakeRecordString(string LogMessage)
        {
            return base.MakeRecordString(LogMessage);
        }
    }
}
