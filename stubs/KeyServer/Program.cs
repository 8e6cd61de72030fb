// Stand-in for the licence server that hands out free product keys: it prints each request's
// URL and refuses every request with 403. It always refuses and issues no key.
using System;
using System.Net;
using System.Text;

namespace KeyServer
{
    static class Program
    {
        static void Main(string[] args)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(args.Length > 0 ? args[0] : "http://127.0.0.1:8085/");
            listener.Start();
            Console.WriteLine("Key server stand-in listening on " + string.Join(" ", listener.Prefixes));
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                Console.WriteLine(context.Request.Url);
                byte[] body = Encoding.UTF8.GetBytes("This key server is a stand-in and issues no product keys.");
                context.Response.StatusCode = 403;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }
    }
}
