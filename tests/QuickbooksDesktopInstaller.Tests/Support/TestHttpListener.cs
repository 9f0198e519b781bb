/*
 * Serves HTTP on a free loopback port and keeps each request it receives, so tests can point a
 * client at it and then inspect what was sent. The constructor picks the port, starts the listener
 * and runs a background loop. That loop takes one request at a time, reads it fully into a
 * RecordedRequest, queues it, and writes back the handler's status with its body as JSON. Dispose
 * closes the listener, which ends the loop.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace QuickbooksDesktopInstaller.Tests.Support
{
    /// <summary>A request the listener received.</summary>
    public sealed class RecordedRequest
    {
        /// <summary>
        /// The defaults are empty rather than null, so assertions can compare against a request
        /// without null checks.
        /// </summary>
        public string Method { get; set; } = "";
        public string PathAndQuery { get; set; } = "";
        /// <summary>
        /// Case-insensitive keys let a test look up a header by any casing, whatever casing the
        /// client sent it in.
        /// </summary>
        public Dictionary<string, string> Headers { get; set; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public string Body { get; set; } = "";
    }

    /// <summary>
    /// A local HTTP listener on 127.0.0.1 for tests: records every request and answers with the
    /// handler's status and body.
    /// </summary>
    public sealed class TestHttpListener : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        /// <summary>
        /// Called once for each request, on the loop's thread, after the request has been queued;
        /// it returns the status code and JSON body to send back.
        /// </summary>
        private readonly Func<RecordedRequest, (int Status, string Body)> _handler;

        public TestHttpListener(Func<RecordedRequest, (int Status, string Body)> handler)
        {
            _handler = handler;
            // Binding port 0 makes the system choose a free port; the socket is stopped straight
            // away so that HttpListener can take that port.
            var socket = new TcpListener(IPAddress.Loopback, 0);
            socket.Start();
            var port = ((IPEndPoint)socket.LocalEndpoint).Port;
            socket.Stop();
            BaseUri = new Uri($"http://127.0.0.1:{port}/");
            // HttpListener prefixes must end in a slash, which the Uri built above already has.
            _listener.Prefixes.Add(BaseUri.ToString());
            _listener.Start();
            // The loop runs in the background without being awaited; the constructor returns while
            // the listener waits for its first request.
            Task.Run(Loop);
        }

        public Uri BaseUri { get; }

        public ConcurrentQueue<RecordedRequest> Requests { get; } = new ConcurrentQueue<RecordedRequest>();

        private async Task Loop()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                // Once Dispose has closed the listener, the pending GetContextAsync throws and the
                // loop ends quietly.
                try { context = await _listener.GetContextAsync(); }
                catch { return; }
                var request = new RecordedRequest
                {
                    Method = context.Request.HttpMethod,
                    PathAndQuery = context.Request.Url.PathAndQuery,
                    Headers = context.Request.Headers.AllKeys.ToDictionary(k => k, k => context.Request.Headers[k], StringComparer.OrdinalIgnoreCase),
                    Body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd()
                };
                // The request is queued before any response is written, so by the time the client
                // has its reply the request is already in Requests.
                Requests.Enqueue(request);
                var (status, body) = _handler(request);
                // A null body from the handler is sent as an empty body, with a content length of
                // 0.
                var bytes = Encoding.UTF8.GetBytes(body ?? "");
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                // Closing the response sends it and frees the connection; only then does the loop
                // take the next request.
                context.Response.Close();
            }
        }

        public void Dispose() => _listener.Close();
    }
}
