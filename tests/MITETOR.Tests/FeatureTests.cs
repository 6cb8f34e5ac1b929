/*
 * xUnit tests that drive the main window through its named controls and check what it shows, sends
 * and writes while it talks to the device server on TCP 7000 or on a pty serial line. Most tests
 * open a window in a using block, connect, then act by clicking buttons or typing commands.
 * Replies come in on other threads, so a test polls with App.Until instead of checking at once.
 * Stand.Ask sends a console command to the device server and returns its reply as text, so a test
 * can change the device before the window reads it. Dialogs answers message boxes and file dialogs
 * with a set button or file name, and records what was shown.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MITETOR.Communication.Ethernet;
using Xunit;

namespace MITETOR.Tests
{
	/// <summary>
	/// One test a feature, through the main window against the device stand-in.
	/// </summary>
	public class FeatureTests
	{
		/// <summary>
		/// Built again on each read from the current day and hour, so it names the log file that is
		/// being written at that moment.
		/// </summary>
		private static string Today
		{
			get { return Path.Combine("Log", DateTime.Now.ToString("yyyy-MM-dd"), "MAIN_" + DateTime.Now.ToString("yyyy-MM-dd HH") + ".log"); }
		}

		[Fact]
		public void Start_ShowsTheWindowAndOpensTheLog()
		{
			// The log is closed before this hour's file is deleted, so the new window's start
			// writes a fresh file whose first line can be checked.
			App.CloseLog();
			if (File.Exists(Today))
			{
				File.Delete(Today);
			}
			using (App lApp = new App())
			{
				Assert.StartsWith("Device Server Manager - ", lApp.Form.Text);
				// Eleven columns: the ten per-port fields, then the peer address from the
				// Connection List.
				Assert.Equal(11, lApp.Grid.Columns.Count);
				string[] lPorts = SerialPort.GetPortNames().OrderBy(p => p, StringComparer.Ordinal).ToArray();
				Assert.Equal(lPorts, lApp.Get<ComboBox>("cboSerialPortName").Items.Cast<string>().ToArray());
				// The private discovery socket is read through reflection to show that discovery
				// was opened when the window started.
				Assert.NotNull(App.Field(typeof(UDP), lApp.Get<UDP>("_CommunicationFindDS"), "mSocket"));
				Assert.EndsWith("INFO Start MAIN Logger", File.ReadLines(Today).First());
			}
		}

		[Fact]
		public void Find_ListsTheDeviceAndItsAddressConnectsOnDoubleClick()
		{
			Assert.NotNull(Stand.Server);
			using (App lApp = new App())
			{
				TreeView lTree = lApp.Get<TreeView>("trvIP");
				lApp.Get<Button>("btnIPFind").PerformClick();
				Assert.True(App.Until(() => lTree.Nodes.Find("127.0.0.1", true).Length == 1), "no reply");
				// The answering device appears as a second top-level node after COM, and the
				// sender's address is its child.
				Assert.Equal(new[] { "COM", "NPDS-04(ALL) v1.2" }, lTree.Nodes.Cast<TreeNode>().Select(n => n.Text));
				TreeNode lAddress = lTree.Nodes["NPDS-04(ALL) v1.2"].Nodes[0];
				Assert.Equal("127.0.0.1", lAddress.Text);

				// App.Raise calls the tree's protected handler by name, so the click goes through
				// the window's own event handlers. A single click selects the Ethernet tab (index
				// 1) and copies the address into its field.
				App.Raise(lTree, "OnNodeMouseClick", new TreeNodeMouseClickEventArgs(lAddress, MouseButtons.Left, 1, 0, 0));
				Assert.Equal(1, lApp.Get<TabControl>("tabSelectCommunication").SelectedIndex);
				Assert.Equal("127.0.0.1", lApp.Get<TextBox>("txtEthernetAddr").Text);

				App.Raise(lTree, "OnNodeMouseDoubleClick", new TreeNodeMouseClickEventArgs(lAddress, MouseButtons.Left, 2, 0, 0));
				Assert.True(App.Until(() => lApp.Status == "Connected"));
			}
		}

		[Fact]
		public void ConnectTcp_ShowsTheLinkAndKeepsTheConsoleOutput()
		{
			// File.Delete does not throw when the file is missing. The window's console output is
			// kept in this file, so removing it first means the check below only sees this run's
			// output.
			File.Delete("DeviceServerManager");
			using (App lApp = new App())
			{
				lApp.ConnectTcp();
				Assert.Equal("접속 해제", lApp.Get<Button>("btnConnect").Text);
				// The values follow the order of TCP.Start's parameters: address, port, "Client",
				// transmit buffer 512, receive buffer 2048, sleep 50.
				Assert.Equal("TCP 127.0.0.1, 7000, Client, 512, 2048, 50", lApp.Get<ToolStripStatusLabel>("tslParameters").Text);

				lApp.Type("s");
				// One row per port, so four rows once the reply to "s" has been read.
				Assert.True(App.Until(() => lApp.Grid.Rows.Count == 4));
				Assert.True(App.Until(() => File.ReadAllText("DeviceServerManager").Contains("MODEL\tNPDS-04")));
			}
		}

		[Fact]
		public void ConnectSerial_AsksForTheStatusAtOnce()
		{
			using (PtyPair lLine = new PtyPair())
			using (App lApp = new App())
			{
				Stand.Server.ServeSerial(lLine.DeviceEnd);
				lApp.Get<ComboBox>("cboSerialPortName").Text = lLine.ProgramEnd;
				lApp.Get<TabControl>("tabSelectCommunication").SelectedIndex = 0;
				lApp.Get<Button>("btnConnect").PerformClick();

				// No wait is needed here, because Serial.Start opens the port and raises
				// OnConnected before the click returns.
				Assert.Equal("Connected", lApp.Status);
				// Parity prints as None and the stop bits print as "1", through
				// WrapStopBits.ToString.
				Assert.StartsWith(lLine.ProgramEnd + ", 115200bps, None, 8, 1", lApp.Get<ToolStripStatusLabel>("tslParameters").Text);
				// Column 10 of the last row holds the peer address, which comes from the
				// Connection List. That list is sent after the port table, so a filled cell means
				// the whole status reply has arrived.
				Assert.True(App.Until(() => lApp.Grid.Rows.Count == 4 && lApp.Cell(3, 10) != ""), "no status");
				Assert.Equal("192.168.1.100", lApp.Get<TextBox>("txtIPAddress").Text);
			}
		}

		[Fact]
		public void ShowSettings_FillsTheFieldsAndOneRowAPort()
		{
			using (App lApp = new App())
			{
				Stand.Ask("set dhcp y");
				Stand.Ask("set gw 10.0.0.1");
				Stand.Ask("set com 2 interface rs422");
				Stand.Ask("set com 3 target plc_mq");
				// COM1's data is forwarded to COM2. In the grid this appears as "COM2" in the
				// forward column of row 0, and as NONE for the other rows.
				Stand.Ask("set forward 1 com2");
				lApp.ConnectAndShow();

				Assert.Equal("Enabled", lApp.Get<ComboBox>("cboDHCP").Text);
				Assert.Equal("TCP/IP", lApp.Get<ComboBox>("cboCommunicationMode").Text);
				Assert.Equal("00.08.DC.1A.2B.3C", lApp.Get<MaskedTextBox>("mskMACAddress").Text);
				Assert.Equal("192.168.1.100", lApp.Get<TextBox>("txtIPAddress").Text);
				Assert.Equal("255.255.255.0", lApp.Get<TextBox>("txtSubnetMask").Text);
				Assert.Equal("10.0.0.1", lApp.Get<TextBox>("txtGateway").Text);
				Assert.Equal("8.8.8.8", lApp.Get<TextBox>("txtDNSServer").Text);
				// Row 0 traced: every value is upper-cased, the forward column shows COM2, and the
				// last cell is the listen address.
				Assert.Equal("COM1,7001,RS232,115200,8,1,NONE,NONE,COM2,NORMAL,0.0.0.0:7001",
					string.Join(",", Enumerable.Range(0, 11).Select(c => lApp.Cell(0, c))));
				Assert.Equal("RS422", lApp.Cell(1, 2));
				Assert.Equal("PLC_MQ", lApp.Cell(2, 9));
				Assert.Equal("NONE", lApp.Cell(3, 8));
			}
		}

		[Fact]
		public void Terminal_SendsTheCommandAndShowsTheReply()
		{
			using (App lApp = new App())
			{
				lApp.ConnectTcp();
				lApp.Type("hello");
				RichTextBox lTerminal = lApp.Get<RichTextBox>("txtTerminal");
				Assert.True(App.Until(() => lTerminal.Text.EndsWith(">")));
				// Mono's RichTextBox now and then shows the two appends out of order, so only what
				// stands there is checked: the command sent and the device's reply.
				Assert.Contains("ERROR: hello", lTerminal.Text);
				Assert.Contains("hello", lTerminal.Text.Replace("ERROR: hello", ""));
				// The command box is emptied once the command has been sent.
				Assert.Equal("", lApp.Get<TextBox>("txtCommand").Text);
			}
		}

		[Fact]
		public void Apply_SendsEveryFieldThenSaves()
		{
			using (App lApp = new App())
			{
				lApp.ConnectAndShow();
				lApp.Get<TextBox>("txtIPAddress").Text = "10.1.2.3";
				lApp.Grid.Rows[1].Cells[3].Value = "9600";
				lApp.Get<Button>("btnApply").PerformClick();
				Assert.Same(Cursors.WaitCursor, lApp.Form.Cursor);
				// The longer timeout is there because Apply runs many console commands one after
				// another before the cursor comes back.
				Assert.True(App.Until(() => lApp.Form.Cursor == Cursors.Default, 20000), "apply did not end");

				string lStatus = Stand.Ask("r") + Stand.Ask("s");
				Assert.Contains("IP \t: 010.001.002.003", lStatus);
				Assert.Contains("COM2\t7002\tRS232\t9600\t", lStatus);
			}
		}

		[Fact]
		public void Export_WritesOneLineAPort()
		{
			string lFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".bds");
			using (App lApp = new App())
			using (Dialogs lDialogs = new Dialogs { FileName = lFile })
			{
				lApp.ConnectAndShow();
				lApp.Get<Button>("btnExport").PerformClick();

				Assert.Equal(new[] { DateTime.Now.ToString("yyMMdd") + "_127.0.0.1" }, lDialogs.FileNames);
				string[] lLines = File.ReadAllLines(lFile);
				Assert.Equal(4, lLines.Length);
				// An exported line is the first ten grid columns, joined by commas. The peer
				// column is left out.
				Assert.Equal("COM4,7004,RS232,115200,8,1,NONE,NONE,NONE,NORMAL", lLines[3]);
			}
		}

		[Fact]
		public void Import_PutsEachLineUpperCasedInTheGrid()
		{
			string lFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".bds");
			// The blank line between the two port lines must not become a row, which is why two
			// rows are expected.
			File.WriteAllText(lFile, "com1,7101,rs485,9600,7,2,even,xon/xoff,com3,plc_mq\r\n\r\ncom2,7102,rs232,2400,8,1,odd,none,none,normal\r\n");
			using (App lApp = new App())
			using (Dialogs lDialogs = new Dialogs { FileName = lFile })
			{
				lApp.ConnectAndShow();
				lApp.Get<Button>("btnImport").PerformClick();

				Assert.Equal(2, lApp.Grid.Rows.Count);
				Assert.Equal("COM1,7101,RS485,9600,7,2,EVEN,XON/XOFF,COM3,PLC_MQ", string.Join(",", Enumerable.Range(0, 10).Select(c => lApp.Cell(0, c))));
				Assert.Equal("COM2", lApp.Cell(1, 0));
			}
		}

		[Fact]
		public void Reboot_SendsRDisconnectsAndSearchesAgain()
		{
			using (App lApp = new App())
			using (Dialogs lDialogs = new Dialogs { Button = "Yes" })
			{
				lApp.ConnectAndShow();
				// This address is set but not saved. After the reboot's "r" the device is back at
				// its saved address, which shows that the window really sent "r".
				Stand.Ask("set ip 10.9.9.9");
				lApp.Get<Button>("btnReboot").PerformClick();
				// Two texts are expected: the confirmation, answered Yes, and then the restart
				// notice.
				Assert.True(App.Until(() => lDialogs.Texts.Count == 2));

				Assert.Equal(new[] { "Device Server를 재 부팅 하시겠습니까?", "Device Server를 재 시작 합니다." }, lDialogs.Texts);
				Assert.Equal("Disconnected", lApp.Status);
				Assert.Equal(0, lApp.Grid.Rows.Count);
				// Right after the reboot the tree holds only the COM node, and a new search adds
				// the device again.
				Assert.Equal("COM", lApp.Get<TreeView>("trvIP").Nodes[0].Text);
				Assert.True(App.Until(() => lApp.Get<TreeView>("trvIP").Nodes.Count == 2));
				Assert.Contains("IP \t: 192.168.001.100", Stand.Ask("s"));
			}
		}

		[Fact]
		public void NotConnected_ApplyExportImportAndRebootOnlyTellTheUser()
		{
			using (App lApp = new App())
			using (Dialogs lDialogs = new Dialogs())
			{
				lApp.Get<Button>("btnApply").PerformClick();
				lApp.Get<Button>("btnExport").PerformClick();
				lApp.Get<Button>("btnImport").PerformClick();
				lApp.Get<ToolStripMenuItem>("S_MenuReboot").PerformClick();

				// Without a link, each action only shows a message. Apply and Reboot show the same
				// text.
				Assert.Equal(new[]
				{
					"Device Server에 접속 되어 있지 않습니다.",
					"Device Server에 접속 이후 데이타 내보내기가 가능합니다.",
					"Device Server에 접속 이후 데이타 불러오기가 가능합니다.",
					"Device Server에 접속 되어 있지 않습니다."
				}, lDialogs.Texts);
				// The cursor never changed, because Apply did not start its work.
				Assert.Same(Cursors.Default, lApp.Form.Cursor);
			}
		}

		[Fact]
		public void Disconnect_ClosesTheLinkAndClearsTheView()
		{
			using (App lApp = new App())
			{
				lApp.ConnectAndShow();
				lApp.Get<Button>("btnConnect").PerformClick();

				// Stop calls EndLink straight away, so the link reads as down as soon as the click
				// returns.
				Assert.False(lApp.Link.IsConnected);
				Assert.Equal("Disconnected", lApp.Status);
				Assert.Equal("접속  ", lApp.Get<Button>("btnConnect").Text);
				Assert.Equal(0, lApp.Grid.Rows.Count);
				Assert.Equal("", lApp.Get<RichTextBox>("txtTerminal").Text);
			}
		}

		[Fact]
		public void About_OpensAndCloses()
		{
			using (App lApp = new App())
			using (Dialogs lDialogs = new Dialogs())
			{
				lApp.Get<ToolStripMenuItem>("S_MenuInfo").PerformClick();

				Assert.Single(lDialogs.Texts);
				// The About form is recorded under its form name, not as a message text.
				Assert.StartsWith("frmAbout: ", lDialogs.Texts[0]);
			}
		}

		[Fact]
		public void Exit_StopsBothLinks()
		{
			using (App lApp = new App())
			{
				lApp.ConnectTcp();
				TCP lTcp = (TCP)lApp.Link;
				// The discovery thread is taken through reflection before Exit runs, so the test
				// can later check that it ended.
				Thread lDiscovery = (Thread)App.Field(typeof(UDP), lApp.Get<UDP>("_CommunicationFindDS"), "mThdDataBring");

				lApp.Get<ToolStripMenuItem>("S_MenuExit").PerformClick();

				Assert.True(lApp.Form.IsDisposed);
				Assert.False(lTcp.IsConnected);
				Assert.Null(lApp.Link);
				// The thread must end within five seconds of Exit.
				Assert.True(lDiscovery.Join(5000), "the discovery thread still runs");
			}
		}

		[Fact]
		public void ErrorLog_GridDataErrorsAreLoggedNotShown()
		{
			using (App lApp = new App())
			using (Dialogs lDialogs = new Dialogs())
			{
				DataGridViewDataErrorEventArgs lError = new DataGridViewDataErrorEventArgs(
					new FormatException("RS999 is not a Comm Type"), 2, 0, DataGridViewDataErrorContexts.Formatting);
				// OnDataError is called with the flag that would show the default error dialog
				// when no handler exists. An empty dialog list then shows that the window's
				// handler took the error and logged it.
				lApp.Grid.GetType().GetMethod("OnDataError", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(lApp.Grid, new object[] { true, lError });
				// This gives queued messages time to run before the checks.
				App.Pump(100);

				Assert.Empty(lDialogs.Texts);
				Assert.Contains(File.ReadLines(Today), l => l.Contains(" ERROR ") && l.Contains("RS999"));
			}
		}
	}
}
