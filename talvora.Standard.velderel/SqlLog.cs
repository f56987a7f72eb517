/*
 * Logs timestamped lines to SQL.log in the working directory, relying on WriteLog for creating,
 * appending and formatting.
 */
namespace talvora.Standard.velderel
{
    public class SqlLog : WriteLog
    {
        public SqlLog()
        {
            FileName = "SQL.log";
            FullPath = string.Format("{1}\\{0}", FileName, FilePath);
        }

        /// <summary>
        /// This finalizer and the base one both call Dispose, and neither override does anything.
        /// </summary>
        ~SqlLog()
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
