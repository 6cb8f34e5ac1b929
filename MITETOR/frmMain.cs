/*
 * Runs the main window of a tool that finds device servers, connects to one over a serial port or
 * TCP, shows its network and per-port settings, and writes changed settings back. Discovery
 * broadcasts a text query over UDP to every local IPv4 subnet and lists each replying address
 * under a model label in trvIP, next to the local COM ports. A console link, serial or TCP,
 * carries text commands. Every reply is echoed to the terminal and buffered in _Status until a
 * fragment holding '>' arrives, and DisplayStatus then parses it into the fields and the settings
 * grid. Applying settings fills the _SendMessage queue and sends one command; each later command
 * goes out only after the previous reply block completes, and "sv" comes last. Reply handling is
 * marshalled onto the UI thread, so the buffer, the queue and the grid are touched from one
 * thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using MITETOR.Communication;
using MITETOR.Communication.Ethernet;
using MITETOR.Function;
using MITETOR.Utils;

namespace MITETOR
{
	public class frmMain : Form
	{
		#region [ Global Variant ]

		private readonly string[] BAUD_LIST = new string[]
		{
			"9600",
			"14400",
			"19200",
			"38400",
			"57600",
			"115200"
		};

		private readonly string[] DATABITS_LIST = new string[]
		{
			"4",
			"5",
			"6",
			"7",
			"8"
		};

		private readonly string[] FLOW_LIST = new string[]
		{
			"None",
			"Hardware",
			"Xon/Xoff"
		};

		private readonly Serial.WrapStopBits[] STOPBITS_LIST = new Serial.WrapStopBits[]
		{
			new Serial.WrapStopBits(StopBits.One),
			new Serial.WrapStopBits(StopBits.OnePointFive),
			new Serial.WrapStopBits(StopBits.Two)
		};

		/// <summary>
		/// Console link to the connected device, either a Serial or a TCP instance. It is null
		/// before the first open and after a failed open, and a new instance replaces it on each
		/// connection. Commands that need a device check it for null and IsConnected first.
		/// </summary>
		private Common _CommunicationConsole;

		/// <summary>
		/// Discovery socket. It is started in frmMain_Load and stopped and cleared in
		/// frmMain_FormClosed, and it both sends the broadcast query and receives the replies.
		/// </summary>
		private UDP _CommunicationFindDS = new UDP();

		/// <summary>
		/// Last console command sent, without its line ending. The reply handler compares it with
		/// "sv" to tell when an apply sequence has finished.
		/// </summary>
		private string SendDataConsole_Latest = string.Empty;

		/// <summary>
		/// Last discovery query sent. The receive handler compares incoming text with it to drop
		/// the socket's own broadcast echo.
		/// </summary>
		private string SendDataFind_Latest = string.Empty;

		/// <summary>
		/// Reply fragments gathered until one containing '&gt;' completes the block. Empty means no
		/// block is in progress, which is the condition for sending the next queued command.
		/// </summary>
		private string _Status = string.Empty;

		/// <summary>
		/// Pending console commands of an apply sequence. Apply fills the queue and the reply
		/// handler drains it one command per completed reply block.
		/// </summary>
		private Queue<string> _SendMessage = new Queue<string>();

		private int _FindDSCnt = 0;

		#endregion [ Global Variant ]

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.MenuStrip mnuMain;

		private System.Windows.Forms.ToolStripMenuItem M_MenuFile;

		private System.Windows.Forms.ToolStripMenuItem S_MenuOpen;

		private System.Windows.Forms.ToolStripMenuItem S_MenuSave;

		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;

		private System.Windows.Forms.ToolStripMenuItem S_MenuExit;

		private System.Windows.Forms.ToolStripMenuItem M_MenuTool;

		private System.Windows.Forms.ToolStripMenuItem S_MenuReboot;

		private System.Windows.Forms.ToolStripMenuItem M_MenuHelp;

		private System.Windows.Forms.ToolStripMenuItem S_MenuInfo;

		private System.Windows.Forms.StatusStrip statusStrip1;

		private System.Windows.Forms.SplitContainer splitContainer1;

		private System.Windows.Forms.SplitContainer splitContainer2;

		private System.Windows.Forms.Panel panel1;

		private System.Windows.Forms.TabControl tabContent;

		private System.Windows.Forms.TabPage tabPage3;

		private System.Windows.Forms.SplitContainer splitContainer3;

		private System.Windows.Forms.MaskedTextBox mskMACAddress;

		private System.Windows.Forms.Label label12;

		private System.Windows.Forms.MaskedTextBox mskDNSServer;

		private System.Windows.Forms.MaskedTextBox mskGateway;

		private System.Windows.Forms.ComboBox cboCommunicationMode;

		private System.Windows.Forms.Label label8;

		private System.Windows.Forms.Label label9;

		private System.Windows.Forms.Label label10;

		private System.Windows.Forms.MaskedTextBox mskSubnetMask;

		private System.Windows.Forms.MaskedTextBox mskIPAddress;

		private System.Windows.Forms.ComboBox cboDHCP;

		private System.Windows.Forms.Label label7;

		private System.Windows.Forms.Label label6;

		private System.Windows.Forms.Label label5;

		private System.Windows.Forms.SplitContainer splitContainer5;

		private System.Windows.Forms.DataGridView dgvSetting;

		private System.Windows.Forms.Button btnApply;

		private System.Windows.Forms.TabPage tabPage4;

		private System.Windows.Forms.SplitContainer splitContainer4;

		private System.Windows.Forms.TextBox txtCommand;

		private System.Windows.Forms.Label label4;

		private System.Windows.Forms.ToolStripStatusLabel tslParameters;

		private System.Windows.Forms.ToolStripStatusLabel tspStatus;

		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;

		private System.Windows.Forms.RichTextBox txtTerminal;

		private System.Windows.Forms.OpenFileDialog dlgFileOpen;

		private System.Windows.Forms.SaveFileDialog dlgFileSave;

		private System.Windows.Forms.TreeView trvIP;

		private System.Windows.Forms.Button btnExport;

		private System.Windows.Forms.Button btnImport;

		private System.Windows.Forms.Label label11;

		private System.Windows.Forms.Panel panel2;

		private System.Windows.Forms.Button btnIPFind;

		private System.Windows.Forms.TabControl tabSelectCommunication;

		private System.Windows.Forms.TabPage tabPageSerial;

		private System.Windows.Forms.Label label1;

		private System.Windows.Forms.ComboBox cboSerialPortName;

		private System.Windows.Forms.TabPage tabPageTCPIP;

		private System.Windows.Forms.MaskedTextBox mskEthernetAddr;

		private System.Windows.Forms.TextBox txtEthernetPort;

		private System.Windows.Forms.Label label3;

		private System.Windows.Forms.Label label2;

		private System.Windows.Forms.Panel panel3;

		private System.Windows.Forms.Button btnConnect;

		private System.Windows.Forms.Button btnReboot;

		private System.Windows.Forms.TextBox txtEthernetAddr;

		private System.Windows.Forms.TextBox txtSubnetMask;

		private System.Windows.Forms.TextBox txtDNSServer;

		private System.Windows.Forms.TextBox txtGateway;

		private System.Windows.Forms.TextBox txtIPAddress;

		/// <summary>
		/// Builds the controls, then sets up the grid columns, the combo choices and the sorted COM
		/// port list, and only then wires the event handlers. InitGrid has to run before any code
		/// reads dgvSetting columns by index. btnConnect is the one button wired later, in
		/// frmMain_Load.
		/// </summary>
		public frmMain()
		{
			this.InitializeComponent();

			InitGrid();
			this.InitItem();
			InitDefaultItem();

			try
			{
				Logger.Init("Log", "MAIN", 30, WELVOBEX.Loggers.eLogMode.HOUR);

				this.Load += new EventHandler(frmMain_Load);
				this.FormClosed += new FormClosedEventHandler(frmMain_FormClosed);

				dgvSetting.MouseUp += new MouseEventHandler(dgvSetting_MouseUp);
				dgvSetting.DataError += new DataGridViewDataErrorEventHandler(dgvSetting_DataError);

				btnApply.Click += new EventHandler(btnApply_Click);
				btnReboot.Click += new EventHandler(btnReboot_Click);

				btnExport.Click += new EventHandler(btnExport_Click);
				btnImport.Click += new EventHandler(btnImport_Click);

				btnIPFind.Click += new EventHandler(btnIPFind_Click);

				txtCommand.KeyUp += new KeyEventHandler(txtCommand_KeyUp);
				txtTerminal.Click += new EventHandler(txtTerminal_Click);

				// Discovery replies arrive through this event. The handler checks InvokeRequired
				// before touching the tree, so it works whichever thread raises the event.
				_CommunicationFindDS.OnRecvedBytes += new RecvedBytes(_CommunicationFindDS_OnRecvedBytes);

				trvIP.NodeMouseClick += new TreeNodeMouseClickEventHandler(trvIP_NodeMouseClick);
				trvIP.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(trvIP_NodeMouseDoubleClick);

				this.S_MenuReboot.Click += new EventHandler(S_MenuReboot_Click);
				this.S_MenuInfo.Click += new EventHandler(S_MenuInfo_Click);
				this.S_MenuExit.Click += new EventHandler(S_MenuExit_Click);
				S_MenuOpen.Click += new EventHandler(S_MenuOpen_Click);
				S_MenuSave.Click += new EventHandler(S_MenuSave_Click);
			}
			catch (Exception e)
			{
				Logger.Write(e);
			}
		}

		private void mskEthernetAddr_KeyPress(object sender, KeyPressEventArgs e)
		{
		}

		/// <summary>
		/// Asks for confirmation and then reuses the menu reboot path, which refuses when no device
		/// is connected.
		/// </summary>
		private void btnReboot_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("Device Server를 재 부팅 하시겠습니까?", "확인", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
			{
				S_MenuReboot_Click(null, null);
			}
		}

		#region 파일입출력 이벤트

		/// <summary>
		/// 파일 저장 이벤트
		/// </summary>
		/// <param name="sender">이벤트 주체</param>
		/// <param name="e">인수</param>
		private void S_MenuSave_Click(object sender, EventArgs e)
		{
			this.ExportMITETOR();
		}

		/// <summary>
		/// 파일 열기 이벤트
		/// </summary>
		/// <param name="sender">이벤트 주체</param>
		/// <param name="e">인수</param>
		private void S_MenuOpen_Click(object sender, EventArgs e)
		{
			this.ImportMITETOR();
		}

		/// <summary>
		/// 종료 이벤트
		/// </summary>
		/// <param name="sender">이벤트 주체</param>
		/// <param name="e">인수</param>
		private void S_MenuExit_Click(object sender, EventArgs e)
		{
			try
			{
				// Mono's Application.Exit raises FormClosing only; Close also raises FormClosed,
				// which stops both links.
				this.Close();
				Application.Exit();
			}
			catch (Exception ex)
			{
				Logger.Write(ex);
			}
		}

		/// <summary>
		/// 홈페이지 이벤트
		/// </summary>
		/// <param name="sender">이벤트 주체</param>
		/// <param name="e">인수</param>
		private void S_MenuHomePage_Click(object sender, EventArgs e)
		{
			try
			{
				System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("iexplore.exe", "http://www.vendor.example"));
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.ToString());
			}
		}

		/// <summary>
		/// 정보 이벤트
		/// </summary>
		/// <param name="sender">이벤트 주체</param>
		/// <param name="e">인수</param>
		private void S_MenuInfo_Click(object sender, EventArgs e)
		{
			try
			{
				frmAbout frm = new frmAbout();
				frm.Icon = this.Icon;
				frm.Owner = this;
				frm.ShowDialog();
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.ToString());
			}
		}

		/// <summary>
		/// 재 시작 이벤트
		/// </summary>
		/// <param name="sender">이벤트 주체</param>
		/// <param name="e">인수</param>
		private void S_MenuReboot_Click(object sender, EventArgs e)
		{
			try
			{
				// A reboot needs an open console link; without one nothing is sent.
				if (_CommunicationConsole == null || !_CommunicationConsole.IsConnected)
				{
					MessageBox.Show("Device Server에 접속 되어 있지 않습니다.", "알림");
					return;
				}

				// Sends the reboot command. After the notice is dismissed, btnConnect_Click stops
				// the link because it is still connected. The grid is then cleared of the old
				// device's values and a fresh discovery is started.
				SendData_Console("r");
				MessageBox.Show("Device Server를 재 시작 합니다.", "알림");
				btnConnect_Click(null, null);
				ExternalMethod.ClearRows(dgvSetting);

				// 재 부팅 후 장치를 다시 검색
				btnIPFind_Click(null, null);
			}
			catch (Exception ex)
			{
				Logger.Write(ex);
			}
		}

		#endregion

		#region 텍스트 박스 이벤트

		/// <summary>
		/// 터미널 클릭 이벤트
		/// </summary>
		/// <param name="sender">이벤트 주체</param>
		/// <param name="e">인수</param>
		private void txtTerminal_Click(object sender, EventArgs e)
		{
			// Clicking the terminal moves focus to the command box, where Enter sends the typed
			// line.
			txtCommand.Focus();
		}

		#endregion

		#region 트리뷰 이벤트

		/// <summary>
		/// IP에서 선택한 장비 접속
		/// </summary>
		/// <param name="sender">이벤트 주체</param>
		/// <param name="e">인수</param>
		private void trvIP_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			try
			{
				// Level 1 nodes are the leaves: COM port names under the COM root, or device
				// addresses under a model label. Clicks on root nodes are ignored.
				if (e.Node.Level == 1)
				{
					// Fills the connection fields first, so OpenSerial or OpenEtherNet uses the
					// clicked port or address. The tab chosen during that step decides which of
					// the two opens.
					this.trvIP_NodeMouseClick(sender, e);
					dgvSetting.Rows.Clear();
					if (tabSelectCommunication.SelectedIndex == 0)
					{
						this.OpenSerial();
					}
					else
					{
						this.OpenEtherNet();
					}
				}
			}
			catch (Exception ex)
			{
				Logger.Write(ex);
			}
		}

		/// <summary>
		/// IP 선택 이벤트
		/// </summary>
		/// <param name="sender">이벤트 주체</param>
		/// <param name="e">인수</param>
		private void trvIP_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			try
			{
				if (e.Node.Level == 1)
				{
					// btnIPFind_Click adds the COM root; every other root is a label from
					// discovery, so its children are addresses.
					if (e.Node.Parent.Text == "COM")
					{
						tabSelectCommunication.SelectedTab = tabPageSerial;
						cboSerialPortName.Text = e.Node.Text;
					}
					else
					{
						tabSelectCommunication.SelectedTab = tabPageTCPIP;
						// The address passes through funcSTR.FixIPAddress before it becomes the
						// TCP host.
						txtEthernetAddr.Text = funcSTR.FixIPAddress(e.Node.Text);
					}
				}
			}
			catch (Exception ex)
			{
				Logger.Write(ex);
			}
		}

		#endregion

		#region 장치 찾기 이벤트

		/// <summary>
		/// Handles one discovery datagram. It drops the echo of the query, strips control
		/// characters, maps known banners to short labels, and adds the sender's address under that
		/// label in trvIP.
		/// </summary>
		private void _CommunicationFindDS_OnRecvedBytes(object sender, byte[] pData)
		{
			try
			{
				// This socket also receives the broadcast it sent itself. A packet whose text
				// equals the last query sent, line ending aside, is that echo and is ignored.
				string tmpData = Encoding.Default.GetString(pData, 0, pData.Length);

				if (tmpData.Trim() == this.SendDataFind_Latest.Trim())
				{
					return;
				}

				// Removes ASCII STX (2) and ETX (3) characters, so a framed reply and an unframed
				// one give the same label text.
				string sName = tmpData.Replace(Convert.ToChar(2).ToString(), "");
				sName = sName.Replace(Convert.ToChar(3).ToString(), "");

				// Two known banners are replaced by short model labels. Any other text becomes a
				// root node of its own, unchanged.
				if (sName.IndexOf("WELVOBEX Device Server Rev 1_2") >= 0)
				{
					sName = "NPDS-04(ALL) v1.2";
				}
				else if (sName.IndexOf("WELVOBEX Device Server - Rev 0_9 ") >= 0)
				{
					sName = "NPDS-02(232) v0.9";
				}

				// Both branches make the same tree update; the first one runs it through Invoke on
				// the tree's thread.
				if (this.trvIP.InvokeRequired)
				{
					this.trvIP.Invoke((MethodInvoker)delegate
					{
						TreeNode node = null;
						// Root nodes use the label as both key and text, so Nodes[sName] finds an
						// existing root. Find searches every level by key.
						if (this.trvIP.Nodes.Find(sName, true).Length == 0)
						{
							node = this.trvIP.Nodes.Add(sName, sName);
						}
						else
						{
							node = this.trvIP.Nodes[sName];
						}

						// The child key is the sender's address taken from clientPoint. Because
						// Find searches the whole tree, an address already listed under any label
						// is not added again, and a repeat reply only writes the address to the
						// console.
						string Key = ((UDP)sender).clientPoint.Address.ToString();

						if (this.trvIP.Nodes.Find(Key, true).Length == 0)
						{
							node.Nodes.Add(Key, Key);
						}
						else
						{
							Console.WriteLine(Key);
						}
					});
				}
				else
				{
					TreeNode node = null;
					if (this.trvIP.Nodes.Find(sName, true).Length == 0)
					{
						node = this.trvIP.Nodes.Add(sName, sName);
					}
					else
					{
						node = this.trvIP.Nodes[sName];
					}

					string Key = ((UDP)sender).clientPoint.Address.ToString();

					if (this.trvIP.Nodes.Find(Key, true).Length == 0)
					{
						node.Nodes.Add(Key, Key);
					}
					else
					{
						Console.WriteLine(Key);
					}
				}
			}
			catch (Exception ex)
			{
				Logger.Write(ex);
			}

			// This runs after the try, so the tree is expanded even when the update failed. An
			// echo has already returned above and skips it.
			if (trvIP.InvokeRequired)
			{
				trvIP.Invoke((MethodInvoker)delegate
				{
					trvIP.ExpandAll();
				});
			}
			else
			{
				trvIP.ExpandAll();
			}
		}

		/// <summary>
		/// Rebuilds the device tree: a COM root holding the current local port names, then one
		/// query sent per local subnet. Replies are added later, one per datagram, by the receive
		/// handler. The button is disabled and the wait cursor shown only while the queries are
		/// being sent.
		/// </summary>
		private void btnIPFind_Click(object sender, EventArgs e)
		{
			try
			{
				btnIPFind.Enabled = false;
				Cursor = Cursors.WaitCursor;
				// Clearing drops earlier results, so a device that no longer replies disappears
				// from the list.
				this.trvIP.Nodes.Clear();
				List<string> ports = SerialPort.GetPortNames().ToList<string>();

				TreeNode rootCOM = this.trvIP.Nodes.Add("COM");

				foreach (string port in ports)
				{
					rootCOM.Nodes.Add(port);
				}

				this.trvIP.ExpandAll();

				// The query is sent both with and without a line ending. The second send replaces
				// SendDataFind_Latest; the echo filter ignores the line ending, so both echoes are
				// filtered out.
				SendData_FindDS("WhoAreYou\r\n");
				SendData_FindDS("WhoAreYou");
			}
			catch (Exception ex)
			{
				Logger.Write(ex);
			}
			this.trvIP.ExpandAll();

			Cursor = Cursors.Default;
			btnIPFind.Enabled = true;
		}

		#endregion

		/// <summary>
		/// Grid value errors are written to the log. Handling this event also replaces the grid's
		/// default error dialog.
		/// </summary>
		private void dgvSetting_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			Logger.Write(e.Exception);
		}

		private void btnImport_Click(object sender, EventArgs e)
		{
			this.ImportMITETOR();
		}

		/// <summary>
		/// Loads a settings file into the grid, one row per nonblank line. It refuses to run
		/// without a live console link.
		/// </summary>
		private void ImportMITETOR()
		{
			try
			{
				if (this._CommunicationConsole == null || !this._CommunicationConsole.IsConnected)
				{
					MessageBox.Show("Device Server에 접속 이후 데이타 불러오기가 가능합니다.", "알림");
					return;
				}

				// OpenFileDialog [파일 불러오기] 모듈
				string sRecVal;

				dlgFileOpen.FileName = "";
				dlgFileOpen.DefaultExt = "bds";
				dlgFileOpen.Filter = "Basis Device Server(*.bds)|*.bds";
				dlgFileOpen.ValidateNames = true;

				if (dlgFileOpen.ShowDialog() == DialogResult.OK)
				{
					if (File.Exists(dlgFileOpen.FileName))
					{
						// Existing rows are cleared only after the user picks a file that exists,
						// so cancelling the dialog keeps the current grid.
						ExternalMethod.ClearRows(dgvSetting);

						string[] Arr;
						StreamReader sr = new StreamReader(dlgFileOpen.FileName);

						do
						{
							sRecVal = sr.ReadLine();

							// ReadLine gives null for an empty file.
							if (!string.IsNullOrEmpty(sRecVal))
							{
								// Each line is uppercased before it is split on commas, so values
								// match the uppercase combo items such as NONE, XON/XOFF or
								// PLC_MQ. A ten-field line written by ExportMITETOR fills columns
								// 0 to 9.
								Arr = sRecVal.ToUpper().Split(new char[] { ',' });

								// A line is kept when its COM field or its network port field is
								// nonblank, so a line of only commas adds nothing.
								if (Arr[0] != "" || Arr[1] != "")
								{
									dgvSetting.Rows.Add(Arr);
								}
							}
						} while (sr.Peek() != -1);

						sr.Close();
					}
				}
			}
			catch (Exception ex)
			{
				Logger.Write(ex);
			}
		}

		private void btnExport_Click(object sender, EventArgs e)
		{
			this.ExportMITETOR();
		}

		/// <summary>
		/// Writes the grid to a comma-separated file chosen by the user, one line per row, and
		/// requires a live console link.
		/// </summary>
		private void ExportMITETOR()
		{
			try
			{
				if (this._CommunicationConsole == null || !this._CommunicationConsole.IsConnected)
				{
					MessageBox.Show("Device Server에 접속 이후 데이타 내보내기가 가능합니다.", "알람");
					return;
				}

				// SaveFileDialog [파일 내보내기] 모듈
				dlgFileSave.FileName = string.Concat(
					DateTime.Now.ToString("yyMMdd"), "_", ((object[])this._CommunicationConsole.Parameters)[0]);
				// The suggested name is a yyMMdd date, an underscore and the first element of the
				// link's Parameters. For the arrays built in OpenSerial and OpenEtherNet that
				// element is the port name or the host.
				dlgFileSave.DefaultExt = "bds";
				dlgFileSave.Filter = "Basis Device Server(*.bds)|*.bds";
				dlgFileSave.ValidateNames = true;

				if (dlgFileSave.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					// Passing false overwrites an existing file instead of appending to it.
					StreamWriter sw = new StreamWriter(dlgFileSave.FileName, false);

					foreach (DataGridViewRow dr in dgvSetting.Rows)
					{
						if (!dr.IsNewRow)
						{
							string tmpString = Convert.ToString(dr.Cells[0].Value);

							// Writes columns 0 to 9 separated by commas, an empty cell as an empty
							// field. Connection Information (column 10) is not saved, so an imported
							// file fills ten columns.
							for (int loop = 1; loop <= 9; loop++)
							{
								tmpString = tmpString + "," + Convert.ToString(dr.Cells[loop].Value);
							}

							sw.WriteLine(tmpString);
						}
					}

					sw.Flush();
					sw.Close();
				}
			}
			catch (Exception ex)
			{
				Logger.Write(ex);
			}
		}

		/// <summary>
		/// 설정
		/// </summary>
		private void btnApply_Click(object sender, EventArgs e)
		{
			try
			{
				Cursor = Cursors.Default;
				if (this._CommunicationConsole == null || !this._CommunicationConsole.IsConnected)
				{
					MessageBox.Show("Device Server에 접속 되어 있지 않습니다.", "알람");
					return;
				}

				this.Cursor = Cursors.WaitCursor;
				// Apply fills the queue with "set ..." commands, and "sv" is added last so it is
				// sent after every setting. Only the first command is sent here. The rest are sent
				// one per reply from _CommunicationConsole_OnRecvedBytes. Apply leaves the queue
				// empty when a grid value is missing, and then nothing is sent or saved.
				Apply();
				if (_SendMessage.Count == 0)
				{
					this.Cursor = Cursors.Default;
					return;
				}
				_SendMessage.Enqueue("sv");
				this.SendData_Console(this._SendMessage.Dequeue());
			}
			catch (Exception ex)
			{
				Logger.Write(ex);
			}
		}


		/// <summary>
		/// Opens a combo cell's drop-down on the first click: the clicked cell becomes current,
		/// editing begins, and the editing ComboBox is told to drop down. Cells in text columns and
		/// in columns that DisplayStatus made read-only are only selected.
		/// </summary>
		void dgvSetting_MouseUp(object sender, MouseEventArgs e)
		{
			DataGridView.HitTestInfo info = dgvSetting.HitTest(e.X, e.Y);

			if (info.Type == DataGridViewHitTestType.Cell)
			{
				dgvSetting.CurrentCell = dgvSetting.Rows[info.RowIndex].Cells[info.ColumnIndex];
				try
				{
					if (!dgvSetting.Columns[info.ColumnIndex].ReadOnly && dgvSetting.Columns[info.ColumnIndex] is DataGridViewComboBoxColumn)
					{
						dgvSetting.BeginEdit(true);
						((ComboBox)dgvSetting.EditingControl).DroppedDown = true;
					}
				}
				catch (Exception ex)
				{
					Logger.Write(ex);
				}
			}
		}

		/// <summary>
		/// 터미널 입력 이벤트
		/// </summary>
		/// <param name="sender">이벤트 주체</param>
		/// <param name="e">인수</param>
		private void txtCommand_KeyUp(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					// A typed command empties the queue, so any unfinished apply sequence stops
					// and its remaining settings are not sent after the typed line.
					_SendMessage.Clear();
					SendData_Console(txtCommand.Text);
					txtCommand.Text = string.Empty;
				}
			}
			catch (Exception ex)
			{
				Logger.Write(ex);
			}
		}

		#region [ 방송 ]

		/// <summary>
		/// Appends CRLF to every console command. The text without the CRLF is kept for the "sv"
		/// check in the reply handler.
		/// </summary>
		private void SendData_Console(string pData)
		{
			try
			{
				byte[] data = Encoding.Default.GetBytes(pData + "\r\n");

				_CommunicationConsole.Send(data);

				SendDataConsole_Latest = pData;
			}
			catch (Exception ex)
			{
				Logger.Write(ex);
			}
		}

		private void SendData_FindDS(string pData)
		{
			try
			{
				IPHostEntry hostInfo = Dns.GetHostEntry(Environment.MachineName);

				foreach (IPAddress ipaddress in hostInfo.AddressList)
				{
					try
					{
						// Pauses briefly before each local address, which spaces out the
						// successive broadcasts.
						Thread.Sleep(10);
					}
					catch (Exception)
					{
					}

					if (ipaddress.AddressFamily == AddressFamily.InterNetwork)
					{
						string ip = ipaddress.ToString();
						ip = ip.Substring(0, ip.LastIndexOf('.') + 1) + "255";

						try
						{
							byte[] data = Encoding.Default.GetBytes(pData);

							_CommunicationFindDS.Send(data, data.Length,
								new IPEndPoint(IPAddress.Parse(ip), 7777));

							// Recorded only after a successful send, so the echo filter compares
							// against text that actually went out.
							SendDataFind_Latest = pData;
						}
						catch (Exception)
						{
						}
					}

					this.trvIP.ExpandAll();
				}
			}
			catch (Exception ex)
			{
				Logger.Write(ex);
			}
		}

		#endregion

		#region 연결 콜백 이벤트

		/// <summary>
		/// Echoes each sent command into the terminal in white, so the terminal shows both sides of
		/// the exchange.
		/// </summary>
		private void _CommunicationConsole_OnSendedBytes(object sender, byte[] pData)
		{
			string origin = Encoding.Default.GetString(pData);
			AddLog(txtTerminal, origin, Color.White.ToArgb());
		}

		private void _CommunicationConsole_OnRecvedBytes(object sender, byte[] pData)
		{
			try
			{
				// Replies come on the link's own thread. The handler runs on the UI thread, the
				// only one that touches the reply buffer, the send queue and the settings view.
				if (this.InvokeRequired)
				{
					this.Invoke((MethodInvoker)delegate { _CommunicationConsole_OnRecvedBytes(sender, pData); });
					return;
				}

				// Each fragment is shown raw and then passed to MakeResult_Status. That call may
				// complete and parse a block before the queue step below reads _Status.
				string origin = Encoding.Default.GetString(pData);

				AddLog(txtTerminal, origin, Color.White.ToArgb());

				this.MakeResult_Status(origin);

				// Copies the raw reply to the per-connection log started in OpenSerial or
				// OpenEtherNet, but only while that log is alive.
				if (BeanFactory.Logger.IsAlive)
				{
					BeanFactory.Logger.Append(origin);
				}

				// A nonempty _Status means the device is still in the middle of a block, so the
				// next command waits. This paces an apply sequence at one command per reply
				// fragment that contains '>'.
				if (this._Status == string.Empty)
				{
					if (this._SendMessage.Count > 0)
					{
						this.SendData_Console(this._SendMessage.Dequeue());
					}
					else
					{
						// The queue is empty and the last command was "sv", so the apply sequence
						// has finished. The wait cursor set by btnApply_Click is cleared, and the
						// marker is reset so that later replies do not repeat this step.
						if (this.SendDataConsole_Latest == "sv")
						{
							// The handler is already on the UI thread here (see its top).
							if (InvokeRequired)
							{
								this.Invoke((MethodInvoker)delegate
								{
									this.Cursor = Cursors.Default;
								});
							}
							else
							{
								this.Cursor = Cursors.Default;
							}
							this.SendDataConsole_Latest = string.Empty;
						}
					}
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
			}
		}

		/// <summary>
		/// 로그를 표시한다. (Thread Safe)
		/// </summary>
		/// <param name="pLogWindow">로그를 표시할 RichTextBox</param>
		/// <param name="pLog">표시할 문자열</param>
		/// <seealso cref="WriteLog"/>
		public void AddLog(RichTextBox pLogWindow, string pLog, int pForeColor = -16777216)
		{
			try
			{
				// Calls from another thread are marshalled through the log window's Invoke;
				// WriteLog itself touches the control directly.
				if (pLogWindow.InvokeRequired)
				{
					pLogWindow.Invoke((MethodInvoker)delegate
					{
						WriteLog(pLogWindow, pLog, pForeColor);
					});
				}
				else
					WriteLog(pLogWindow, pLog, pForeColor);
			}
			catch (Exception e)
			{
				Logger.Write(e);
			}
		}

		/// <summary>
		/// 로그를 표시한다.
		/// </summary>
		/// <param name="pLogWindow">로그를 표시할 RichTextBox</param>
		/// <param name="pLog">표시할 문자열</param>
		/// <seealso cref="AddLog"/>
		private void WriteLog(RichTextBox pLogWindow, string pLog, int pForeColor = -16777216)
		{
			try
			{
				pLogWindow.Suspend();
				// Places the caret at the end with an empty selection, so SelectionColor applies
				// only to the appended text.
				pLogWindow.SelectionStart = pLogWindow.TextLength;
				pLogWindow.SelectionLength = 0;

				pLogWindow.SelectionColor = Color.FromArgb(pForeColor);

				pLogWindow.AppendText(pLog);
			}
			finally
			{
				try
				{
					// ClearUndo keeps the undo history from growing with every appended reply. The
					// caret is then moved to the end and scrolled into view. Errors in this
					// cleanup are swallowed, so a log write never throws from here.
					pLogWindow.ClearUndo();
					pLogWindow.SelectionStart = pLogWindow.TextLength;
					pLogWindow.ScrollToCaret();
					pLogWindow.Resume();
					pLogWindow.Invalidate();
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// When the link reports a disconnect, the connect button text, the status text, the grid
		/// and the terminal are reset.
		/// </summary>
		private void _CommunicationConsole_OnDisConnected(object sender)
		{
			btnConnect.SetText("접속  ");
			tspStatus.SetText("Disconnected");
			dgvSetting.ClearRows();
			txtTerminal.SetText("");
		}

		private void _CommunicationConsole_OnConnected(object sender)
		{
			btnConnect.SetText("접속 해제");
			tspStatus.SetText("Connected");

			// Over serial the device is asked for its status with "s" right after connecting. The
			// reply goes through _CommunicationConsole_OnRecvedBytes into DisplayStatus and fills
			// the fields and the grid. A TCP connection sends nothing here.
			if (_CommunicationConsole.Type == "COM")
			{
				this.SendData_Console("s");
			}
		}

		#endregion

		#region 기본 메소드

		/// <summary>
		/// Stops both links when the window closes. Both fields are then set to null, so later code
		/// finds no link.
		/// </summary>
		private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
		{
			try
			{
				if (this._CommunicationConsole != null)
				{
					this._CommunicationConsole.Stop();
					this._CommunicationConsole = null;
				}

				if (this._CommunicationFindDS != null)
				{
					this._CommunicationFindDS.Stop();
					this._CommunicationFindDS = null;
				}
			}
			catch (Exception ex)
			{
				Logger.Write(ex);
			}
		}

		private void frmMain_Load(object sender, EventArgs e)
		{
			// Starts the discovery socket before any query can be sent through it.
			this._CommunicationFindDS.Start();
			// Appends the product version to the designer title.
			this.Text = string.Format("{0} - {1}", this.Text, Application.ProductVersion);

			btnConnect.Click += new EventHandler(btnConnect_Click);
		}

		/// <summary>
		/// Only the text is shown in the status bar; pComm is not read.
		/// </summary>
		public void SetParameters(Common pComm, string pParameters)
		{
			this.tslParameters.Text = pParameters;
		}

		/// <summary>
		/// Comparison used to sort port names. A null sorts before any string and two nulls compare
		/// equal; two non-null strings use string CompareTo. If the comparison throws, the
		/// exception is logged and 0 is returned.
		/// </summary>
		private int StringSortAscFunc(string pStr1, string pStr2)
		{
			try
			{
				if (pStr1 == null)
				{
					if (pStr2 == null)
						return 0;
					else
						return -1;
				}

				if (pStr2 == null)
				{
					return 1;
				}

				int compareResult = pStr1.CompareTo(pStr2);

				if (compareResult != 0)
				{
					return compareResult;
				}
				else
				{
					return 1;
				}
			}
			catch (Exception ex)
			{
				Logger.Write(ex);
			}
			return 0;
		}
		#endregion
		#region [ Init ]

		/// <summary>
		/// Data Grid View의 기본 설정 값 입니다.
		/// </summary>
		/// <param name="dgv">설정할 그리드</param>
		/// <param name="VisibleCol">컬럼헤더 보일지 여부 (Default. False)</param>
		/// <param name="VisibleRow">로우헤더 보일지 여부 (Default. False)</param>
		public virtual void DefaultGrid(DataGridView dgv, bool VisibleCol = false, bool VisibleRow = false)
		{
			try
			{
				ExternalMethod.Clear(dgv);

				dgv.ColumnHeadersVisible = VisibleCol;
				dgv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
				dgv.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
				dgv.RowHeadersVisible = VisibleRow;
				dgv.MultiSelect = false;
				dgv.ReadOnly = false;
				dgv.AllowUserToAddRows = false;
				dgv.AllowUserToResizeRows = false;
				dgv.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			}
			catch (Exception ex)
			{
				Logger.Write(ex);
			}
		}

		private void InitItem()
		{
			// These texts are what DisplayStatus selects with FindString and what Apply compares
			// to choose the mode and DHCP commands.
			this.cboDHCP.Items.Add("Enabled");
			this.cboDHCP.Items.Add("Disabled");

			this.cboCommunicationMode.Items.Add("TCP/IP");
		}

		/// <summary>
		/// dgvSetting 에 대한 초기화 작업을 진행합니다.
		/// </summary>
		private void InitGrid()
		{
			try
			{
				DefaultGrid(dgvSetting, true, false);

				dgvSetting.RowTemplate.Height = 25;
				dgvSetting.ScrollBars = ScrollBars.None;
				dgvSetting.DefaultCellStyle.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);

				// Column order is fixed and is relied on by index in DisplayStatus, Apply and
				// ExportMITETOR: 0 COM, 1 net port, 2 type, 3 baud, 4 data, 5 stop, 6 parity, 7
				// flow, 8 forward, 9 target, 10 connection info.
				dgvSetting.Columns.Add("ComPort", "Com Port");
				dgvSetting.Columns.Add("NetworkPort", "Network Port");

				// Combo items are the exact strings that DisplayStatus writes into cells and that
				// Apply lowercases into commands. A value outside a column's list raises
				// DataError, which is only logged.
				DataGridViewComboBoxColumn dgvCommType = new DataGridViewComboBoxColumn();
				dgvCommType.HeaderText = "Comm Type";
				dgvCommType.Name = "CommType";
				dgvCommType.MaxDropDownItems = 3;
				dgvCommType.Items.Add("RS232");
				dgvCommType.Items.Add("RS422");
				dgvCommType.Items.Add("RS485");
				dgvSetting.Columns.Add(dgvCommType);

				DataGridViewComboBoxColumn dgvBaudRate = new DataGridViewComboBoxColumn();
				dgvBaudRate.HeaderText = "Baud Rate";
				dgvBaudRate.Name = "BaudRate";
				dgvBaudRate.MaxDropDownItems = 8;
				dgvBaudRate.Items.Add("2400");
				dgvBaudRate.Items.Add("4800");
				dgvBaudRate.Items.Add("9600");
				dgvBaudRate.Items.Add("19200");
				dgvBaudRate.Items.Add("38400");
				dgvBaudRate.Items.Add("57600");
				dgvBaudRate.Items.Add("115200");
				dgvSetting.Columns.Add(dgvBaudRate);

				DataGridViewComboBoxColumn dgvDataBit = new DataGridViewComboBoxColumn();
				dgvDataBit.HeaderText = "Data Bit";
				dgvDataBit.Name = "DataBit";
				dgvDataBit.MaxDropDownItems = 2;
				dgvDataBit.Items.Add("7");
				dgvDataBit.Items.Add("8");
				dgvSetting.Columns.Add(dgvDataBit);

				DataGridViewComboBoxColumn dgvStopBit = new DataGridViewComboBoxColumn();
				dgvStopBit.HeaderText = "Stop Bit";
				dgvStopBit.Name = "StopBit";
				dgvStopBit.MaxDropDownItems = 3;
				dgvStopBit.Items.Add("1");
				dgvStopBit.Items.Add("1.5");
				dgvStopBit.Items.Add("2");
				dgvSetting.Columns.Add(dgvStopBit);

				DataGridViewComboBoxColumn dgvParityBit = new DataGridViewComboBoxColumn();
				dgvParityBit.HeaderText = "Parity Bit";
				dgvParityBit.Name = "ParityBit";
				dgvParityBit.MaxDropDownItems = 3;
				dgvParityBit.Items.Add("NONE");
				dgvParityBit.Items.Add("EVEN");
				dgvParityBit.Items.Add("ODD");
				dgvSetting.Columns.Add(dgvParityBit);

				DataGridViewComboBoxColumn dgvFlowControl = new DataGridViewComboBoxColumn();
				dgvFlowControl.HeaderText = "Flow Control";
				dgvFlowControl.Name = "FlowControl";
				dgvFlowControl.MaxDropDownItems = 2;
				dgvFlowControl.Items.Add("NONE");
				dgvFlowControl.Items.Add("XON/XOFF");
				dgvSetting.Columns.Add(dgvFlowControl);

				DataGridViewComboBoxColumn dgvPortFoward = new DataGridViewComboBoxColumn();
				dgvPortFoward.HeaderText = "Port Foward";
				dgvPortFoward.Name = "PortFoward";
				dgvPortFoward.MaxDropDownItems = 5;
				dgvPortFoward.Items.Add("NONE");
				dgvPortFoward.Items.Add("COM1");
				dgvPortFoward.Items.Add("COM2");
				dgvPortFoward.Items.Add("COM3");
				dgvPortFoward.Items.Add("COM4");
				dgvSetting.Columns.Add(dgvPortFoward);

				DataGridViewComboBoxColumn dgvTarget = new DataGridViewComboBoxColumn();
				dgvTarget.HeaderText = "Target";
				dgvTarget.Name = "Target";
				dgvTarget.MaxDropDownItems = 2;
				dgvTarget.Items.Add("NORMAL");
				dgvTarget.Items.Add("PLC_MQ");
				dgvSetting.Columns.Add(dgvTarget);

				dgvSetting.Columns.Add("ConnectionInformation", "Connection Information");

				dgvSetting.Columns[0].Width = 50;
				dgvSetting.Columns[1].Width = 60;
				dgvSetting.Columns[2].Width = 85;
				dgvSetting.Columns[3].Width = 90;
				dgvSetting.Columns[4].Width = 50;
				dgvSetting.Columns[5].Width = 50;
				dgvSetting.Columns[6].Width = 80;
				dgvSetting.Columns[7].Width = 90;
				dgvSetting.Columns[8].Width = 80;
				dgvSetting.Columns[9].Width = 95;
				dgvSetting.Columns[10].Width = 70;
				// Column 10 takes whatever width is left after the fixed columns.
				dgvSetting.Columns[10].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			}
			catch (Exception ex)
			{
				Logger.Write(ex);
			}
		}

		/// <summary>
		/// Fills the serial port choices in sorted order and selects the first. With no ports the
		/// combo stays empty, and OpenSerial then asks for a port name.
		/// </summary>
		private void InitDefaultItem()
		{
			try
			{
				List<string> COMlist = SerialPort.GetPortNames().ToList<string>();

				if (COMlist != null && COMlist.Count > 0)
				{
					// The sort compares whole strings, so COM10 sorts before COM2 because '1' is
					// less than '2'.
					COMlist.Sort(StringSortAscFunc);
					this.cboSerialPortName.Items.AddRange(COMlist.ToArray());
					this.cboSerialPortName.SelectedIndex = 0;
				}
			}
			catch (Exception ex)
			{
				Logger.Write(ex);
			}
		}
		#endregion [ Init ]

		#region [ Function ]

		/// <summary>
		/// 결과를 상태 변수에 대입
		/// </summary>
		/// <param name="pData">결과의 파편 조각(Raw Data)</param>
		private void MakeResult_Status(string pData)
		{
			try
			{
				// A fragment containing "mode\t" starts a new block and discards anything
				// buffered. A fragment containing '>' completes the block, which is parsed and the
				// buffer emptied. Anything else is appended. Example: three fragments, the first
				// with "mode\t" and the last with '>', give one DisplayStatus call on all three
				// joined. When one fragment holds both markers, the first branch wins and the
				// block waits for a later '>'.
				if (pData.IndexOf("mode\t", 0) >= 0)
				{
					this._Status = pData;
				}
				else if (pData.IndexOf(">", 0) >= 0)
				{
					this._Status += pData;

					DisplayStatus(this._Status);

					this._Status = string.Empty;
				}
				else
				{
					this._Status += pData;
				}
			}
			catch (Exception ex)
			{
				Logger.Write(ex);
			}
		}

		/// <summary>
		/// 결과 변수를 가지고, 값을 포맷팅한다.
		/// </summary>
		private void DisplayStatus(string pData)
		{
			// The added CRLF makes the split end with an empty element, which stops each while
			// loop below at the end of the text.
			pData += "\r\n";

			try
			{
				string[] Arr = System.Text.RegularExpressions.Regex.Split(pData, "\r\n");

				string[] Data = null;

				for (int i = 0; i < Arr.Length; i++)
				{
					if (Arr[i].IndexOf("DHCP \t:", 0) >= 0)
					{
						ExternalMethod.SetSelectedIndex(cboDHCP, cboDHCP.FindString(Arr[i].Substring(Arr[i].IndexOf(':') + 2)));
					}
					else if (Arr[i].IndexOf("MODE \t:", 0) >= 0)
					{
						ExternalMethod.SetSelectedIndex(cboCommunicationMode, cboCommunicationMode.FindString(Arr[i].Substring(Arr[i].IndexOf(':') + 2)));
					}
					else if (Arr[i].IndexOf("MAC \t:", 0) >= 0)
					{
						ExternalMethod.SetText(mskMACAddress, Arr[i].Substring(Arr[i].IndexOf(':') + 2));
					}
					else if (Arr[i].IndexOf("IP \t:", 0) >= 0)
					{
						ExternalMethod.SetText(txtIPAddress, funcSTR.FixIPAddress(Arr[i].Substring(Arr[i].IndexOf(':') + 2)));
					}
					else if (Arr[i].IndexOf("MASK \t:", 0) >= 0)
					{
						ExternalMethod.SetText(txtSubnetMask, funcSTR.FixIPAddress(Arr[i].Substring(Arr[i].IndexOf(':') + 2)));
					}
					else if (Arr[i].IndexOf("GW \t:", 0) >= 0)
					{
						ExternalMethod.SetText(txtGateway, funcSTR.FixIPAddress(Arr[i].Substring(Arr[i].IndexOf(':') + 2)));
					}
					else if (Arr[i].IndexOf("DNS \t:", 0) >= 0)
					{
						ExternalMethod.SetText(txtDNSServer, funcSTR.FixIPAddress(Arr[i].Substring(Arr[i].IndexOf(':') + 2)));
					}
					else if (Arr[i].IndexOf("COM\tN_PORT\tTYPE\tBAUD", 0) >= 0)
					{
						// After the port table header comes one tab-separated row per port, ending
						// at a blank line. The grid is emptied first, and column 8 is left blank
						// for the RX_COM section to fill.
						ExternalMethod.ClearRows(dgvSetting);

						while (Arr[++i] != string.Empty)
						{
							Data = Arr[i].Split(new char[] { '\t' });

							// A ninth field carries the target. When it is present column 9
							// becomes editable; otherwise the cell shows NORMAL and the column is
							// locked. The last row decides the column's ReadOnly state.
							if (Data.Length > 8)
							{
								ExternalMethod.AddRow(dgvSetting, Data[0], Data[1], Data[2], Data[3], Data[4], Data[5], Data[6].ToUpper(), Data[7].ToUpper(), "", Data[8].ToUpper());
								dgvSetting.Columns[9].ReadOnly = false;
							}
							else
							{
								ExternalMethod.AddRow(dgvSetting, Data[0], Data[1], Data[2], Data[3], Data[4], Data[5], Data[6].ToUpper(), Data[7].ToUpper(), "", "NORMAL");
								dgvSetting.Columns[9].ReadOnly = true;
							}
						}
					}
					else if (Arr[i].IndexOf("RX_COM", 0) >= 0)
					{
						// Each RX_COM row starts with a name whose last character is the port
						// number, followed by one field per COM port. The first ON field sets that
						// row's forward value. Example: a name ending in 2 with ON in field 3 puts
						// COM3 into column 8 of row index 1. With no ON field the value ends as
						// NONE.
						while (Arr[++i] != string.Empty)
						{
							Data = Arr[i].Split(new char[] { '\t' });
							for (int no = 1; no < Data.Length;no++)
							{
								if (Data[no].Trim() == "ON")
								{
									ExternalMethod.SetValue(dgvSetting, 8, funcMath.Vali(ExternalMethod.Right(Data[0], 1)) - 1, "COM" + no);
									break;
								}
								else
								{
									ExternalMethod.SetValue(dgvSetting, 8, funcMath.Vali(ExternalMethod.Right(Data[0], 1)) - 1, "NONE");
								}
							}
						}
					}
					else if (Arr[i].IndexOf("Connection List", 0) >= 0 || Arr[i].IndexOf("Connect List", 0) >= 0)
					{
						// The two lines after the title are skipped, and rows are read until a
						// blank line. A row with three or more fields puts field 2 into column 10
						// of the row numbered by field 0, counting from 1. Shorter lines are
						// checked for one of two model labels, which lock or unlock the forward
						// column.
						i = i + 2;
						while (Arr[i] != string.Empty)
						{
							Data = Arr[i].Split(new char[] { '\t' });

							if (Data.Length > 2)
							{
								ExternalMethod.SetValue(dgvSetting, 10, funcMath.Vali(Data[0]) - 1, Data[2]);
							}
							else
							{
								if (Arr[i].IndexOf("NPDS-02", 0) >= 0)
								{
									dgvSetting.Columns[8].ReadOnly = true;
								}
								else if (Arr[i].IndexOf("NPDS-04", 0) >= 0)
								{
									dgvSetting.Columns[8].ReadOnly = false;
								}
							}
							i++;
						}
					}
				}
			}
			catch (Exception ex)
			{
				Logger.Write(ex);
			}
		}

		#endregion [ Function ]

		#region [ Communication ]

		private void btnConnect_Click(object sender, EventArgs e)
		{
			// Toggles the console link. When connected it disconnects; otherwise it clears the
			// grid and opens the link for the selected tab, serial on the first and TCP on the
			// second.
			if (this._CommunicationConsole != null && this._CommunicationConsole.IsConnected)
			{
				this._CommunicationConsole.Stop();
			}
			else
			{
				dgvSetting.Rows.Clear();
				if (tabSelectCommunication.SelectedIndex == 0)
				{
					this.OpenSerial();
				}
				else
				{
					this.OpenEtherNet();
				}
			}
		}

		/// <summary>
		/// 시리얼 포트 연결을 진행한다.
		/// </summary>
		private void OpenSerial()
		{
			try
			{
				// An empty port name is rejected before any existing link is touched.
				if (this.cboSerialPortName.Text.Trim().Length <= 0)
				{
					ExternalMethod.ShowMessageBox(this, "포트 이름을(를) 입력 하세요.", "알람", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
					this.cboSerialPortName.Focus();
					return;
				}

				this.Cursor = Cursors.WaitCursor;

				// Any previous link is stopped and dropped before a new Serial replaces it.
				if (this._CommunicationConsole != null)
				{
					this._CommunicationConsole.Stop();
					this._CommunicationConsole = null;
				}

				this._CommunicationConsole = new MITETOR.Communication.Serial();

				this._CommunicationConsole.OnConnected += new Connected(_CommunicationConsole_OnConnected);
				this._CommunicationConsole.OnDisConnected += new DisConnected(_CommunicationConsole_OnDisConnected);
				this._CommunicationConsole.OnRecvedBytes += new RecvedBytes(_CommunicationConsole_OnRecvedBytes);
				this._CommunicationConsole.OnSendedBytes += new SendedBytes(_CommunicationConsole_OnSendedBytes);

				// Buffer sizes, Sleep and Type are set before Start. Start then receives the
				// settings as an object array: port name, 115200 baud, no parity, 8 data bits, one
				// stop bit.
				this._CommunicationConsole.TxBufferSize = 1024;
				this._CommunicationConsole.RxBufferSize = 2048;
				this._CommunicationConsole.Sleep = 10;
				this._CommunicationConsole.Type = "COM";

				// The per-connection log is started before the link opens, so it is already alive
				// when the reply handler checks it.
				BeanFactory.Logger.Start(this._CommunicationConsole.LogFilename);

				object[] Parameters = new object[]
			    {
			        cboSerialPortName.Text.Trim(),
			        115200,
			        Parity.None,
			        8,
			        new Serial.WrapStopBits(StopBits.One)
			    };

				// This string is only the status-bar text and repeats the same fixed values.
				string sParameters = string.Format(
				    "{0}, {1}bps, {2}, {3}, {4}, ({5})",
				    cboSerialPortName.Text.Trim(),
				    115200,
				    "None",
				    8,
				    new Serial.WrapStopBits(StopBits.One),
					"None");

				try
				{
					this._CommunicationConsole.Start(Parameters);
				}
				catch (Exception ex)
				{
					// After a failed open the link field is set to null, so later checks find no
					// connection, and the error message is shown.
					this.Cursor = Cursors.Default;
					this._CommunicationConsole = null;

					ExternalMethod.ShowMessageBox(this, ex.Message, "에러", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);

					return;
				}

				this.Cursor = Cursors.Default;

				this.SetParameters(this._CommunicationConsole, sParameters);

			}
			catch (Exception ex)
			{
				this.Cursor = Cursors.Default;
				this._CommunicationConsole = null;
				Logger.Write(ex);
				ExternalMethod.ShowMessageBox(this, ex.Message, "에러", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// TCP를 이용한 포트를 연결하여 사용할수 있도록 함.
		/// </summary>
		private void OpenEtherNet()
		{
			try
			{
				// COMManager와 헷갈림 방지를 위한 대기 커서
				this.Cursor = Cursors.WaitCursor;

				// The old link's handlers are removed before it is stopped, so events raised by
				// its Stop, or after it, do not reach this form.
				if (this._CommunicationConsole != null)
				{
					this._CommunicationConsole.OnConnected -= new Connected(_CommunicationConsole_OnConnected);
					this._CommunicationConsole.OnDisConnected -= new DisConnected(_CommunicationConsole_OnDisConnected);
					this._CommunicationConsole.OnRecvedBytes -= new RecvedBytes(_CommunicationConsole_OnRecvedBytes);
					this._CommunicationConsole.OnSendedBytes -= new SendedBytes(_CommunicationConsole_OnSendedBytes);
					this._CommunicationConsole.Stop();
					this._CommunicationConsole = null;
				}

				this._CommunicationConsole = new TCP();
				this._CommunicationConsole.Type = "TCP";
				this._CommunicationConsole.OnConnected += new Connected(_CommunicationConsole_OnConnected);
				this._CommunicationConsole.OnDisConnected += new DisConnected(_CommunicationConsole_OnDisConnected);
				this._CommunicationConsole.OnRecvedBytes += new RecvedBytes(_CommunicationConsole_OnRecvedBytes);
				this._CommunicationConsole.OnSendedBytes += new SendedBytes(_CommunicationConsole_OnSendedBytes);

				// TCP Start receives, in this order, the host, the port number parsed from
				// txtEthernetPort, client mode, two buffer sizes and a final 50. Port text that is
				// not a number makes Convert.ToInt32 throw, and the outer catch shows that as an
				// error.
				object[] Parameters = new object[]
				{
					txtEthernetAddr.Text.Trim(),
					Convert.ToInt32(txtEthernetPort.Text),
					"Client",
					512,
					2048,
					50
				};

				string sParameters = string.Format(
					"TCP {0}, {1}, {2}, {3}, {4}, {5}",
					txtEthernetAddr.Text.Trim(),
					Convert.ToInt32(txtEthernetPort.Text),
					"Client",
					512,
					2048,
					50);

				// Every TCP connection uses the same fixed log file name.
				this._CommunicationConsole.LogFilename = "DeviceServerManager";

				BeanFactory.Logger.Start(this._CommunicationConsole.LogFilename);
				try
				{
					this._CommunicationConsole.Start(Parameters);
				}
				catch (Exception ex)
				{
					this.Cursor = Cursors.Default;
					this._CommunicationConsole = null;

					MessageBox.Show(this, ex.Message, "에러", MessageBoxButtons.OK, MessageBoxIcon.Hand);

					return;
				}

				this.Cursor = Cursors.Default;

				this.SetParameters(this._CommunicationConsole, sParameters);

			}
			catch (Exception ex)
			{
				this.Cursor = Cursors.Default;
				ExternalMethod.ShowMessageBox(this, ex.Message, "에러", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Rebuilds _SendMessage from the form. Mode and DHCP commands are queued only when their
		/// combo holds a known value. Then come address, mask, gateway and DNS, and then nine
		/// commands for each grid row, with ports numbered from 1. Example: four rows give up to 2
		/// + 4 + 4 × 9 = 42 commands, and row 0 with baud 9600 queues "set com 1 baud 9600".
		/// </summary>
		private void Apply()
		{
			// Clearing first means a repeated Apply never resends commands left over from an
			// earlier run.
			_SendMessage.Clear();
			try
			{
				if (cboCommunicationMode.Text == "TCP/IP")
				{
					_SendMessage.Enqueue("set mode tcp");
				}
				else if (cboCommunicationMode.Text == "UDP/IP")
				{
					_SendMessage.Enqueue("set mode udp");
				}

				if (cboDHCP.Text == "Enabled")
				{
					_SendMessage.Enqueue("set dhcp y");
				}
				else if (cboDHCP.Text == "Disabled")
				{
					_SendMessage.Enqueue("set dhcp n");
				}

				_SendMessage.Enqueue("set ip " + txtIPAddress.Text);
				_SendMessage.Enqueue("set mask " + txtSubnetMask.Text);
				_SendMessage.Enqueue("set gw " + txtGateway.Text);
				_SendMessage.Enqueue("set dns " + txtDNSServer.Text);

				for (int i = 0; i < dgvSetting.Rows.Count; i++)
				{
					_SendMessage.Enqueue(string.Format("set com {0} netport {1}", i + 1, dgvSetting.Rows[i].Cells[1].Value));
					// Combo values are lowercased for the device, so RS485 is sent as rs485.
					_SendMessage.Enqueue(string.Format("set com {0} interface {1}", i + 1, dgvSetting.Rows[i].Cells[2].Value.ToString().ToLower()));
					_SendMessage.Enqueue(string.Format("set com {0} baud {1}", i + 1, dgvSetting.Rows[i].Cells[3].Value));
					_SendMessage.Enqueue(string.Format("set com {0} data {1}", i + 1, dgvSetting.Rows[i].Cells[4].Value));
					_SendMessage.Enqueue(string.Format("set com {0} stop {1}", i + 1, dgvSetting.Rows[i].Cells[5].Value));
					_SendMessage.Enqueue(string.Format("set com {0} parity {1}", i + 1, dgvSetting.Rows[i].Cells[6].Value.ToString().ToLower()));
					_SendMessage.Enqueue(string.Format("set com {0} flow {1}", i + 1, dgvSetting.Rows[i].Cells[7].Value.ToString().ToLower()));

					// NONE becomes "set forward 1 none" for row 0, and COM2 in row 1 becomes "set
					// forward 2 com2".
					if (dgvSetting.Rows[i].Cells[8].Value.ToString() == "NONE")
					{
						_SendMessage.Enqueue(string.Format("set forward {0} none", i + 1));
					}
					else
					{
						_SendMessage.Enqueue(string.Format("set forward {0} {1}", i + 1, dgvSetting.Rows[i].Cells[8].Value.ToString().ToLower()));
					}

					_SendMessage.Enqueue(string.Format("set com {0} target {1}", i + 1, dgvSetting.Rows[i].Cells[9].Value.ToString().ToLower()));

				}

			}
			catch (Exception ex)
			{
				// The queue is emptied, so no part of the settings is sent and saved.
				_SendMessage.Clear();
				Logger.Write(ex);
			}
		}

		#endregion

		/// <summary>
		/// Disposes the designer components only. The links are stopped in frmMain_FormClosed, not
		/// here.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.mnuMain = new System.Windows.Forms.MenuStrip();
			this.M_MenuFile = new System.Windows.Forms.ToolStripMenuItem();
			this.S_MenuOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.S_MenuSave = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.S_MenuExit = new System.Windows.Forms.ToolStripMenuItem();
			this.M_MenuTool = new System.Windows.Forms.ToolStripMenuItem();
			this.S_MenuReboot = new System.Windows.Forms.ToolStripMenuItem();
			this.M_MenuHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.S_MenuInfo = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.tspStatus = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
			this.tslParameters = new System.Windows.Forms.ToolStripStatusLabel();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.tabSelectCommunication = new System.Windows.Forms.TabControl();
			this.tabPageSerial = new System.Windows.Forms.TabPage();
			this.label1 = new System.Windows.Forms.Label();
			this.cboSerialPortName = new System.Windows.Forms.ComboBox();
			this.tabPageTCPIP = new System.Windows.Forms.TabPage();
			this.txtEthernetAddr = new System.Windows.Forms.TextBox();
			this.mskEthernetAddr = new System.Windows.Forms.MaskedTextBox();
			this.txtEthernetPort = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.btnConnect = new System.Windows.Forms.Button();
			this.trvIP = new System.Windows.Forms.TreeView();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label11 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.btnIPFind = new System.Windows.Forms.Button();
			this.tabContent = new System.Windows.Forms.TabControl();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.splitContainer3 = new System.Windows.Forms.SplitContainer();
			this.txtSubnetMask = new System.Windows.Forms.TextBox();
			this.txtDNSServer = new System.Windows.Forms.TextBox();
			this.txtGateway = new System.Windows.Forms.TextBox();
			this.txtIPAddress = new System.Windows.Forms.TextBox();
			this.mskMACAddress = new System.Windows.Forms.MaskedTextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.mskDNSServer = new System.Windows.Forms.MaskedTextBox();
			this.mskGateway = new System.Windows.Forms.MaskedTextBox();
			this.cboCommunicationMode = new System.Windows.Forms.ComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.mskSubnetMask = new System.Windows.Forms.MaskedTextBox();
			this.mskIPAddress = new System.Windows.Forms.MaskedTextBox();
			this.cboDHCP = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.splitContainer5 = new System.Windows.Forms.SplitContainer();
			this.dgvSetting = new System.Windows.Forms.DataGridView();
			this.btnReboot = new System.Windows.Forms.Button();
			this.btnExport = new System.Windows.Forms.Button();
			this.btnImport = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.splitContainer4 = new System.Windows.Forms.SplitContainer();
			this.txtTerminal = new System.Windows.Forms.RichTextBox();
			this.txtCommand = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.dlgFileOpen = new System.Windows.Forms.OpenFileDialog();
			this.dlgFileSave = new System.Windows.Forms.SaveFileDialog();
			this.mnuMain.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			this.tabSelectCommunication.SuspendLayout();
			this.tabPageSerial.SuspendLayout();
			this.tabPageTCPIP.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.tabContent.SuspendLayout();
			this.tabPage3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
			this.splitContainer3.Panel1.SuspendLayout();
			this.splitContainer3.Panel2.SuspendLayout();
			this.splitContainer3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).BeginInit();
			this.splitContainer5.Panel1.SuspendLayout();
			this.splitContainer5.Panel2.SuspendLayout();
			this.splitContainer5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvSetting)).BeginInit();
			this.tabPage4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
			this.splitContainer4.Panel1.SuspendLayout();
			this.splitContainer4.Panel2.SuspendLayout();
			this.splitContainer4.SuspendLayout();
			this.SuspendLayout();
			// 
			// mnuMain
			// 
			this.mnuMain.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mnuMain.BackgroundImage")));
			this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.M_MenuFile,
            this.M_MenuTool,
            this.M_MenuHelp});
			this.mnuMain.Location = new System.Drawing.Point(0, 0);
			this.mnuMain.Name = "mnuMain";
			this.mnuMain.Size = new System.Drawing.Size(1079, 24);
			this.mnuMain.TabIndex = 9;
			this.mnuMain.Text = "menuStrip1";
			// 
			// M_MenuFile
			// 
			this.M_MenuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.S_MenuOpen,
            this.S_MenuSave,
            this.toolStripSeparator1,
            this.S_MenuExit});
			this.M_MenuFile.Name = "M_MenuFile";
			this.M_MenuFile.Size = new System.Drawing.Size(57, 20);
			this.M_MenuFile.Text = "파일(&F)";
			// 
			// S_MenuOpen
			// 
			this.S_MenuOpen.Image = ((System.Drawing.Image)(resources.GetObject("S_MenuOpen.Image")));
			this.S_MenuOpen.Name = "S_MenuOpen";
			this.S_MenuOpen.Size = new System.Drawing.Size(194, 22);
			this.S_MenuOpen.Text = "열기(&O)";
			// 
			// S_MenuSave
			// 
			this.S_MenuSave.Image = ((System.Drawing.Image)(resources.GetObject("S_MenuSave.Image")));
			this.S_MenuSave.Name = "S_MenuSave";
			this.S_MenuSave.Size = new System.Drawing.Size(194, 22);
			this.S_MenuSave.Text = "다른 이름으로 저장(&A)";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(191, 6);
			// 
			// S_MenuExit
			// 
			this.S_MenuExit.Image = ((System.Drawing.Image)(resources.GetObject("S_MenuExit.Image")));
			this.S_MenuExit.Name = "S_MenuExit";
			this.S_MenuExit.Size = new System.Drawing.Size(194, 22);
			this.S_MenuExit.Text = "종료(&X)";
			// 
			// M_MenuTool
			// 
			this.M_MenuTool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.S_MenuReboot});
			this.M_MenuTool.Name = "M_MenuTool";
			this.M_MenuTool.Size = new System.Drawing.Size(57, 20);
			this.M_MenuTool.Text = "도구(&T)";
			// 
			// S_MenuReboot
			// 
			this.S_MenuReboot.Image = ((System.Drawing.Image)(resources.GetObject("S_MenuReboot.Image")));
			this.S_MenuReboot.Name = "S_MenuReboot";
			this.S_MenuReboot.Size = new System.Drawing.Size(129, 22);
			this.S_MenuReboot.Text = "재 부팅(&R)";
			// 
			// M_MenuHelp
			// 
			this.M_MenuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.S_MenuInfo});
			this.M_MenuHelp.Name = "M_MenuHelp";
			this.M_MenuHelp.Size = new System.Drawing.Size(72, 20);
			this.M_MenuHelp.Text = "도움말(&H)";
			// 
			// S_MenuInfo
			// 
			this.S_MenuInfo.Image = ((System.Drawing.Image)(resources.GetObject("S_MenuInfo.Image")));
			this.S_MenuInfo.Name = "S_MenuInfo";
			this.S_MenuInfo.Size = new System.Drawing.Size(114, 22);
			this.S_MenuInfo.Text = "정보(&A)";
			// 
			// statusStrip1
			// 
			this.statusStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tspStatus,
            this.toolStripStatusLabel4,
            this.tslParameters});
			this.statusStrip1.Location = new System.Drawing.Point(0, 719);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(1079, 22);
			this.statusStrip1.TabIndex = 14;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// tspStatus
			// 
			this.tspStatus.AutoSize = false;
			this.tspStatus.Name = "tspStatus";
			this.tspStatus.Size = new System.Drawing.Size(120, 17);
			this.tspStatus.Text = "None";
			// 
			// toolStripStatusLabel4
			// 
			this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
			this.toolStripStatusLabel4.Size = new System.Drawing.Size(10, 17);
			this.toolStripStatusLabel4.Text = "|";
			// 
			// tslParameters
			// 
			this.tslParameters.Name = "tslParameters";
			this.tslParameters.Size = new System.Drawing.Size(217, 17);
			this.tslParameters.Text = "COM1, 115200bps, 8, N, 1, (Xon/Xoff)";
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer1.Location = new System.Drawing.Point(0, 24);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.tabContent);
			this.splitContainer1.Size = new System.Drawing.Size(1079, 695);
			this.splitContainer1.SplitterDistance = 174;
			this.splitContainer1.TabIndex = 15;
			// 
			// splitContainer2
			// 
			this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer2.Location = new System.Drawing.Point(0, 0);
			this.splitContainer2.Name = "splitContainer2";
			this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer2.Panel1
			// 
			this.splitContainer2.Panel1.Controls.Add(this.tabSelectCommunication);
			this.splitContainer2.Panel1.Controls.Add(this.panel3);
			// 
			// splitContainer2.Panel2
			// 
			this.splitContainer2.Panel2.Controls.Add(this.trvIP);
			this.splitContainer2.Panel2.Controls.Add(this.panel1);
			this.splitContainer2.Size = new System.Drawing.Size(174, 695);
			this.splitContainer2.SplitterDistance = 120;
			this.splitContainer2.TabIndex = 0;
			// 
			// tabSelectCommunication
			// 
			this.tabSelectCommunication.Controls.Add(this.tabPageSerial);
			this.tabSelectCommunication.Controls.Add(this.tabPageTCPIP);
			this.tabSelectCommunication.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabSelectCommunication.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.tabSelectCommunication.Location = new System.Drawing.Point(0, 0);
			this.tabSelectCommunication.Name = "tabSelectCommunication";
			this.tabSelectCommunication.SelectedIndex = 0;
			this.tabSelectCommunication.Size = new System.Drawing.Size(174, 94);
			this.tabSelectCommunication.TabIndex = 17;
			// 
			// tabPageSerial
			// 
			this.tabPageSerial.BackColor = System.Drawing.Color.White;
			this.tabPageSerial.Controls.Add(this.label1);
			this.tabPageSerial.Controls.Add(this.cboSerialPortName);
			this.tabPageSerial.Location = new System.Drawing.Point(4, 22);
			this.tabPageSerial.Name = "tabPageSerial";
			this.tabPageSerial.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageSerial.Size = new System.Drawing.Size(166, 68);
			this.tabPageSerial.TabIndex = 0;
			this.tabPageSerial.Text = "Serial";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.label1.Location = new System.Drawing.Point(13, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(46, 12);
			this.label1.TabIndex = 1;
			this.label1.Text = "포트 : ";
			// 
			// cboSerialPortName
			// 
			this.cboSerialPortName.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.cboSerialPortName.FormattingEnabled = true;
			this.cboSerialPortName.Location = new System.Drawing.Point(60, 12);
			this.cboSerialPortName.Name = "cboSerialPortName";
			this.cboSerialPortName.Size = new System.Drawing.Size(86, 20);
			this.cboSerialPortName.TabIndex = 0;
			// 
			// tabPageTCPIP
			// 
			this.tabPageTCPIP.BackColor = System.Drawing.Color.White;
			this.tabPageTCPIP.Controls.Add(this.txtEthernetAddr);
			this.tabPageTCPIP.Controls.Add(this.mskEthernetAddr);
			this.tabPageTCPIP.Controls.Add(this.txtEthernetPort);
			this.tabPageTCPIP.Controls.Add(this.label3);
			this.tabPageTCPIP.Controls.Add(this.label2);
			this.tabPageTCPIP.Location = new System.Drawing.Point(4, 22);
			this.tabPageTCPIP.Name = "tabPageTCPIP";
			this.tabPageTCPIP.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageTCPIP.Size = new System.Drawing.Size(166, 68);
			this.tabPageTCPIP.TabIndex = 1;
			this.tabPageTCPIP.Text = "TCP/IP";
			// 
			// txtEthernetAddr
			// 
			this.txtEthernetAddr.Location = new System.Drawing.Point(43, 10);
			this.txtEthernetAddr.Name = "txtEthernetAddr";
			this.txtEthernetAddr.Size = new System.Drawing.Size(95, 21);
			this.txtEthernetAddr.TabIndex = 8;
			// 
			// mskEthernetAddr
			// 
			this.mskEthernetAddr.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.mskEthernetAddr.Location = new System.Drawing.Point(11, 53);
			this.mskEthernetAddr.Mask = "###.###.###.###";
			this.mskEthernetAddr.Name = "mskEthernetAddr";
			this.mskEthernetAddr.Size = new System.Drawing.Size(95, 21);
			this.mskEthernetAddr.TabIndex = 7;
			this.mskEthernetAddr.Visible = false;
			// 
			// txtEthernetPort
			// 
			this.txtEthernetPort.Enabled = false;
			this.txtEthernetPort.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.txtEthernetPort.Location = new System.Drawing.Point(99, 33);
			this.txtEthernetPort.Name = "txtEthernetPort";
			this.txtEthernetPort.Size = new System.Drawing.Size(39, 21);
			this.txtEthernetPort.TabIndex = 6;
			this.txtEthernetPort.Text = "7000";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(9, 38);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(35, 12);
			this.label3.TabIndex = 4;
			this.label3.Text = "Port :";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(9, 13);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(28, 12);
			this.label2.TabIndex = 3;
			this.label2.Text = "IP : ";
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.White;
			this.panel3.Controls.Add(this.btnConnect);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel3.Location = new System.Drawing.Point(0, 94);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(174, 26);
			this.panel3.TabIndex = 3;
			// 
			// btnConnect
			// 
			this.btnConnect.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnConnect.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.btnConnect.Image = ((System.Drawing.Image)(resources.GetObject("btnConnect.Image")));
			this.btnConnect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnConnect.Location = new System.Drawing.Point(65, 0);
			this.btnConnect.Name = "btnConnect";
			this.btnConnect.Size = new System.Drawing.Size(109, 26);
			this.btnConnect.TabIndex = 3;
			this.btnConnect.Text = "접속  ";
			this.btnConnect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnConnect.UseVisualStyleBackColor = true;
			// 
			// trvIP
			// 
			this.trvIP.Dock = System.Windows.Forms.DockStyle.Fill;
			this.trvIP.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.trvIP.Location = new System.Drawing.Point(0, 69);
			this.trvIP.Name = "trvIP";
			this.trvIP.Size = new System.Drawing.Size(174, 502);
			this.trvIP.TabIndex = 6;
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.label11);
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(174, 69);
			this.panel1.TabIndex = 0;
			// 
			// label11
			// 
			this.label11.BackColor = System.Drawing.SystemColors.Control;
			this.label11.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.label11.Font = new System.Drawing.Font("굴림", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.label11.Location = new System.Drawing.Point(0, 3);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(172, 38);
			this.label11.TabIndex = 10;
			this.label11.Text = "Device Server 찾기";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.White;
			this.panel2.Controls.Add(this.btnIPFind);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(0, 41);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(172, 26);
			this.panel2.TabIndex = 9;
			// 
			// btnIPFind
			// 
			this.btnIPFind.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnIPFind.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.btnIPFind.Image = ((System.Drawing.Image)(resources.GetObject("btnIPFind.Image")));
			this.btnIPFind.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnIPFind.Location = new System.Drawing.Point(63, 0);
			this.btnIPFind.Name = "btnIPFind";
			this.btnIPFind.Size = new System.Drawing.Size(109, 26);
			this.btnIPFind.TabIndex = 8;
			this.btnIPFind.Text = "찾기  ";
			this.btnIPFind.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnIPFind.UseVisualStyleBackColor = true;
			// 
			// tabContent
			// 
			this.tabContent.Controls.Add(this.tabPage3);
			this.tabContent.Controls.Add(this.tabPage4);
			this.tabContent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabContent.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.tabContent.Location = new System.Drawing.Point(0, 0);
			this.tabContent.Name = "tabContent";
			this.tabContent.SelectedIndex = 0;
			this.tabContent.Size = new System.Drawing.Size(901, 695);
			this.tabContent.TabIndex = 0;
			// 
			// tabPage3
			// 
			this.tabPage3.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.tabPage3.Controls.Add(this.splitContainer3);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage3.Size = new System.Drawing.Size(893, 669);
			this.tabPage3.TabIndex = 0;
			this.tabPage3.Text = "설정";
			// 
			// splitContainer3
			// 
			this.splitContainer3.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer3.Location = new System.Drawing.Point(3, 3);
			this.splitContainer3.Name = "splitContainer3";
			this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer3.Panel1
			// 
			this.splitContainer3.Panel1.BackColor = System.Drawing.Color.White;
			this.splitContainer3.Panel1.Controls.Add(this.txtSubnetMask);
			this.splitContainer3.Panel1.Controls.Add(this.txtDNSServer);
			this.splitContainer3.Panel1.Controls.Add(this.txtGateway);
			this.splitContainer3.Panel1.Controls.Add(this.txtIPAddress);
			this.splitContainer3.Panel1.Controls.Add(this.mskMACAddress);
			this.splitContainer3.Panel1.Controls.Add(this.label12);
			this.splitContainer3.Panel1.Controls.Add(this.mskDNSServer);
			this.splitContainer3.Panel1.Controls.Add(this.mskGateway);
			this.splitContainer3.Panel1.Controls.Add(this.cboCommunicationMode);
			this.splitContainer3.Panel1.Controls.Add(this.label8);
			this.splitContainer3.Panel1.Controls.Add(this.label9);
			this.splitContainer3.Panel1.Controls.Add(this.label10);
			this.splitContainer3.Panel1.Controls.Add(this.mskSubnetMask);
			this.splitContainer3.Panel1.Controls.Add(this.mskIPAddress);
			this.splitContainer3.Panel1.Controls.Add(this.cboDHCP);
			this.splitContainer3.Panel1.Controls.Add(this.label7);
			this.splitContainer3.Panel1.Controls.Add(this.label6);
			this.splitContainer3.Panel1.Controls.Add(this.label5);
			// 
			// splitContainer3.Panel2
			// 
			this.splitContainer3.Panel2.Controls.Add(this.splitContainer5);
			this.splitContainer3.Size = new System.Drawing.Size(887, 663);
			this.splitContainer3.SplitterDistance = 99;
			this.splitContainer3.TabIndex = 0;
			// 
			// txtSubnetMask
			// 
			this.txtSubnetMask.Location = new System.Drawing.Point(149, 60);
			this.txtSubnetMask.Name = "txtSubnetMask";
			this.txtSubnetMask.Size = new System.Drawing.Size(95, 21);
			this.txtSubnetMask.TabIndex = 19;
			// 
			// txtDNSServer
			// 
			this.txtDNSServer.Location = new System.Drawing.Point(426, 60);
			this.txtDNSServer.Name = "txtDNSServer";
			this.txtDNSServer.Size = new System.Drawing.Size(95, 21);
			this.txtDNSServer.TabIndex = 18;
			// 
			// txtGateway
			// 
			this.txtGateway.Location = new System.Drawing.Point(426, 33);
			this.txtGateway.Name = "txtGateway";
			this.txtGateway.Size = new System.Drawing.Size(95, 21);
			this.txtGateway.TabIndex = 17;
			// 
			// txtIPAddress
			// 
			this.txtIPAddress.Location = new System.Drawing.Point(149, 33);
			this.txtIPAddress.Name = "txtIPAddress";
			this.txtIPAddress.Size = new System.Drawing.Size(95, 21);
			this.txtIPAddress.TabIndex = 16;
			// 
			// mskMACAddress
			// 
			this.mskMACAddress.Enabled = false;
			this.mskMACAddress.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.mskMACAddress.Location = new System.Drawing.Point(660, 8);
			this.mskMACAddress.Mask = "&&.&&.&&.&&.&&.&&";
			this.mskMACAddress.Name = "mskMACAddress";
			this.mskMACAddress.Size = new System.Drawing.Size(105, 21);
			this.mskMACAddress.TabIndex = 15;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.label12.Location = new System.Drawing.Point(553, 12);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(110, 12);
			this.label12.TabIndex = 14;
			this.label12.Text = "MAC Address : ";
			// 
			// mskDNSServer
			// 
			this.mskDNSServer.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.mskDNSServer.Location = new System.Drawing.Point(426, 60);
			this.mskDNSServer.Mask = "###.###.###.###";
			this.mskDNSServer.Name = "mskDNSServer";
			this.mskDNSServer.Size = new System.Drawing.Size(95, 21);
			this.mskDNSServer.TabIndex = 13;
			// 
			// mskGateway
			// 
			this.mskGateway.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.mskGateway.Location = new System.Drawing.Point(426, 33);
			this.mskGateway.Mask = "###.###.###.###";
			this.mskGateway.Name = "mskGateway";
			this.mskGateway.Size = new System.Drawing.Size(95, 21);
			this.mskGateway.TabIndex = 12;
			// 
			// cboCommunicationMode
			// 
			this.cboCommunicationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboCommunicationMode.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.cboCommunicationMode.FormattingEnabled = true;
			this.cboCommunicationMode.Location = new System.Drawing.Point(426, 8);
			this.cboCommunicationMode.Name = "cboCommunicationMode";
			this.cboCommunicationMode.Size = new System.Drawing.Size(95, 20);
			this.cboCommunicationMode.TabIndex = 11;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.label8.Location = new System.Drawing.Point(264, 68);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(90, 12);
			this.label8.TabIndex = 10;
			this.label8.Text = "DNS Server :";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.label9.Location = new System.Drawing.Point(264, 39);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(72, 12);
			this.label9.TabIndex = 9;
			this.label9.Text = "Gateway :";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.label10.Location = new System.Drawing.Point(264, 11);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(77, 12);
			this.label10.TabIndex = 8;
			this.label10.Text = "접속 모드 : ";
			// 
			// mskSubnetMask
			// 
			this.mskSubnetMask.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.mskSubnetMask.Location = new System.Drawing.Point(149, 60);
			this.mskSubnetMask.Mask = "###.###.###.###";
			this.mskSubnetMask.Name = "mskSubnetMask";
			this.mskSubnetMask.Size = new System.Drawing.Size(95, 21);
			this.mskSubnetMask.TabIndex = 7;
			// 
			// mskIPAddress
			// 
			this.mskIPAddress.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.mskIPAddress.Location = new System.Drawing.Point(149, 33);
			this.mskIPAddress.Mask = "000.000.000.000";
			this.mskIPAddress.Name = "mskIPAddress";
			this.mskIPAddress.Size = new System.Drawing.Size(95, 21);
			this.mskIPAddress.TabIndex = 6;
			// 
			// cboDHCP
			// 
			this.cboDHCP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboDHCP.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.cboDHCP.FormattingEnabled = true;
			this.cboDHCP.Location = new System.Drawing.Point(149, 8);
			this.cboDHCP.Name = "cboDHCP";
			this.cboDHCP.Size = new System.Drawing.Size(95, 20);
			this.cboDHCP.TabIndex = 3;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.label7.Location = new System.Drawing.Point(8, 68);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(100, 12);
			this.label7.TabIndex = 2;
			this.label7.Text = "Subnet Mask :";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.label6.Location = new System.Drawing.Point(8, 39);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(92, 12);
			this.label6.TabIndex = 1;
			this.label6.Text = "IP Address : ";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.label5.Location = new System.Drawing.Point(8, 11);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(57, 12);
			this.label5.TabIndex = 0;
			this.label5.Text = "DHCP : ";
			// 
			// splitContainer5
			// 
			this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer5.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.splitContainer5.Location = new System.Drawing.Point(0, 0);
			this.splitContainer5.Name = "splitContainer5";
			this.splitContainer5.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer5.Panel1
			// 
			this.splitContainer5.Panel1.Controls.Add(this.dgvSetting);
			// 
			// splitContainer5.Panel2
			// 
			this.splitContainer5.Panel2.BackColor = System.Drawing.Color.White;
			this.splitContainer5.Panel2.Controls.Add(this.btnReboot);
			this.splitContainer5.Panel2.Controls.Add(this.btnExport);
			this.splitContainer5.Panel2.Controls.Add(this.btnImport);
			this.splitContainer5.Panel2.Controls.Add(this.btnApply);
			this.splitContainer5.Size = new System.Drawing.Size(887, 560);
			this.splitContainer5.SplitterDistance = 523;
			this.splitContainer5.TabIndex = 0;
			// 
			// dgvSetting
			// 
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvSetting.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dgvSetting.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvSetting.DefaultCellStyle = dataGridViewCellStyle2;
			this.dgvSetting.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvSetting.Location = new System.Drawing.Point(0, 0);
			this.dgvSetting.Name = "dgvSetting";
			this.dgvSetting.RowTemplate.Height = 23;
			this.dgvSetting.Size = new System.Drawing.Size(887, 523);
			this.dgvSetting.TabIndex = 1;
			// 
			// btnReboot
			// 
			this.btnReboot.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnReboot.Image = ((System.Drawing.Image)(resources.GetObject("btnReboot.Image")));
			this.btnReboot.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnReboot.Location = new System.Drawing.Point(206, 0);
			this.btnReboot.Name = "btnReboot";
			this.btnReboot.Size = new System.Drawing.Size(103, 33);
			this.btnReboot.TabIndex = 22;
			this.btnReboot.Text = "재 시작";
			this.btnReboot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnReboot.UseVisualStyleBackColor = true;
			// 
			// btnExport
			// 
			this.btnExport.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnExport.Image = ((System.Drawing.Image)(resources.GetObject("btnExport.Image")));
			this.btnExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnExport.Location = new System.Drawing.Point(103, 0);
			this.btnExport.Name = "btnExport";
			this.btnExport.Size = new System.Drawing.Size(103, 33);
			this.btnExport.TabIndex = 21;
			this.btnExport.Text = "내보내기";
			this.btnExport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnExport.UseVisualStyleBackColor = true;
			// 
			// btnImport
			// 
			this.btnImport.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnImport.Image = ((System.Drawing.Image)(resources.GetObject("btnImport.Image")));
			this.btnImport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnImport.Location = new System.Drawing.Point(0, 0);
			this.btnImport.Name = "btnImport";
			this.btnImport.Size = new System.Drawing.Size(103, 33);
			this.btnImport.TabIndex = 20;
			this.btnImport.Text = "불러오기";
			this.btnImport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnImport.UseVisualStyleBackColor = true;
			// 
			// btnApply
			// 
			this.btnApply.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnApply.Image = ((System.Drawing.Image)(resources.GetObject("btnApply.Image")));
			this.btnApply.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnApply.Location = new System.Drawing.Point(784, 0);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(103, 33);
			this.btnApply.TabIndex = 19;
			this.btnApply.Text = "적용";
			this.btnApply.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnApply.UseVisualStyleBackColor = true;
			// 
			// tabPage4
			// 
			this.tabPage4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			this.tabPage4.Controls.Add(this.splitContainer4);
			this.tabPage4.Location = new System.Drawing.Point(4, 22);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage4.Size = new System.Drawing.Size(893, 669);
			this.tabPage4.TabIndex = 1;
			this.tabPage4.Text = "명령어";
			// 
			// splitContainer4
			// 
			this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer4.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.splitContainer4.Location = new System.Drawing.Point(3, 3);
			this.splitContainer4.Name = "splitContainer4";
			this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer4.Panel1
			// 
			this.splitContainer4.Panel1.Controls.Add(this.txtTerminal);
			// 
			// splitContainer4.Panel2
			// 
			this.splitContainer4.Panel2.Controls.Add(this.txtCommand);
			this.splitContainer4.Panel2.Controls.Add(this.label4);
			this.splitContainer4.Size = new System.Drawing.Size(887, 663);
			this.splitContainer4.SplitterDistance = 634;
			this.splitContainer4.TabIndex = 1;
			// 
			// txtTerminal
			// 
			this.txtTerminal.BackColor = System.Drawing.SystemColors.HotTrack;
			this.txtTerminal.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtTerminal.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.txtTerminal.Location = new System.Drawing.Point(0, 0);
			this.txtTerminal.Name = "txtTerminal";
			this.txtTerminal.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
			this.txtTerminal.Size = new System.Drawing.Size(887, 634);
			this.txtTerminal.TabIndex = 0;
			this.txtTerminal.Text = "";
			// 
			// txtCommand
			// 
			this.txtCommand.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtCommand.Location = new System.Drawing.Point(76, 0);
			this.txtCommand.Name = "txtCommand";
			this.txtCommand.Size = new System.Drawing.Size(811, 21);
			this.txtCommand.TabIndex = 6;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Dock = System.Windows.Forms.DockStyle.Left;
			this.label4.Location = new System.Drawing.Point(0, 0);
			this.label4.Name = "label4";
			this.label4.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
			this.label4.Size = new System.Drawing.Size(76, 18);
			this.label4.TabIndex = 5;
			this.label4.Text = "Command : ";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// dlgFileOpen
			// 
			this.dlgFileOpen.FileName = "openFileDialog1";
			// 
			// frmMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1079, 741);
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.mnuMain);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmMain";
			this.Text = "Device Server Manager";
			this.mnuMain.ResumeLayout(false);
			this.mnuMain.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
			this.splitContainer2.ResumeLayout(false);
			this.tabSelectCommunication.ResumeLayout(false);
			this.tabPageSerial.ResumeLayout(false);
			this.tabPageSerial.PerformLayout();
			this.tabPageTCPIP.ResumeLayout(false);
			this.tabPageTCPIP.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.tabContent.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.splitContainer3.Panel1.ResumeLayout(false);
			this.splitContainer3.Panel1.PerformLayout();
			this.splitContainer3.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
			this.splitContainer3.ResumeLayout(false);
			this.splitContainer5.Panel1.ResumeLayout(false);
			this.splitContainer5.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).EndInit();
			this.splitContainer5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvSetting)).EndInit();
			this.tabPage4.ResumeLayout(false);
			this.splitContainer4.Panel1.ResumeLayout(false);
			this.splitContainer4.Panel2.ResumeLayout(false);
			this.splitContainer4.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
			this.splitContainer4.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion Designer generated code
	}
}
