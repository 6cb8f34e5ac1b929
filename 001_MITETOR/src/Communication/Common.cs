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
}
