/*
 * Sends log text to standard error and registers the class with the Xamarin.Forms
 * DependencyService; each level method puts its level word and a space in front, so Warn("x")
 * writes "WARN x" and ends the line.
 */
using System;

[assembly: Xamarin.Forms.Dependency(typeof(Common.Logger))]

namespace Common
{
    /// <summary>
    /// Writes each line with its level to standard error.
    /// </summary>
    public class Logger : ILogger
    {
        /// <summary>
        /// Adds no line break, so whatever is written next continues on the same line.
        /// </summary>
        public void Write(string message)
        {
            Console.Error.Write(message);
        }

        public void WriteLine(string message)
        {
            Console.Error.WriteLine(message);
        }

        public void Debug(string message)
        {
            WriteLine("DEBUG " + message);
        }

        public void Info(string message)
        {
            WriteLine("INFO " + message);
        }

        public void Warn(string message)
        {
            WriteLine("WARN " + message);
        }

        public void Error(string message)
        {
            WriteLine("ERROR " + message);
        }

        public void Fatal(string message)
        {
            WriteLine("FATAL " + message);
        }
    }
}
