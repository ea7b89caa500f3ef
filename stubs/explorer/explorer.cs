// Stand-in for the host file manager (explorer.exe), which the program starts on a folder it has
// written. It is plain: it opens nothing and records the folder it was given on standard output and
// in hosts.log beside this exe.
using System;
using System.IO;

namespace Stubs
{
    static class Explorer
    {
        static void Main(string[] args)
        {
            string line = "explorer " + string.Join(" ", args);
            Console.WriteLine(line);
            File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "hosts.log"), line + Environment.NewLine);
        }
    }
}
