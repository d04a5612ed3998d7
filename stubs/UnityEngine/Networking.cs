// Stands in for Unity's UnityEngine.Networking (UnityWebRequest, DownloadHandler,
// DownloadHandlerBuffer, DownloadHandlerScript, UnityWebRequestAsyncOperation), WWWForm and Ping.
// A request really fetches: file:// URLs and plain paths from the disk, http:// and https:// through
// HttpClient, with the host names in Player.Hosts sent to this machine. The transfer runs on a worker
// thread; the download handler's callbacks run on the main thread as the player loop pumps them.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine.StandIn;

namespace UnityEngine.Networking
{
    public class DownloadHandler : IDisposable
    {
        public byte[] data => GetData();
        public string text { get { var d = GetData(); return d == null ? null : Encoding.UTF8.GetString(d); } }
        protected virtual byte[] GetData() => null;
        protected virtual bool ReceiveData(byte[] data, int dataLength) => true;
        protected virtual void ReceiveContentLength(int contentLength) { }
        protected virtual void CompleteContent() { }
        public virtual void Dispose() { }
        internal bool Receive(byte[] d, int n) => ReceiveData(d, n);
        internal void Length(long n) => ReceiveContentLength((int)n);
        internal void Complete() => CompleteContent();
    }

    public sealed class DownloadHandlerBuffer : DownloadHandler
    {
        readonly MemoryStream buffer = new MemoryStream();
        protected override byte[] GetData() => buffer.ToArray();
        protected override bool ReceiveData(byte[] data, int dataLength) { buffer.Write(data, 0, dataLength); return true; }
    }

    public abstract class DownloadHandlerScript : DownloadHandler
    {
        protected DownloadHandlerScript() { }
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        public UnityWebRequest webRequest { get; internal set; }
    }

    public class UnityWebRequest : IDisposable
    {
        public enum Result { InProgress, Success, ConnectionError, ProtocolError, DataProcessingError }

        static readonly HttpClient http = new HttpClient { Timeout = Timeout.InfiniteTimeSpan };
        readonly ConcurrentQueue<Action> events = new ConcurrentQueue<Action>();
        readonly CancellationTokenSource cancel = new CancellationTokenSource();
        volatile bool finished;

        public UnityWebRequest(string url, string method) { this.url = url; this.method = method; }
        public static UnityWebRequest Get(string uri) => new UnityWebRequest(uri, "GET") { downloadHandler = new DownloadHandlerBuffer() };
        public static UnityWebRequest Head(string uri) => new UnityWebRequest(uri, "HEAD");
        public static string UnEscapeURL(string s) => WebUtility.UrlDecode(s);

        public string url { get; set; }
        public string method { get; set; }
        public DownloadHandler downloadHandler { get; set; }
        public int timeout { get; set; }
        public bool disposeDownloadHandlerOnDispose { get; set; } = true;
        public long responseCode { get; private set; }
        public Result result { get; private set; }
        public string error { get; private set; }
        public bool isDone { get; private set; }

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            var op = new UnityWebRequestAsyncOperation { webRequest = this };
            op.step = Pump;
            Loop.AddOperation(op);
            if (timeout > 0) cancel.CancelAfter(TimeSpan.FromSeconds(timeout));
            Task.Run(Fetch);
            return op;
        }

        public void Abort()
        {
            if (isDone) return;
            cancel.Cancel();
            End(Result.ConnectionError, "Request aborted");
        }

        public void Dispose()
        {
            cancel.Cancel();
            if (disposeDownloadHandlerOnDispose) downloadHandler?.Dispose();
        }

        // Main thread: hands what the transfer brought to the download handler.
        bool Pump()
        {
            while (!isDone && events.TryDequeue(out var e)) e();
            return isDone;
        }

        void End(Result r, string err)
        {
            if (isDone) return;
            result = r;
            error = err;
            isDone = true;
        }

        async Task Fetch()
        {
            try
            {
                if (Uri.TryCreate(url, UriKind.Absolute, out var uri) && (uri.Scheme == "http" || uri.Scheme == "https"))
                {
                    using var request = new HttpRequestMessage(new HttpMethod(method), Player.ResolveUrl(uri));
                    using var response = await http.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, cancel.Token);
                    int code = (int)response.StatusCode;
                    events.Enqueue(() => responseCode = code);
                    await Transfer(await response.Content.ReadAsStreamAsync(cancel.Token), response.Content.Headers.ContentLength);
                    Finish(code < 400 ? Result.Success : Result.ProtocolError,
                        code < 400 ? null : $"HTTP/1.1 {code} {response.ReasonPhrase}");
                }
                else
                {
                    string path = uri != null && uri.IsFile ? uri.LocalPath : url;
                    if (!File.Exists(path)) { Finish(Result.ConnectionError, "Cannot connect to destination host"); return; }
                    using var file = File.OpenRead(path);
                    events.Enqueue(() => responseCode = 200);
                    await Transfer(method == "HEAD" ? Stream.Null : file, file.Length);
                    Finish(Result.Success, null);
                }
            }
            catch (OperationCanceledException) { Finish(Result.ConnectionError, "Request timeout"); }
            catch (Exception e) { Finish(Result.ConnectionError, e is HttpRequestException ? "Cannot connect to destination host" : e.Message); }
        }

        async Task Transfer(Stream body, long? length)
        {
            var handler = downloadHandler;
            if (handler == null) return;
            if (length != null) events.Enqueue(() => handler.Length(length.Value));
            var chunk = new byte[65536];
            int n;
            while ((n = await body.ReadAsync(chunk, 0, chunk.Length, cancel.Token)) > 0)
            {
                var copy = new byte[n];
                Array.Copy(chunk, copy, n);
                events.Enqueue(() => { if (!handler.Receive(copy, copy.Length)) { cancel.Cancel(); End(Result.DataProcessingError, "Request aborted"); } });
            }
            events.Enqueue(handler.Complete);
        }

        void Finish(Result r, string err) => events.Enqueue(() => End(r, err));
    }
}

namespace UnityEngine
{
    public class WWWForm
    {
        // The fields, form-encoded; none are added here.
        public byte[] data => new byte[0];
    }

    // Sends one echo request to the address (a host name in Player.Hosts goes to its mapping).
    public sealed class Ping
    {
        volatile bool done;
        volatile int ms = -1;
        public Ping(string address)
        {
            if (Player.Hosts.TryGetValue(address, out var to)) address = to.Split(':')[0];
            Task.Run(async () =>
            {
                try
                {
                    using var p = new System.Net.NetworkInformation.Ping();
                    var reply = await p.SendPingAsync(address, 5000);
                    if (reply.Status == System.Net.NetworkInformation.IPStatus.Success) ms = (int)reply.RoundtripTime;
                }
                catch (Exception) { }
                done = true;
            });
        }
        public bool isDone => done;
        public int time => ms;
        public void DestroyPing() { }
    }
}
