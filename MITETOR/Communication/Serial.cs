namespace MITETOR.Communication
{
    using System;
    using System.IO.Ports;
    using System.Threading;

    /// <summary>
    /// Console link over a serial port. Start takes an object array of exactly this order: port
    /// name, baud rate, Parity, data bits, WrapStopBits.
    /// </summary>
    public class Serial : Common
    {
        public override event RecvedBytes OnRecvedBytes;
        public override event SendedBytes OnSendedBytes;
        public override event Connected OnConnected;
        public override event DisConnected OnDisConnected;

        private SerialPort mPort;
        private Thread mThdDataBring;
        private int mLinkUp;

        /// <summary>
        /// Wraps StopBits so it reads as the number the status text shows ("1", "1.5", "2").
        /// </summary>
        public class WrapStopBits
        {
            public StopBits StopBits { get; private set; }

            public WrapStopBits(StopBits pStopBits)
            {
                this.StopBits = pStopBits;
            }

            public override string ToString()
            {
                switch (this.StopBits)
                {
                    case StopBits.OnePointFive:
                        return "1.5";
                    case StopBits.Two:
                        return "2";
                    default:
                        return "1";
                }
            }
        }

        /// <summary>
        /// Opens the port; a failure to open throws. OnConnected is raised once the port is open.
        /// </summary>
        public override void Start(object parms)
        {
            base.Start(parms);

            object[] lParms = (object[])parms;
            this.mPort = new SerialPort(
                (string)lParms[0],
                (int)lParms[1],
                (Parity)lParms[2],
                (int)lParms[3],
                ((WrapStopBits)lParms[4]).StopBits);
            this.mPort.WriteBufferSize = this.TxBufferSize;
            this.mPort.ReadBufferSize = this.RxBufferSize;
            this.mPort.Open();

            this.mLinkUp = 1;
            this.IsConnected = true;

            // Mono never raises DataReceived, so a thread of its own polls the port.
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
            try
            {
                while (this.mPort.IsOpen)
                {
                    int lCount = this.mPort.BytesToRead;
                    if (lCount > 0)
                    {
                        byte[] lBytes = new byte[lCount];
                        lCount = this.mPort.Read(lBytes, 0, lCount);
                        if (lCount < lBytes.Length)
                        {
                            Array.Resize(ref lBytes, lCount);
                        }
                        if (this.OnRecvedBytes != null)
                        {
                            this.OnRecvedBytes(this, lBytes);
                        }
                    }
                    else
                    {
                        Thread.Sleep(this.Sleep);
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

            this.mPort.Write(buffer, 0, buffer.Length);
            if (this.OnSendedBytes != null)
            {
                this.OnSendedBytes(this, buffer);
            }
        }

        /// <summary>
        /// Closes the port without waiting for the reading thread, which ends by itself.
        /// </summary>
        public override void Stop()
        {
            base.Stop();
            this.EndLink();
        }

        /// <summary>
        /// Closes the port and raises OnDisConnected, only for the first caller of a link.
        /// </summary>
        private void EndLink()
        {
            if (Interlocked.Exchange(ref this.mLinkUp, 0) == 0)
            {
                return;
            }

            this.IsConnected = false;
            try
            {
                this.mPort.Close();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }

            if (this.OnDisConnected != null)
            {
                // Handler exceptions are swallowed because this may run on the reading thread.
                try
                {
                    this.OnDisConnected(this);
                }
                catch { }
            }
        }
    }
}
