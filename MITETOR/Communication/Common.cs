namespace MITETOR.Communication
{
    using System;

    /// <summary>
    /// Event signatures raised by communication classes; sender is the raising instance.
    /// </summary>
    public delegate void RecvedBytes(Object sender, byte[] pData);
    public delegate void SendedBytes(Object sender, byte[] pData);
    public delegate void Connected(Object sender);
    public delegate void DisConnected(Object sender);
    public delegate void Error(Object sender, String message);

    /// <summary>
    /// Base of every link (serial, TCP, UDP). Start keeps its parameter array in Parameters;
    /// subclasses call base.Start, base.Send and base.Stop first.
    /// </summary>
    public abstract class Common
    {
        public abstract event RecvedBytes OnRecvedBytes;
        public abstract event SendedBytes OnSendedBytes;
        public abstract event Connected OnConnected;
        public abstract event DisConnected OnDisConnected;

        public string Type { get; set; }
        public string LogFilename { get; set; }
        public int TxBufferSize { get; set; }
        public int RxBufferSize { get; set; }
        public int Sleep { get; set; }
        public object Parameters { get; private set; }

        /// <summary>
        /// True from a successful Start until Stop or the link ends.
        /// </summary>
        public bool IsConnected { get; protected set; }

        protected Common()
        {
            this.Type = string.Empty;
            this.LogFilename = string.Empty;
        }

        public virtual void Start(object pParameters)
        {
            this.Parameters = pParameters;
        }

        /// <summary>
        /// Nothing is common to every link's send; subclasses do the sending.
        /// </summary>
        public virtual void Send(byte[] pData)
        {
        }

        public virtual void Stop()
        {
            this.IsConnected = false;
        }
    }
}
