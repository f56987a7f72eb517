/*
 * Logs timestamped lines to Application.log in the working directory, using WriteLog for all the
 * writing.
 */
namespace talvora.Standard.velderel
{
    public class ApplicationLog : WriteLog
    {
        public ApplicationLog()
        {
            FileName = "Application.log";
            // The base constructor ran first and built a Default.log path, so the path is rebuilt
            // with the new name.
            FullPath = string.Format("{1}\\{0}", FileName, FilePath);
        }

        ~ApplicationLog()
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
