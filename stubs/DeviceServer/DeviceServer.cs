// STAND-IN, not the real product: a plain stand-in for a serial-to-Ethernet device server, so that
// Device Server Manager can be run and tested without the hardware. It answers the discovery query
// on UDP 7777 and serves the command console on TCP 7000 and, when a path is given, on a serial
// line (one end of a socat pty pair). The settings live in memory: "set ..." changes what the next
// "s" reports, "sv" keeps them, "r" goes back to the kept ones. It runs until killed.
//
//   mono DeviceServer.exe [serial-line-path]
namespace DeviceServer
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading;

    /// <summary>
    /// One serial port of the device and how its network side is set.
    /// </summary>
    public class Port
    {
        public int NetPort;
        public string Type = "rs232";
        public int Baud = 115200;
        public int Data = 8;
        public string Stop = "1";
        public string Parity = "none";
        public string Flow = "none";
        public string Target = "normal";
        public int Forward;   // 0: none, else the COM port number that receives this port's data

        public Port Copy()
        {
            return (Port)this.MemberwiseClone();
        }
    }

    /// <summary>
    /// The device's settings and its console commands.
    /// </summary>
    public class Device
    {
        public const int PORT_COUNT = 4;

        private class Settings
        {
            public bool Dhcp;
            public string Mode = "tcp";
            public IPAddress[] Addresses = new IPAddress[4];   // ip, mask, gw, dns
            public Port[] Ports = new Port[PORT_COUNT];

            public Settings Copy()
            {
                Settings lCopy = (Settings)this.MemberwiseClone();
                lCopy.Addresses = (IPAddress[])this.Addresses.Clone();
                for (int i = 0; i < PORT_COUNT; i++)
                {
                    lCopy.Ports[i] = this.Ports[i].Copy();
                }
                return lCopy;
            }
        }

        private static readonly string[] ADDRESS_NAMES = { "ip", "mask", "gw", "dns" };
        private const string MAC = "00.08.DC.1A.2B.3C";

        private readonly object mLock = new object();
        private Settings mNow = new Settings();
        private Settings mSaved;

        public Device()
        {
            this.mNow.Addresses = new IPAddress[]
            {
                IPAddress.Parse("192.168.1.100"), IPAddress.Parse("255.255.255.0"),
                IPAddress.Parse("192.168.1.1"), IPAddress.Parse("8.8.8.8")
            };
            for (int i = 0; i < PORT_COUNT; i++)
            {
                this.mNow.Ports[i] = new Port { NetPort = 7001 + i };
            }
            this.mSaved = this.mNow.Copy();
        }

        /// <summary>
        /// Runs one command line and gives the reply, as the lines to send one after another. The
        /// last line is always the prompt ">".
        /// </summary>
        public List<string> Execute(string pLine)
        {
            List<string> lReply = new List<string>();
            string[] lWords = pLine.Trim().ToLower().Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            lock (this.mLock)
            {
                if (lWords.Length == 0)
                {
                }
                else if (lWords.Length == 1 && lWords[0] == "s")
                {
                    this.Status(lReply);
                }
                else if (lWords.Length == 1 && lWords[0] == "sv")
                {
                    this.mSaved = this.mNow.Copy();
                    lReply.Add("Saved");
                }
                else if (lWords.Length == 1 && lWords[0] == "r")
                {
                    this.mNow = this.mSaved.Copy();
                    lReply.Add("Rebooting...");
                }
                else if (lWords[0] == "set" && this.Set(lWords))
                {
                    lReply.Add("OK");
                }
                else
                {
                    lReply.Add("ERROR: " + pLine.Trim());
                }
            }
            lReply.Add(">");
            return lReply;
        }

        private static string Padded(IPAddress pAddress)
        {
            byte[] lBytes = pAddress.GetAddressBytes();
            return string.Format("{0:000}.{1:000}.{2:000}.{3:000}", lBytes[0], lBytes[1], lBytes[2], lBytes[3]);
        }

        private void Status(List<string> pReply)
        {
            pReply.Add("run mode\t: normal");
            pReply.Add("DHCP \t: " + (this.mNow.Dhcp ? "Enabled" : "Disabled"));
            pReply.Add("MODE \t: " + (this.mNow.Mode == "udp" ? "UDP/IP" : "TCP/IP"));
            pReply.Add("MAC \t: " + MAC);
            pReply.Add("IP \t: " + Padded(this.mNow.Addresses[0]));
            pReply.Add("MASK \t: " + Padded(this.mNow.Addresses[1]));
            pReply.Add("GW \t: " + Padded(this.mNow.Addresses[2]));
            pReply.Add("DNS \t: " + Padded(this.mNow.Addresses[3]));
            pReply.Add("");
            pReply.Add("COM\tN_PORT\tTYPE\tBAUD\tDATA\tSTOP\tPARITY\tFLOW\tTARGET");
            for (int i = 0; i < PORT_COUNT; i++)
            {
                Port lPort = this.mNow.Ports[i];
                pReply.Add(string.Join("\t", "COM" + (i + 1), lPort.NetPort, lPort.Type.ToUpper(), lPort.Baud, lPort.Data, lPort.Stop, lPort.Parity, lPort.Flow, lPort.Target));
            }
            pReply.Add("");
            pReply.Add("RX_COM\tCOM1\tCOM2\tCOM3\tCOM4");
            for (int i = 0; i < PORT_COUNT; i++)
            {
                StringBuilder lLine = new StringBuilder("COM" + (i + 1));
                for (int no = 1; no <= PORT_COUNT; no++)
                {
                    lLine.Append(this.mNow.Ports[i].Forward == no ? "\tON" : "\tOFF");
                }
                pReply.Add(lLine.ToString());
            }
            pReply.Add("");
            pReply.Add("Connection List");
            pReply.Add("PORT\tSTATE\tPEER");
            for (int i = 0; i < PORT_COUNT; i++)
            {
                pReply.Add(string.Format("{0}\tLISTEN\t0.0.0.0:{1}", i + 1, this.mNow.Ports[i].NetPort));
            }
            pReply.Add("MODEL\tNPDS-04");
            pReply.Add("");
        }

        private static bool OneOf(string pValue, params string[] pAllowed)
        {
            return Array.IndexOf(pAllowed, pValue) >= 0;
        }

        private bool Set(string[] pWords)
        {
            IPAddress lAddress;
            int lNumber;
            if (pWords.Length == 3 && pWords[1] == "mode" && OneOf(pWords[2], "tcp", "udp"))
            {
                this.mNow.Mode = pWords[2];
            }
            else if (pWords.Length == 3 && pWords[1] == "dhcp" && OneOf(pWords[2], "y", "n"))
            {
                this.mNow.Dhcp = pWords[2] == "y";
            }
            else if (pWords.Length == 3 && OneOf(pWords[1], ADDRESS_NAMES)
                && pWords[2].Split('.').Length == 4 && IPAddress.TryParse(pWords[2], out lAddress))
            {
                this.mNow.Addresses[Array.IndexOf(ADDRESS_NAMES, pWords[1])] = lAddress;
            }
            else if (pWords.Length == 4 && pWords[1] == "forward" && int.TryParse(pWords[2], out lNumber) && lNumber >= 1 && lNumber <= PORT_COUNT)
            {
                int lTarget;
                if (pWords[3] == "none")
                {
                    this.mNow.Ports[lNumber - 1].Forward = 0;
                }
                else if (pWords[3].StartsWith("com") && int.TryParse(pWords[3].Substring(3), out lTarget) && lTarget >= 1 && lTarget <= PORT_COUNT)
                {
                    this.mNow.Ports[lNumber - 1].Forward = lTarget;
                }
                else
                {
                    return false;
                }
            }
            else if (pWords.Length == 5 && pWords[1] == "com" && int.TryParse(pWords[2], out lNumber) && lNumber >= 1 && lNumber <= PORT_COUNT)
            {
                return SetPort(this.mNow.Ports[lNumber - 1], pWords[3], pWords[4]);
            }
            else
            {
                return false;
            }
            return true;
        }

        private static bool SetPort(Port pPort, string pField, string pValue)
        {
            int lNumber;
            bool lIsNumber = int.TryParse(pValue, out lNumber);
            switch (pField)
            {
                case "netport":
                    if (!lIsNumber || lNumber < 1 || lNumber > 65535) return false;
                    pPort.NetPort = lNumber;
                    return true;
                case "interface":
                    if (!OneOf(pValue, "rs232", "rs422", "rs485")) return false;
                    pPort.Type = pValue;
                    return true;
                case "baud":
                    if (!OneOf(pValue, "2400", "4800", "9600", "19200", "38400", "57600", "115200")) return false;
                    pPort.Baud = lNumber;
                    return true;
                case "data":
                    if (!OneOf(pValue, "7", "8")) return false;
                    pPort.Data = lNumber;
                    return true;
                case "stop":
                    if (!OneOf(pValue, "1", "1.5", "2")) return false;
                    pPort.Stop = pValue;
                    return true;
                case "parity":
                    if (!OneOf(pValue, "none", "even", "odd")) return false;
                    pPort.Parity = pValue;
                    return true;
                case "flow":
                    if (!OneOf(pValue, "none", "xon/xoff")) return false;
                    pPort.Flow = pValue;
                    return true;
                case "target":
                    if (!OneOf(pValue, "normal", "plc_mq")) return false;
                    pPort.Target = pValue;
                    return true;
            }
            return false;
        }
    }

    /// <summary>
    /// The device's network and serial sides: discovery, the TCP console and the serial console.
    /// </summary>
    public class Server
    {
        public const int DISCOVERY_PORT = 7777;
        public const int CONSOLE_PORT = 7000;
        public const string IDENTITY = "WELVOBEX Device Server Rev 1_2";

        /// <summary>
        /// Pause between the lines of a reply, as on a real serial line, so a reply arrives in
        /// several pieces.
        /// </summary>
        public const int LINE_GAP_MS = 5;

        public Device Device = new Device();

        public static void Main(string[] args)
        {
            Server lServer = new Server();
            lServer.Start();
            if (args.Length > 0)
            {
                lServer.ServeSerial(args[0]);
            }
            Console.WriteLine("Device server stand-in: discovery on UDP {0}, console on TCP {1}{2}",
                DISCOVERY_PORT, CONSOLE_PORT, args.Length > 0 ? " and on " + args[0] : "");
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Starts answering discovery and accepting console connections, each on its own thread.
        /// </summary>
        public void Start()
        {
            UdpClient lDiscovery = new UdpClient(new IPEndPoint(IPAddress.Any, DISCOVERY_PORT));
            TcpListener lListener = new TcpListener(IPAddress.Any, CONSOLE_PORT);
            lListener.Start();
            Run(delegate { this.Discovery(lDiscovery); });
            Run(delegate
            {
                while (true)
                {
                    TcpClient lClient = lListener.AcceptTcpClient();
                    Run(delegate { this.ServeConsole(lClient.GetStream()); });
                }
            });
        }

        /// <summary>
        /// Serves the console on a serial line, opened as a plain file (one end of a pty pair).
        /// </summary>
        public void ServeSerial(string pPath)
        {
            FileStream lLine = new FileStream(pPath, FileMode.Open, FileAccess.ReadWrite);
            Run(delegate { this.ServeConsole(lLine); });
        }

        private static void Run(ThreadStart pWork)
        {
            Thread lThread = new Thread(pWork);
            lThread.IsBackground = true;
            lThread.Start();
        }

        private void Discovery(UdpClient pSocket)
        {
            byte[] lAnswer = Encoding.ASCII.GetBytes("\x02" + IDENTITY + "\x03");
            while (true)
            {
                IPEndPoint lFrom = new IPEndPoint(IPAddress.Any, 0);
                byte[] lQuery = pSocket.Receive(ref lFrom);
                if (Encoding.ASCII.GetString(lQuery).Trim() == "WhoAreYou")
                {
                    pSocket.Send(lAnswer, lAnswer.Length, lFrom);
                }
            }
        }

        /// <summary>
        /// Reads command lines (ending in CRLF) until the other side goes away; each reply goes out
        /// line by line.
        /// </summary>
        private void ServeConsole(Stream pStream)
        {
            StringBuilder lLine = new StringBuilder();
            byte[] lBuffer = new byte[1024];
            try
            {
                int lCount;
                while ((lCount = pStream.Read(lBuffer, 0, lBuffer.Length)) > 0)
                {
                    foreach (char lChar in Encoding.ASCII.GetString(lBuffer, 0, lCount))
                    {
                        if (lChar != '\n')
                        {
                            lLine.Append(lChar);
                            continue;
                        }
                        List<string> lReply = this.Device.Execute(lLine.ToString().TrimEnd('\r'));
                        lLine.Length = 0;
                        for (int i = 0; i < lReply.Count; i++)
                        {
                            string lText = i < lReply.Count - 1 ? lReply[i] + "\r\n" : lReply[i];
                            byte[] lBytes = Encoding.ASCII.GetBytes(lText);
                            pStream.Write(lBytes, 0, lBytes.Length);
                            pStream.Flush();
                            Thread.Sleep(LINE_GAP_MS);
                        }
                    }
                }
            }
            catch (IOException)
            {
            }
            pStream.Close();
        }
    }
}
