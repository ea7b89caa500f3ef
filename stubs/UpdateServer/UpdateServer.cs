// Stand-in for the product's update server (ReleaseInfo.ReleaseURL, ReleaseInfo.UpgradeURL): serves
// the files of a folder over HTTP on 127.0.0.1 - the release record (release.txt: Version, FileName
// and MD5 lines) and the update file. Each connection is closed after its answer.
// Usage: mono UpdateServer.exe <folder> [port, default 8731]. It prints "Listening on <address>" when
// ready and runs until it is ended.
using System;
using System.IO;
using System.Net;

namespace Stubs
{
    static class UpdateServer
    {
        static void Main(string[] args)
        {
            string folder = Path.GetFullPath(args[0]);
            string prefix = "http://127.0.0.1:" + (args.Length > 1 ? args[1] : "8731") + "/";
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("Listening on " + prefix);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string file = Path.Combine(folder, Uri.UnescapeDataString(context.Request.Url.AbsolutePath.TrimStart('/')));
                Console.WriteLine(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath);
                context.Response.KeepAlive = false;
                if (File.Exists(file))
                {
                    byte[] body = File.ReadAllBytes(file);
                    context.Response.ContentLength64 = body.Length;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                }
                else
                {
                    context.Response.StatusCode = 404;
                }
                context.Response.Close();
            }
        }
    }
}
