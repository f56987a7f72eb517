/*
 * Console demo that runs the date helpers on the first argument and the string helpers on the
 * second. It then writes the second argument through each of the three log types, printing whether
 * each write succeeded and, on failure, that log's status message.
 */
using System;
using talvora.Standard.dallera;
using talvora.Standard.velderel;

namespace StandardExample
{
    /// <summary>
    /// Shows the two libraries: StandardExample.exe DATE TEXT
    /// </summary>
    static class Program
    {
        static void Main(string[] args)
        {
            var date = new CommonDate();
            var str = new CommonString();
            // Needs two arguments; with fewer, indexing args throws IndexOutOfRangeException.
            Console.WriteLine(date.IsDate(args[0]));
            Console.WriteLine(date.GetWareki(args[0]));
            Console.WriteLine(str.LenB(args[1]));
            Console.WriteLine(str.Left(args[1], 2));
            Console.WriteLine(str.Right(args[1], 2));
            Console.WriteLine(str.ChangeHex(args[1]));

            foreach (WriteLog log in new WriteLog[] { new ApplicationLog(), new ErrorLog(), new SqlLog() })
            {
                bool written = log.WriteFile(args[1]);
                Console.WriteLine(log.GetType().Name + " " + written + (written ? "" : " " + log.GetStatusMessage));
            }
        }
    }
}
