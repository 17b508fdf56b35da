// Stand-in for the licence server: answers every validateProductKey request with a refusal (ERROR_INVALIDKEY).
namespace LicenseServer
{
    using System;
    using System.Net;
    using System.Text;
    using System.Threading;

    public static class Server
    {
        private const string Refusal = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><plimus_licensing_response><status>ERROR_INVALIDKEY</status></plimus_licensing_response>";

        /// <summary>Runs until killed. Argument: the port (default 8765).</summary>
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8765;
            Start(port);
            Console.WriteLine("Listening on http://127.0.0.1:" + port + "/");
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>Starts answering on 127.0.0.1:port in the background; Stop or Close the listener to end.</summary>
        public static HttpListener Start(int port)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Thread thread = new Thread(() => Serve(listener));
            thread.IsBackground = true;
            thread.Start();
            return listener;
        }

        private static void Serve(HttpListener listener)
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                HttpListenerResponse response = context.Response;
                // Only the path is checked and the request's query and body are never read, so any
                // key sent gets the same refusal, whereas a live licensing service checks the key.
                if (context.Request.Url.AbsolutePath.EndsWith("/validateProductKey.jsp"))
                {
                    byte[] body = Encoding.UTF8.GetBytes(Refusal);
                    response.ContentType = "text/xml; charset=utf-8";
                    response.ContentLength64 = body.Length;
                    response.OutputStream.Write(body, 0, body.Length);
                }
                else
                {
                    response.StatusCode = 404;
                }
                response.Close();
            }
        }
    }
}
