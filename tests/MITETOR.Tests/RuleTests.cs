/*
 * Tests the main form and its support classes against fixed inputs. Status replies are fed
 * straight into the form's private receive handler, and the apply queue runs against a
 * RecordingLink put in place of the form's link, so neither needs a device. The TCP link, UDP
 * discovery, serial open, the file loggers and the console logger are each exercised on their own.
 * Form tests build an App from the harness, which brings a fresh window and device state. Loggers
 * are global, so each logger test uses a new temp folder and title and closes what it adds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using MITETOR.Communication;
using MITETOR.Communication.Ethernet;
using WELVOBEX;
using Xunit;

namespace MITETOR.Tests
{
	/// <summary>
	/// A console link that keeps what the form sends, so a test can answer it.
	/// </summary>
	public class RecordingLink : Common
	{
		/// <summary>
		/// These overrides are never raised; replies reach the form only through Reply, which calls
		/// its handler directly.
		/// </summary>
		public override event RecvedBytes OnRecvedBytes;
		public override event SendedBytes OnSendedBytes;
		public override event Connected OnConnected;
		public override event DisConnected OnDisConnected;

		public readonly List<string> Sent = new List<string>();

		public RecordingLink()
		{
			// No Start call is ever made on this link, so it is marked connected from the outset
			// and used as an already open console.
			this.IsConnected = true;
		}

		public override void Send(byte[] pData)
		{
			// Each Send becomes one entry, so tests can count commands. Encoding.Default matches
			// the encoding Reply uses, so text round-trips as the form wrote it.
			this.Sent.Add(Encoding.Default.GetString(pData));
		}
	}

	/// <summary>
	/// The rules the features rest on: the status reply, the apply queue, the links and the logs.
	/// </summary>
	public class RuleTests
	{
		/// <summary>
		/// Tests append tab-separated rows after this header. In the first test, the row's fourth
		/// field, 9600, is shown in grid column 3.
		/// </summary>
		private const string PORTS = "COM\tN_PORT\tTYPE\tBAUD\tDATA\tSTOP\tPARITY\tFLOW\tTARGET\r\n";

		/// <summary>
		/// Calls the form's private receive handler with a null sender, as if the link had
		/// delivered these bytes. Fragments are therefore handled at once, with no socket.
		/// </summary>
		private static void Reply(App pApp, string pFragment)
		{
			pApp.Call("_CommunicationConsole_OnRecvedBytes", null, Encoding.Default.GetBytes(pFragment));
		}

		[Fact]
		public void StatusFragments_AreShownOnlyOnceThePromptCloses()
		{
			using (App lApp = new App())
			{
				TextBox lIP = lApp.Get<TextBox>("txtIPAddress");
				// Until a fragment brings the '>' prompt, the fragments are only gathered; neither
				// the IP box nor the grid changes.
				Reply(lApp, "run mode\t: normal\r\n");
				Reply(lApp, "IP \t: 010.000.000.001\r\n\r\n" + PORTS);
				Reply(lApp, "COM1\t7001\tRS232\t9600\t8\t1\tnone\tnone\tnormal\r\n\r\n");
				Assert.Equal("", lIP.Text);
				Assert.Equal(0, lApp.Grid.Rows.Count);

				Reply(lApp, ">");
				Assert.Equal("10.0.0.1", lIP.Text);
				Assert.Equal("9600", lApp.Cell(0, 3));
				Assert.Equal("", lApp.Get<string>("_Status"));

				// A first fragment that holds the prompt as well waits for the next prompt.
				Reply(lApp, "run mode\t: normal\r\nIP \t: 010.000.000.002\r\n>");
				Assert.Equal("10.0.0.1", lIP.Text);
				Reply(lApp, ">");
				Assert.Equal("10.0.0.2", lIP.Text);
			}
		}

		[Fact]
		public void DisplayStatus_TargetForwardModelAndAddresses()
		{
			using (App lApp = new App())
			{
				// The whole reply is passed in one call. Its sections are split by blank lines and
				// end with the prompt.
				lApp.Call("DisplayStatus", "GW \t: 192.168.000.010\r\nDNS \t: 008.008.004.004\r\n\r\n" + PORTS
					+ "COM1\t7001\tRS232\t9600\t8\t1\tnone\tnone\tplc_mq\r\nCOM2\t7002\tRS485\t9600\t7\t2\todd\tnone\tnormal\r\n\r\n"
					+ "RX_COM\tCOM1\tCOM2\r\nCOM1\tOFF\tOFF\r\nCOM2\tON\tON\r\n\r\n"
					+ "Connection List\r\nPORT\tSTATE\tPEER\r\n2\tCONNECTED\t10.0.0.7:4001\r\nMODEL\tNPDS-04\r\n\r\n>");

				Assert.Equal("192.168.0.10", lApp.Get<TextBox>("txtGateway").Text);
				Assert.Equal("8.8.4.4", lApp.Get<TextBox>("txtDNSServer").Text);
				// The target field is shown in upper case. Column 9 stays editable because the
				// port lines carry a target.
				Assert.Equal(new[] { "PLC_MQ", "NORMAL" }, new[] { lApp.Cell(0, 9), lApp.Cell(1, 9) });
				Assert.False(lApp.Grid.Columns[9].ReadOnly);
				// COM2's forward row has ON under both COM1 and COM2, yet shows COM1, the first.
				// COM1's all-OFF row shows NONE.
				Assert.Equal(new[] { "NONE", "COM1" }, new[] { lApp.Cell(0, 8), lApp.Cell(1, 8) });
				Assert.False(lApp.Grid.Columns[8].ReadOnly);
				// The Connection List entry for port 2 lands on the second grid row. COM1, with no
				// entry, stays empty.
				Assert.Equal(new[] { "", "10.0.0.7:4001" }, new[] { lApp.Cell(0, 10), lApp.Cell(1, 10) });
			}
		}

		[Fact]
		public void DisplayStatus_PortLinesWithoutTargetAndNpds02_LockTheirColumns()
		{
			using (App lApp = new App())
			{
				// The port line has eight fields with no target, the list header reads Connect
				// List, and the model is NPDS-02.
				lApp.Call("DisplayStatus", PORTS + "COM1\t7001\tRS232\t9600\t8\t1\tnone\tnone\r\n\r\n"
					+ "Connect List\r\nPORT\tSTATE\tPEER\r\nMODEL\tNPDS-02\r\n\r\n>");

				// A missing target is shown as NORMAL, and both the target and forward columns are
				// locked.
				Assert.Equal("NORMAL", lApp.Cell(0, 9));
				Assert.True(lApp.Grid.Columns[9].ReadOnly);
				Assert.True(lApp.Grid.Columns[8].ReadOnly);
			}
		}

		[Fact]
		public void ApplyQueue_SendsOneCommandAReplyWithSaveLast_AndATypedCommandClearsIt()
		{
			using (App lApp = new App())
			{
				RecordingLink lLink = new RecordingLink();
				// Replacing the private link field sends everything the form writes to the
				// recorder.
				lApp.Set("_CommunicationConsole", lLink);
				lApp.Call("DisplayStatus", "DHCP \t: Disabled\r\nMODE \t: TCP/IP\r\nIP \t: 010.000.000.005\r\nMASK \t: 255.000.000.000\r\n"
					+ "GW \t: 010.000.000.001\r\nDNS \t: 010.000.000.002\r\n\r\n" + PORTS
					+ "COM1\t7001\tRS422\t9600\t7\t2\teven\txon/xoff\tnormal\r\n\r\nRX_COM\tCOM1\tCOM2\r\nCOM1\tOFF\tON\r\n\r\n>");

				lApp.Get<Button>("btnApply").PerformClick();
				// Apply sends only the first command, then waits for a reply.
				Assert.Equal(new[] { "set mode tcp\r\n" }, lLink.Sent);
				// A reply without the prompt does not move the queue on, and the wait cursor
				// stays.
				Reply(lApp, "OK\r\n");
				Assert.Single(lLink.Sent);
				Assert.Same(Cursors.WaitCursor, lApp.Form.Cursor);
				// Each "OK\r\n>" releases one more command. The cap of 20 ends the loop even if
				// the cursor never changes back.
				for (int i = 0; i < 20 && lApp.Form.Cursor == Cursors.WaitCursor; i++)
				{
					Reply(lApp, "OK\r\n>");
				}

				// DHCP Disabled becomes "set dhcp n", addresses lose their leading zeros, and
				// COM1's forward row (OFF, ON) becomes "set forward 1 com2". The network settings
				// come first, then the port settings, then forward and target, and "sv" is last.
				Assert.Equal(new[]
				{
					"set mode tcp", "set dhcp n", "set ip 10.0.0.5", "set mask 255.0.0.0", "set gw 10.0.0.1", "set dns 10.0.0.2",
					"set com 1 netport 7001", "set com 1 interface rs422", "set com 1 baud 9600", "set com 1 data 7",
					"set com 1 stop 2", "set com 1 parity even", "set com 1 flow xon/xoff", "set forward 1 com2",
					"set com 1 target normal", "sv"
				}, lLink.Sent.Select(s => s.Replace("\r\n", "")));
				// The cursor returns only after the reply to "sv".
				Assert.Same(Cursors.Default, lApp.Form.Cursor);

				lLink.Sent.Clear();
				lApp.Get<Button>("btnApply").PerformClick();
				// A command typed while the queue waits is sent, and the next reply does not
				// resume the queue: only two commands go out.
				lApp.Type("s");
				Reply(lApp, "OK\r\n>");
				Assert.Equal(new[] { "set mode tcp\r\n", "s\r\n" }, lLink.Sent);
			}
		}

		[Fact]
		public void TcpLink_PeerClosingEndsItOnce()
		{
			// Port 0 lets the system pick a free port, which is read back from LocalEndpoint.
			TcpListener lListener = new TcpListener(IPAddress.Loopback, 0);
			lListener.Start();
			TCP lLink = new TCP();
			int lDisconnects = 0;
			List<string> lReceived = new List<string>();
			lLink.OnDisConnected += s => lDisconnects++;
			lLink.OnRecvedBytes += (s, d) => lReceived.Add(Encoding.ASCII.GetString(d));

			// IsConnected is checked right after, so the connection is made within Start.
			lLink.Start(new object[] { "127.0.0.1", ((IPEndPoint)lListener.LocalEndpoint).Port, "Client", 512, 2048, 50 });
			Assert.True(lLink.IsConnected);
			// Disposing the accepted client closes the peer's end, which is what must end the
			// link.
			using (TcpClient lPeer = lListener.AcceptTcpClient())
			{
				lPeer.GetStream().Write(new byte[] { (byte)'>' }, 0, 1);
				Assert.True(App.Until(() => lReceived.Count == 1));
			}
			lListener.Stop();

			Assert.True(App.Until(() => lDisconnects == 1));
			Assert.False(lLink.IsConnected);
			// Stop after the peer has closed must not raise a second disconnect; the pump gives a
			// late event time to show.
			lLink.Stop();
			App.Pump(100);
			Assert.Equal(1, lDisconnects);
			Assert.Equal(">", lReceived[0]);
		}

		[Fact]
		public void Discovery_SendsToABroadcastAddressAndHearsTheReply()
		{
			Assert.NotNull(Stand.Server);
			UDP lDiscovery = new UDP();
			List<string> lReplies = new List<string>();
			lDiscovery.OnRecvedBytes += (s, d) => lReplies.Add(Encoding.ASCII.GetString(d));
			lDiscovery.Start();
			// Started again, it must hear on the new socket, which the query below goes out on.
			lDiscovery.Start();
			try
			{
				byte[] lQuery = Encoding.ASCII.GetBytes("WhoAreYou");
				// A 127.x.x.x broadcast keeps the query on this machine. The reply comes framed by
				// STX and ETX.
				lDiscovery.Send(lQuery, lQuery.Length, new IPEndPoint(IPAddress.Parse("127.255.255.255"), DeviceServer.Server.DISCOVERY_PORT));
				Assert.True(App.Until(() => lReplies.Count == 1));
				Assert.Equal("\x02" + DeviceServer.Server.IDENTITY + "\x03", lReplies[0]);
			}
			finally
			{
				// Stopping in finally frees the socket even when an assertion fails.
				lDiscovery.Stop();
			}
		}

		[Fact]
		public void SerialOpen_AnEmptyNameOrAFailureLeavesTheFormUnconnected()
		{
			using (App lApp = new App())
			using (Dialogs lDialogs = new Dialogs())
			{
				ComboBox lName = lApp.Get<ComboBox>("cboSerialPortName");
				// A name of only a space counts as empty and gives the port-name message. The path
				// to a file that does not exist then gives a failure message.
				lName.Text = " ";
				lApp.Get<Button>("btnConnect").PerformClick();
				lName.Text = Path.Combine(Path.GetTempPath(), "no-such-tty");
				lApp.Get<Button>("btnConnect").PerformClick();

				Assert.Equal(2, lDialogs.Texts.Count);
				Assert.Equal("포트 이름을(를) 입력 하세요.", lDialogs.Texts[0]);
				Assert.NotEmpty(lDialogs.Texts[1]);
				Assert.Null(lApp.Link);
				Assert.NotEqual("Connected", lApp.Status);
				Assert.Same(Cursors.Default, lApp.Form.Cursor);
			}
		}

		private static string NewFolder()
		{
			// The folder is not created here; the tests show that AddLogger creates it.
			return Path.Combine(Path.GetTempPath(), "mitetor-log-" + Guid.NewGuid().ToString("N"));
		}

		[Fact]
		public void Loggers_ARepeatedTitleThrows()
		{
			// The title is made unique because the logger registry lasts for the whole process.
			string lTitle = Guid.NewGuid().ToString("N");
			Loggers.AddLogger(NewFolder(), lTitle, 30, Loggers.eLogMode.DAY);
			Assert.Throws<ArgumentException>(() => Loggers.AddLogger(NewFolder(), lTitle, 30, Loggers.eLogMode.DAY));
			Loggers.GetLogger(lTitle).Close();
		}

		[Fact]
		public void Loggers_DayAndHourFileNames()
		{
			string lDay = NewFolder(), lHour = NewFolder();
			Loggers.AddLogger(lDay, "D" + Path.GetFileName(lDay), 30, Loggers.eLogMode.DAY);
			Loggers.AddLogger(lHour, "H" + Path.GetFileName(lHour), 30, Loggers.eLogMode.HOUR);
			Loggers.GetLogger("D" + Path.GetFileName(lDay)).Close();
			Loggers.GetLogger("H" + Path.GetFileName(lHour)).Close();

			DateTime lNow = DateTime.Now;
			// In DAY mode, the file is title_yyyy-MM-dd.log directly in the folder. In HOUR mode,
			// it sits in a date folder as title_yyyy-MM-dd HH.log.
			Assert.Equal(new[] { Path.Combine(lDay, "D" + Path.GetFileName(lDay) + "_" + lNow.ToString("yyyy-MM-dd") + ".log") }, Directory.GetFiles(lDay));
			Assert.Equal(new[] { Path.Combine(lHour, lNow.ToString("yyyy-MM-dd"), "H" + Path.GetFileName(lHour) + "_" + lNow.ToString("yyyy-MM-dd HH") + ".log") },
				Directory.GetFiles(lHour, "*", SearchOption.AllDirectories));
		}

		[Fact]
		public void Loggers_PruningKeepsBackupDaysAndDeletesOlder()
		{
			string lDay = NewFolder(), lHour = NewFolder();
			string lTitle = "P" + Path.GetFileName(lDay);
			// With 30 backup days, the file from 30 days back is kept and the one from 31 days
			// back is deleted. In HOUR mode, the same rule applies to the date folders.
			string lKept = DateTime.Now.AddDays(-30).ToString("yyyy-MM-dd"), lOld = DateTime.Now.AddDays(-31).ToString("yyyy-MM-dd");
			Directory.CreateDirectory(lDay);
			File.WriteAllText(Path.Combine(lDay, lTitle + "_" + lKept + ".log"), "");
			File.WriteAllText(Path.Combine(lDay, lTitle + "_" + lOld + ".log"), "");
			Directory.CreateDirectory(Path.Combine(lHour, lKept));
			Directory.CreateDirectory(Path.Combine(lHour, lOld));

			// Pruning has already run by the time AddLogger returns, since each logger is closed
			// straight after.
			Loggers.AddLogger(lDay, lTitle, 30, Loggers.eLogMode.DAY);
			Loggers.AddLogger(lHour, lTitle + "H", 30, Loggers.eLogMode.HOUR);
			Loggers.GetLogger(lTitle).Close();
			Loggers.GetLogger(lTitle + "H").Close();

			Assert.True(File.Exists(Path.Combine(lDay, lTitle + "_" + lKept + ".log")));
			Assert.False(File.Exists(Path.Combine(lDay, lTitle + "_" + lOld + ".log")));
			Assert.True(Directory.Exists(Path.Combine(lHour, lKept)));
			Assert.False(Directory.Exists(Path.Combine(lHour, lOld)));
		}

		[Fact]
		public void ConsoleLog_AnEmptyNameKeepsItOff_AppendReachesTheFile()
		{
			// An empty name leaves the logger off, and the Append that follows is dropped without
			// an error.
			BeanFactory.Logger.Start("");
			Assert.False(BeanFactory.Logger.IsAlive);
			BeanFactory.Logger.Append("lost");

			string lFile = Path.Combine(NewFolder() + ".log");
			BeanFactory.Logger.Start(lFile);
			Assert.True(BeanFactory.Logger.IsAlive);
			BeanFactory.Logger.Append("MODEL\tNPDS-04");
			// Append writes the text with no line end added, and it reaches the file before Stop.
			Assert.Equal("MODEL\tNPDS-04", File.ReadAllText(lFile));
			BeanFactory.Logger.Stop();
		}
	}
}
