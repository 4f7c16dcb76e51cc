// Stand-in for the phone head: starts the app on the stand-in platform, shows its screens as
// text and takes typed commands from standard input.
using System;

namespace Phone
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            PhonePlatform.Init(Array.IndexOf(args, "--ios") >= 0);
            var screen = new Screen();
            screen.Start();

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (string.IsNullOrWhiteSpace(line))
                    continue;
                if (line.Trim() == "quit")
                    break;
                try
                {
                    screen.Run(line);
                }
                catch (Exception e)
                {
                    Console.WriteLine("? " + (e.InnerException ?? e).Message);
                }
            }
        }
    }
}
