/*
 * Sends and receives UDP datagrams through one UdpClient bound to any local address and a
 * system-chosen port. Each Start closes any earlier socket, creates a new one, starts a background
 * thread that blocks on Receive and raises OnRecvedBytes per datagram, then raises OnConnected.
 * The parameterised Start also stores the destination that Send(byte[]) uses, while the other Send
 * names its destination per call. Stop aborts the thread and closes the socket, and the receive
 * loop raises OnDisConnected when its socket fails or closes.
 */
namespace MITETOR.Communication.Ethernet
{
    using System;
    using System.Net;
    using System.Net.Sockets;
    using System.Threading;
    public class UDP : Common
    {
        public override event RecvedBytes OnRecvedBytes;
        public override event SendedBytes OnSendedBytes;
        public override event Connected OnConnected;
        public override event DisConnected OnDisConnected;
        private byte[] mRecvedBuffer = new byte[0];
        private string mIP = string.Empty;
        /// <summary>
        /// Starts as any address and port 0 for binding; each Receive then overwrites it with the
        /// sender of the latest datagram.
        /// </summary>
        public IPEndPoint clientPoint;
        private int mPort;
        private UdpClient mSocket;
        private Thread mThdDataBring;

        public string RemoteIP { get; set; }
        public int RemotePort { get; set; }

        /// <summary>
        /// Sets no destination, so Send(byte[]) keeps whatever mIP and mPort already hold and the
        /// endpoint overload is the one with an explicit target.
        /// </summary>
        public void Start()
        {
            try
            {
                // A socket from an earlier Start is closed, which ends the receive thread reading it.
                if (this.mSocket != null)
                {
                    this.mSocket.Close();
                }
                this.clientPoint = new IPEndPoint(IPAddress.Any, 0);
                // Port 0 lets the system pick a free local port.
                this.mSocket = new UdpClient(this.clientPoint);
                // The queries go to each subnet's broadcast address.
                this.mSocket.EnableBroadcast = true;

                // Each Start gets its own receive thread, which reads the socket just created.
                UdpClient lSocket = this.mSocket;
                this.mThdDataBring = new Thread(() => this.DataRecving(lSocket));
                this.mThdDataBring.Start();

                // Raised once the thread is running, although UDP itself makes no connection.
                if (this.OnConnected != null)
                {
                    this.OnConnected(this);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        public override void Start(object parms)
        {
            base.Start(parms);

            try
            {
                // parms must be an object array holding IP string, port, transmit buffer size,
                // receive buffer size and sleep, in that order, e.g. { ip, 60011, 1024, 1024, 10
                // }; a short array or wrong element type throws and is rethrown to the caller.
                this.mIP = (string)((object[])parms)[0];
                this.mPort = (int)((object[])parms)[1];
                this.TxBufferSize = (int)((object[])parms)[2];
                this.RxBufferSize = (int)((object[])parms)[3];
                this.Sleep = (int)((object[])parms)[4];

                if (this.mSocket != null)
                {
                    this.mSocket.Close();
                }
                this.clientPoint = new IPEndPoint(IPAddress.Any, 0);
                // Broadcast is not enabled on this path.
                this.mSocket = new UdpClient(this.clientPoint);

                UdpClient lSocket = this.mSocket;
                this.mThdDataBring = new Thread(() => this.DataRecving(lSocket));
                this.mThdDataBring.Start();

                if (this.OnConnected != null)
                {
                    this.OnConnected(this);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Runs on the receive thread; each pass blocks until a datagram arrives, and only the
        /// catch ends the loop.
        /// </summary>
        private void DataRecving(UdpClient pSocket)
        {
            while (true)
            {
                try
                {
                    byte[] bytes = pSocket.Receive(ref this.clientPoint);
                    // Datagrams arriving while no handler is attached are dropped.
                    if (this.OnRecvedBytes != null)
                    {
                        Console.WriteLine(this.clientPoint.Address.ToString());
                        this.OnRecvedBytes(this, bytes);    
                    }
                }
                catch (Exception e)
                {
                    // Any receive failure, including the one caused by Stop or a later Start
                    // closing the socket, ends the loop: this thread's socket is closed, the thread
                    // reference cleared unless a later Start has replaced it, and OnDisConnected
                    // raised once.
                    Console.WriteLine(e.ToString());
                    pSocket.Close();
                    if (this.mThdDataBring == Thread.CurrentThread)
                    {
                        this.mThdDataBring = null;
                    }

                    if (this.OnDisConnected != null)
                    {
                        // A handler's exception is swallowed so it cannot escape the receive
                        // thread.
                        try
                        {
                            this.OnDisConnected(this);
                        }
                        catch { }
                    }
                    break;
                }
            }
        }
        /// <summary>
        /// Sends to the destination set by the parameterised Start; OnSendedBytes fires only after
        /// the send returns, and calling before any Start throws because mSocket is null.
        /// </summary>
        public override void Send (byte[] buffer)
        {
            base.Send(buffer);

            try
            {
                this.mSocket.Send(buffer, buffer.Length, mIP, this.mPort);
                if (this.OnSendedBytes != null)
                {
                    this.OnSendedBytes(this, buffer);
                }
            }
            catch (Exception e)
            {
                throw e;               
            }
        }

        /// <summary>
        /// Only the first bytes bytes are sent, but OnSendedBytes still receives the whole buffer.
        /// </summary>
        public void Send(byte[] buffer, int bytes, IPEndPoint endpoint)
        {
            base.Send(buffer);

            try
            {
                this.mSocket.Send(buffer, bytes, endpoint);
                if (this.OnSendedBytes != null)
                {
                    this.OnSendedBytes(this, buffer);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Unlike Start and Send, failures here go to the console instead of to the caller.
        /// </summary>
        public override void Stop()
        {
            base.Stop();

            try
            {
                if (this.mThdDataBring != null)
                {
                    this.mThdDataBring.Abort();
                }
                if (this.mSocket != null)
                {
                    this.mSocket.Close();
                }
                this.mThdDataBring = null;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }
    }
}
