/*
 * Writes each error message to standard error, prefixed with ERROR.
 */
using System;

namespace Alpha.Util.Log
{
    public static class Logger
    {
        public static void Error(string message)
        {
            Console.Error.WriteLine("ERROR " + message);
        }
    }
}
