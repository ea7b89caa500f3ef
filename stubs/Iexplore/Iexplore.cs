// Stand-in for the host web browser (Iexplore.exe, ParamLists.DefaultBrowser), which the program
// starts on its help, support, home-page and buy addresses. It is plain: it opens nothing and records
// the address it was given on standard output and in hosts.log beside this exe.
using System;
using System.IO;

namespace Stubs
{
    static class Iexplore
    {
        static void Main(string[] args)
        {
            string line = "Iexplore " + string.Join(" ", args);
            Console.WriteLine(line);
            File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "hosts.log"), line + Environment.NewLine);
        }
    }
}
