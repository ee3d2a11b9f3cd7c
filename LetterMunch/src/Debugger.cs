/*
 * Writes a trace message to the console as one line.
 */
using System;

namespace LetterMunch
{
    public class Debugger
    {
        public static void Trace(String message)
        {
            Console.WriteLine(message);
        }
    }
}
