// Stands in for Best HTTP v2 (namespace BestHTTP): an HTTPRequest that Send() runs over HttpClient in
// the background. Its State climbs Initial < Queued < Processing < Finished, or ends in Error,
// Aborted, ConnectionTimedOut (ConnectTimeout passed before connecting) or TimedOut (Timeout passed
// in all); Response holds the status, reason and body; OnDownloadProgress is called on the main
// thread (from a hidden "[BestHTTP]" object's Update) as the body arrives. Host names go through
// the engine stand-in's host map (UnityEngine.StandIn.Player.ResolveUrl).
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;

namespace BestHTTP
{
    public enum HTTPMethods { Get }

    public enum HTTPRequestStates { Initial, Queued, Processing, Finished, Error, Aborted, ConnectionTimedOut, TimedOut }

    public delegate void OnProgressDelegate(HTTPRequest originalRequest, long progress, long length);

    public class HTTPResponse
    {
        public int StatusCode { get; internal set; }
        public string Message { get; internal set; }
        public bool IsSuccess => StatusCode >= 200 && StatusCode < 300;
        public byte[] Data { get; internal set; }
    }

    public class HTTPRequest
    {
        static readonly ConcurrentQueue<Action> mainThread = new ConcurrentQueue<Action>();
        static HTTPUpdateDelegator driver;
        volatile HTTPRequestStates state;

        public HTTPRequest(Uri uri, HTTPMethods methodType)
        {
            Uri = uri;
            MethodType = methodType;
        }

        public Uri Uri { get; }
        public HTTPMethods MethodType { get; }
        public TimeSpan Timeout { get; set; } = TimeSpan.FromSeconds(60);
        public TimeSpan ConnectTimeout { get; set; } = TimeSpan.FromSeconds(20);
        public bool IsKeepAlive { get; set; } = true;
        public bool DisableCache { get; set; }
        public OnProgressDelegate OnDownloadProgress;
        public HTTPRequestStates State => state;
        public Exception Exception { get; private set; }
        public HTTPResponse Response { get; private set; }

        public HTTPRequest Send()
        {
            if (driver == null)
            {
                var go = new GameObject("[BestHTTP]");
                UnityEngine.Object.DontDestroyOnLoad(go);
                driver = go.AddComponent<HTTPUpdateDelegator>();
            }
            state = HTTPRequestStates.Queued;
            Task.Run(Run);
            return this;
        }

        async Task Run()
        {
            state = HTTPRequestStates.Processing;
            using var timeout = new CancellationTokenSource(Timeout);
            try
            {
                using var client = new HttpClient(new SocketsHttpHandler { ConnectTimeout = ConnectTimeout }) { Timeout = System.Threading.Timeout.InfiniteTimeSpan };
                using var message = new HttpRequestMessage(HttpMethod.Get, UnityEngine.StandIn.Player.ResolveUrl(Uri));
                message.Headers.ConnectionClose = !IsKeepAlive;
                if (DisableCache) message.Headers.CacheControl = new CacheControlHeaderValue { NoCache = true };
                using var answer = await client.SendAsync(message, HttpCompletionOption.ResponseHeadersRead, timeout.Token);
                long length = answer.Content.Headers.ContentLength ?? -1;
                using var body = await answer.Content.ReadAsStreamAsync(timeout.Token);
                var data = new MemoryStream();
                var buffer = new byte[64 * 1024];
                int n;
                while ((n = await body.ReadAsync(buffer, 0, buffer.Length, timeout.Token)) > 0)
                {
                    data.Write(buffer, 0, n);
                    long got = data.Length;
                    var progress = OnDownloadProgress;
                    if (progress != null) mainThread.Enqueue(() => progress(this, got, length < 0 ? got : length));
                }
                Response = new HTTPResponse { StatusCode = (int)answer.StatusCode, Message = answer.ReasonPhrase, Data = data.ToArray() };
                state = HTTPRequestStates.Finished;
            }
            catch (OperationCanceledException e)
            {
                Exception = e;
                state = timeout.IsCancellationRequested ? HTTPRequestStates.TimedOut : HTTPRequestStates.ConnectionTimedOut;
            }
            catch (Exception e)
            {
                Exception = e;
                state = HTTPRequestStates.Error;
            }
        }

        /// <summary>Runs on the main thread: the callbacks queued by requests in the background.</summary>
        internal static void Dispatch()
        {
            while (mainThread.TryDequeue(out var action)) action();
        }
    }

    /// <summary>The hidden component whose Update delivers request callbacks on the main thread.</summary>
    public class HTTPUpdateDelegator : MonoBehaviour
    {
        void Update() => HTTPRequest.Dispatch();
    }
}
