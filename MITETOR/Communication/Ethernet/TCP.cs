namespace MITETOR.Communication.Ethernet
{
    using System;
    using System.Net.Sockets;
    using System.Threading;

    /// <summary>
    /// Console link over TCP. Start takes an object array of exactly this order: address, port,
    /// "Client", transmit buffer size, receive buffer size, sleep. Only "Client" is used.
    /// </summary>
    public class TCP : Common
    {
        public override event RecvedBytes OnRecvedBytes;
        public override event SendedBytes OnSendedBytes;
        public override event Connected OnConnected;
        public override event DisConnected OnDisConnected;

        private TcpClient mClient;
        private NetworkStream mStream;
        private Thread mThdDataBring;
        private int mLinkUp;

        /// <summary>
        /// Connects to the address and port; a failed connect throws.
        /// </summary>
        public override void Start(object parms)
        {
            base.Start(parms);

            object[] lParms = (object[])parms;
            this.TxBufferSize = (int)lParms[3];
            this.RxBufferSize = (int)lParms[4];
            this.Sleep = (int)lParms[5];

            this.mClient = new TcpClient();
            this.mClient.SendBufferSize = this.TxBufferSize;
            this.mClient.ReceiveBufferSize = this.RxBufferSize;
            this.mClient.Connect((string)lParms[0], (int)lParms[1]);
            this.mStream = this.mClient.GetStream();

            this.mLinkUp = 1;
            this.IsConnected = true;

            this.mThdDataBring = new Thread(new ThreadStart(this.DataRecving));
            this.mThdDataBring.IsBackground = true;
            this.mThdDataBring.Start();

            if (this.OnConnected != null)
            {
                this.OnConnected(this);
            }
        }

        private void DataRecving()
        {
            byte[] lBuffer = new byte[this.RxBufferSize];
            try
            {
                // A read of 0 bytes means the peer closed the connection.
                int lCount;
                while ((lCount = this.mStream.Read(lBuffer, 0, lBuffer.Length)) > 0)
                {
                    byte[] lBytes = new byte[lCount];
                    Array.Copy(lBuffer, lBytes, lCount);
                    if (this.OnRecvedBytes != null)
                    {
                        this.OnRecvedBytes(this, lBytes);
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
            this.EndLink();
        }

        public override void Send(byte[] buffer)
        {
            base.Send(buffer);

            this.mStream.Write(buffer, 0, buffer.Length);
            if (this.OnSendedBytes != null)
            {
                this.OnSendedBytes(this, buffer);
            }
        }

        /// <summary>
        /// Closes the connection without waiting for the receive thread: the form's OnDisConnected
        /// handler may be waiting on the UI thread that calls Stop.
        /// </summary>
        public override void Stop()
        {
            base.Stop();
            this.EndLink();
        }

        /// <summary>
        /// Closes the connection and raises OnDisConnected, only for the first caller of a link.
        /// </summary>
        private void EndLink()
        {
            if (Interlocked.Exchange(ref this.mLinkUp, 0) == 0)
            {
                return;
            }

            this.IsConnected = false;
            this.mClient.Close();

            if (this.OnDisConnected != null)
            {
                // Handler exceptions are swallowed because this may run on the receive thread.
                try
                {
                    this.OnDisConnected(this);
                }
                catch { }
            }
        }
    }
}
