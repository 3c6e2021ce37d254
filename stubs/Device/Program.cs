// The phone's stand-in: the program's start. Shows the app as text and takes one command a line
// from standard input: tap WORDS, set WORDS = VALUE, back, quit.
using System;

namespace Phone
{
    public static class Program
    {
        public static int Main()
        {
            Platform.Init();
            Screen screen;
            try
            {
                screen = new Screen(new TORRIVEX.App());
            }
            catch (Exception e)
            {
                while (e.InnerException != null)
                    e = e.InnerException;
                Console.WriteLine("error: " + e.Message);
                return 1;
            }
            Console.WriteLine(screen.Render());
            string line;
            while (!Platform.QuitRequested && (line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0)
                    continue;
                if (line == "quit")
                    break;
                Console.WriteLine();
                Console.WriteLine("> " + line);
                var error = screen.Run(line);
                if (error != "")
                    Console.WriteLine(error);
                Console.WriteLine(screen.Render());
            }
            return 0;
        }
    }
}
