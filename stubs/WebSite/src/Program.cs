// Stands in for the author's web service (www.book-portal.example, www.novel-site.example) and the
// novel sites (www.novel-a.example, www.novel-b.example, www.mingyuege.com, xiaoshuo.360.cn,
// 123.sogou.com): the
// command line.
//   mono WebSite.exe [--port N] [--data DIR] [--state DIR]   serve until killed (port 80, N=0: a free port)
//   mono WebSite.exe --hosts                                  print the host names it serves
using System;
using System.IO;
using System.Threading;

namespace CYVEREX.Stubs.WebSite
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 80;
            string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");
            string state = null;
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--hosts":
                        foreach (string host in WebSiteServer.Hosts)
                            Console.WriteLine(host);
                        return 0;
                    case "--port":
                        port = int.Parse(args[++i]);
                        break;
                    case "--data":
                        data = args[++i];
                        break;
                    case "--state":
                        state = args[++i];
                        break;
                    default:
                        Console.Error.WriteLine("usage: WebSite.exe [--port N] [--data DIR] [--state DIR] | --hosts");
                        return 2;
                }
            }
            WebSiteServer server = new WebSiteServer(data, state, port);
            server.Log = Console.Out;
            server.Start();
            Console.WriteLine("WebSite listening on http://127.0.0.1:" + server.Port + "/");
            Console.Out.Flush();
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
