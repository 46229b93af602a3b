// Replacement for the SuperWebSocket / SuperSocket.SocketBase libraries: only the members the signing service
// (WebSockert MainWindow) calls, built on the NuGet package deniszykov.WebSocketListener (vtortola.WebSockets).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using SuperSocket.SocketBase;
using SuperSocket.SocketBase.Config;
using SuperSocket.SocketBase.Logging;
using vtortola.WebSockets;
using vtortola.WebSockets.Http;
using vtortola.WebSockets.Rfc6455;

namespace SuperSocket.SocketBase
{
    public delegate void SessionHandler<TSession>(TSession session);

    public delegate void SessionHandler<TSession, TParam>(TSession session, TParam value);
}

namespace SuperSocket.SocketBase.Config
{
    public interface IRootConfig
    {
        bool DisablePerformanceDataCollector { get; }
    }

    public class RootConfig : IRootConfig
    {
        public bool DisablePerformanceDataCollector { get; set; }
    }

    public class ServerConfig
    {
        public int Port { get; set; }
        public string Ip { get; set; }
        public int MaxConnectionNumber { get; set; }
        public int MaxRequestLength { get; set; }
        public string Name { get; set; }
        public int ReceiveBufferSize { get; set; }
        public int SendBufferSize { get; set; }
    }
}

namespace SuperSocket.SocketBase.Logging
{
    public class ConsoleLogFactory
    {
        public ConsoleLog GetLog(string name)
        {
            return new ConsoleLog(name);
        }
    }

    public class ConsoleLog
    {
        private readonly string name;

        public ConsoleLog(string name)
        {
            this.name = name;
        }

        public void Error(string message)
        {
            Console.Error.WriteLine(name + " Error: " + message);
        }
    }
}

namespace SuperWebSocket.Protocol
{
    // Only a using directive refers to this namespace; this empty type makes it exist.
    public interface IWebSocketFragment
    {
    }
}

namespace SuperWebSocket
{
    public class WebSocketServer
    {
        private readonly ConcurrentDictionary<string, WebSocketSession> sessions = new ConcurrentDictionary<string, WebSocketSession>();
        private WebSocketListener listener;

        public event SessionHandler<WebSocketSession> NewSessionConnected;
        public event SessionHandler<WebSocketSession, string> NewMessageReceived;
        public event SessionHandler<WebSocketSession, byte[]> NewDataReceived;

        public ConsoleLog Logger { get; private set; }

        /// <summary>
        /// The root config, socket server factory, receive filter factory, connection filters and
        /// command loaders are ignored here, and so is MaxConnectionNumber. SuperSocket's Setup
        /// uses the factories, filters and loaders it is given and refuses sessions past
        /// MaxConnectionNumber.
        /// </summary>
        public bool Setup(IRootConfig rootConfig, ServerConfig config, object socketServerFactory, object receiveFilterFactory,
            ConsoleLogFactory logFactory, object connectionFilters, object commandLoaders)
        {
            Logger = logFactory.GetLog(config.Name);
            try
            {
                // In this stub only "Any" gives the wildcard address, and any other text must
                // parse as an IP address or Setup logs and returns false. SuperSocket also accepts
                // "IPv6Any".
                IPAddress address = config.Ip == "Any" ? IPAddress.Any : IPAddress.Parse(config.Ip);
                var options = new WebSocketListenerOptions();
                options.Standards.RegisterRfc6455(f => { });
                // SuperWebSocket does not drop idle clients; the listener's default ping mode closes a client that is slow to answer.
                options.PingMode = PingMode.Manual;
                options.Transports.ConfigureTcp(tcp =>
                {
                    if (config.ReceiveBufferSize > 0) tcp.ReceiveBufferSize = config.ReceiveBufferSize;
                    if (config.SendBufferSize > 0) tcp.SendBufferSize = config.SendBufferSize;
                });
                listener = new WebSocketListener(new IPEndPoint(address, config.Port), options);
                return true;
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
                return false;
            }
        }

        public bool Start()
        {
            try
            {
                listener.StartAsync().Wait();
                Task.Run(AcceptLoop);
                return true;
            }
            catch (Exception ex)
            {
                Logger.Error(ex.GetBaseException().Message);
                return false;
            }
        }

        public void Stop()
        {
            if (listener == null || !listener.IsStarted)
            {
                return;
            }
            listener.StopAsync().Wait();
            foreach (WebSocketSession session in sessions.Values)
            {
                session.Close();
            }
            sessions.Clear();
        }

        public IEnumerable<WebSocketSession> GetAllSessions()
        {
            return sessions.Values;
        }

        private async Task AcceptLoop()
        {
            while (listener.IsStarted)
            {
                WebSocket socket;
                try
                {
                    socket = await listener.AcceptWebSocketAsync(CancellationToken.None).ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    if (listener.IsStarted)
                    {
                        Logger.Error(ex.Message);
                    }
                    continue;
                }
                if (socket == null)
                {
                    continue;
                }
                var session = new WebSocketSession(this, socket);
                sessions[session.SessionID] = session;
                var receive = Task.Run(() => Receive(session));
            }
        }

        private async Task Receive(WebSocketSession session)
        {
            try
            {
                Raise(() => NewSessionConnected?.Invoke(session));
                while (session.Connected)
                {
                    WebSocketMessageReadStream message = await session.Socket.ReadMessageAsync(CancellationToken.None).ConfigureAwait(false);
                    if (message == null)
                    {
                        break;
                    }
                    var buffer = new MemoryStream();
                    using (message)
                    {
                        await message.CopyToAsync(buffer).ConfigureAwait(false);
                    }
                    if (message.MessageType == WebSocketMessageType.Text)
                    {
                        string text = Encoding.UTF8.GetString(buffer.ToArray());
                        Raise(() => NewMessageReceived?.Invoke(session, text));
                    }
                    else
                    {
                        Raise(() => NewDataReceived?.Invoke(session, buffer.ToArray()));
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
            finally
            {
                sessions.TryRemove(session.SessionID, out _);
                session.Socket.Dispose();
            }
        }

        private void Raise(Action handler)
        {
            try
            {
                handler();
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
        }
    }

    public class WebSocketSession
    {
        private readonly WebSocketServer server;
        private readonly object sendLock = new object();

        internal WebSocketSession(WebSocketServer server, WebSocket socket)
        {
            this.server = server;
            Socket = socket;
            SessionID = Guid.NewGuid().ToString();
            WebSocketHttpRequest request = socket.HttpRequest;
            Path = request.RequestUri.IsAbsoluteUri ? request.RequestUri.PathAndQuery : request.RequestUri.OriginalString;
            Host = request.Headers[RequestHeader.Host];
            Origin = request.Headers[RequestHeader.Origin];
            Connection = request.Headers[RequestHeader.Connection];
            UriScheme = request.IsSecure ? "wss" : "ws";
        }

        internal WebSocket Socket { get; }

        public string Path { get; }
        public string Host { get; }
        public string UriScheme { get; }
        public string CurrentToken { get; internal set; }
        public string SessionID { get; }
        public string Connection { get; }
        public string Origin { get; }
        public EndPoint LocalEndPoint => Socket.LocalEndpoint;
        public EndPoint RemoteEndPoint => Socket.RemoteEndpoint;
        public bool Connected => Socket.IsConnected;

        public void Send(string message)
        {
            try
            {
                lock (sendLock)
                {
                    Socket.WriteStringAsync(message, CancellationToken.None).Wait();
                }
            }
            catch (Exception ex)
            {
                server.Logger.Error(ex.GetBaseException().Message);
            }
        }

        internal void Close()
        {
            try
            {
                Socket.CloseAsync().Wait();
                Socket.Dispose();
            }
            catch (Exception ex)
            {
                server.Logger.Error(ex.GetBaseException().Message);
            }
        }
    }
}
