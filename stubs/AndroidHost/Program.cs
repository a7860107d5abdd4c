// Stand-in start playing Android's part: launches the app in a data folder and reads typed lines (see HostShell).
using System;
using System.IO;
using System.Threading.Tasks;

namespace Quadetro.Phone.AndroidHost
{
    public static class Program
    {
        public static async Task Main(string[] args)
        {
            var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".quadetro-courier");
            for (var i = 0; i < args.Length; i++)
            {
                if (args[i] == "--data" && i + 1 < args.Length)
                {
                    folder = args[++i];
                }
                else if (!args[i].StartsWith("--"))
                {
                    folder = args[i];
                }
            }
            Console.WriteLine("data folder: " + Path.GetFullPath(folder) + " (type help for the commands)");
            var shell = await HostShell.StartAsync(folder);
            Console.Write(await shell.RunAsync("screen"));
            while (!shell.Quit)
            {
                if (!Console.IsInputRedirected)
                {
                    Console.Write("> ");
                }
                var line = Console.ReadLine();
                if (line == null)
                {
                    break;
                }
                if (Console.IsInputRedirected)
                {
                    Console.WriteLine("> " + line);
                }
                Console.Write(await shell.RunAsync(line));
            }
        }
    }
}
