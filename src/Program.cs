using System;
using System.IO;
using System.Reflection;
using System.Threading;

namespace DummyProcess
{
    class Program
    {
        static void Main(string[] args)
        {
            Program.WriteLog("DummyProcess is currently running for 1 sec");
            // Keeps the process alive one second so a launcher can observe it running.
            Thread.Sleep(1000);
        }
        #region Log_WriteLog
        //----------------------------------------------------------------------------
        // id:        WriteLog main method
        // title:     Gets the path of the log file and the text to be placed
        //            into the log file being created.
        // requires:  nothing
        // parameter: a_szLogLine - string type - contains the log line
        // returns:   bool type - Returns if its Succesfull or not
        //----------------------------------------------------------------------------
        public static bool WriteLog(string a_szLogLine)
        {
            string szLogFullName = null;
            string szLogFullPath = null;
            DateTime timeofLogLine;
            string szDateTime = null;
            string szLine = null;
            bool bWriteLogSuccesfully = true;
            /* FUNCTION BEGIN */
            try
            {


                // The log sits beside the executable, not in the working directory, so the file
                // lands in the same place however the launcher sets the current folder.
                szLogFullPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                szLogFullName = Path.Combine(szLogFullPath, "CreateProfile.txt");
                timeofLogLine = DateTime.Now;
                // Example: 5 March 2024 at 09:07:03 becomes "05-03-2024 09:07:03"; local time, day
                // first.
                szDateTime = string.Format("{0:00}-{1:00}-{2:0000} {3:00}:{4:00}:{5:00}",
                    timeofLogLine.Day,
                    timeofLogLine.Month,
                    timeofLogLine.Year,
                    timeofLogLine.Hour,
                    timeofLogLine.Minute,
                    timeofLogLine.Second);
                szLine = string.Format("{0}  {1}\r\n", szDateTime, a_szLogLine);
                // AppendAllText creates the file if it is absent and otherwise appends, so
                // repeated launches accumulate one line each instead of overwriting.
                File.AppendAllText(szLogFullName, szLine);

            }
            catch (Exception)
            {
                // Any failure (unwritable folder, locked file) is swallowed and reported only as
                // false; Main ignores the result, so the process still sleeps and exits normally.
                bWriteLogSuccesfully = false;
            }
            return bWriteLogSuccesfully;
           /* FUNCTION END */
        }//WriteLog()
         //----------------------------------------------------------------------------
        #endregion Log_WriteLog

    }
}
