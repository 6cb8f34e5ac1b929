using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using MITETOR;
using MITETOR.Communication;
using WELVOBEX;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MITETOR.Tests
{
	/// <summary>
	/// The main window as Program makes it, shown on the test's thread, with its private parts
	/// reached by reflection. A fresh device stand-in state comes with each one.
	/// </summary>
	public sealed class App : IDisposable
	{
		private const BindingFlags ANY = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

		public readonly frmMain Form;

		public App()
		{
			CloseLog();
			Stand.Server.Device = new DeviceServer.Device();
			this.Form = new frmMain();
			this.Form.Show();
			Pump(100);
		}

		/// <summary>
		/// frmMain opens the "MAIN" log once per process; this closes it so a new window opens it
		/// anew.
		/// </summary>
		public static void CloseLog()
		{
			if (Field(typeof(Loggers), null, "mHsLoggers") != null && Loggers.GetLogger("MAIN") != null)
			{
				Loggers.GetLogger("MAIN").Close();
			}
			typeof(Loggers).GetField("mHsLoggers", ANY).SetValue(null, null);
		}

		public static object Field(Type pType, object pTarget, string pName)
		{
			return pType.GetField(pName, ANY).GetValue(pTarget);
		}

		public T Get<T>(string pName)
		{
			return (T)Field(typeof(frmMain), this.Form, pName);
		}

		public void Set(string pName, object pValue)
		{
			typeof(frmMain).GetField(pName, ANY).SetValue(this.Form, pValue);
		}

		public object Call(string pName, params object[] pArgs)
		{
			return typeof(frmMain).GetMethod(pName, ANY).Invoke(this.Form, pArgs);
		}

		/// <summary>
		/// Raises a control's event through its protected On... method, so the wired handler runs.
		/// </summary>
		public static void Raise(object pControl, string pOnMethod, object pArgs)
		{
			pControl.GetType().GetMethod(pOnMethod, ANY, null, new Type[] { pArgs.GetType() }, null).Invoke(pControl, new object[] { pArgs });
		}

		public static bool Until(Func<bool> pDone, int pMilliseconds = 5000)
		{
			Stopwatch lWatch = Stopwatch.StartNew();
			while (lWatch.ElapsedMilliseconds < pMilliseconds)
			{
				Application.DoEvents();
				if (pDone())
				{
					return true;
				}
				Thread.Sleep(10);
			}
			return pDone();
		}

		public static void Pump(int pMilliseconds)
		{
			Until(() => false, pMilliseconds);
		}

		public Common Link
		{
			get { return this.Get<Common>("_CommunicationConsole"); }
		}

		public DataGridView Grid
		{
			get { return this.Get<DataGridView>("dgvSetting"); }
		}

		public string Status
		{
			get { return this.Get<ToolStripStatusLabel>("tspStatus").Text; }
		}

		public string Cell(int pRow, int pColumn)
		{
			return Convert.ToString(this.Grid.Rows[pRow].Cells[pColumn].Value);
		}

		public void ConnectTcp()
		{
			this.Get<TabControl>("tabSelectCommunication").SelectedIndex = 1;
			this.Get<TextBox>("txtEthernetAddr").Text = "127.0.0.1";
			this.Get<Button>("btnConnect").PerformClick();
			Assert.True(Until(() => this.Status == "Connected"), "not connected");
		}

		/// <summary>
		/// Types a command in the 명령어 box and presses Enter.
		/// </summary>
		public void Type(string pCommand)
		{
			TextBox lBox = this.Get<TextBox>("txtCommand");
			lBox.Text = pCommand;
			Raise(lBox, "OnKeyUp", new KeyEventArgs(Keys.Return));
		}

		/// <summary>
		/// Connects over TCP and asks for the status, until the grid shows the device's ports.
		/// </summary>
		public void ConnectAndShow()
		{
			this.ConnectTcp();
			this.Type("s");
			Assert.True(Until(() => this.Grid.Rows.Count == 4 && this.Cell(3, 10) != ""), "no status");
		}

		public void Dispose()
		{
			this.Form.Close();
			this.Form.Dispose();
			Pump(50);
		}
	}

	/// <summary>
	/// The device stand-in, started once for the test run on the machine's loopback.
	/// </summary>
	public static class Stand
	{
		private static DeviceServer.Server sServer;

		public static DeviceServer.Server Server
		{
			get
			{
				if (sServer == null)
				{
					sServer = new DeviceServer.Server();
					sServer.Start();
				}
				return sServer;
			}
		}

		/// <summary>
		/// Asks the stand-in directly, as a second console would.
		/// </summary>
		public static string Ask(string pCommand)
		{
			return string.Join("\r\n", Server.Device.Execute(pCommand));
		}
	}

	/// <summary>
	/// Answers the modal windows that open while it lives: message boxes (their text is kept and
	/// the named button pressed, else the first), file dialogs (given FileName) and any other form
	/// (closed).
	/// </summary>
	public sealed class Dialogs : IDisposable
	{
		public readonly List<string> Texts = new List<string>();
		public readonly List<string> FileNames = new List<string>();
		public string Button = "OK";
		public string FileName;

		private readonly System.Windows.Forms.Timer mTimer = new System.Windows.Forms.Timer();
		private readonly HashSet<Form> mDone = new HashSet<Form>();

		public Dialogs()
		{
			this.mTimer.Interval = 50;
			this.mTimer.Tick += this.OnTick;
			this.mTimer.Start();
		}

		private void OnTick(object sender, EventArgs e)
		{
			foreach (Form lForm in Application.OpenForms.Cast<Form>().ToList())
			{
				if (lForm is frmMain || !lForm.Visible || !this.mDone.Add(lForm))
				{
					continue;
				}
				string lKind = lForm.GetType().Name;
				if (lKind == "MessageBoxForm")
				{
					this.Texts.Add((string)App.Field(lForm.GetType(), lForm, "msgbox_text"));
					Button[] lButtons = ((Button[])App.Field(lForm.GetType(), lForm, "buttons")).Where(b => b != null).ToArray();
					(lButtons.FirstOrDefault(b => b.Text.Replace("&", "") == this.Button) ?? lButtons[0]).PerformClick();
				}
				else if (lKind == "DialogForm")
				{
					FileDialog lDialog = (FileDialog)App.Field(lForm.GetType(), lForm, "owner");
					this.FileNames.Add(lDialog.FileName);
					((ComboBox)App.Field(typeof(FileDialog), lDialog, "fileNameComboBox")).Text = this.FileName;
					lForm.AcceptButton.PerformClick();
				}
				else
				{
					this.Texts.Add(lForm.GetType().Name + ": " + string.Join(" ", lForm.Controls.Cast<Control>().Select(c => c.Text)));
					lForm.Close();
				}
			}
		}

		public void Dispose()
		{
			this.mTimer.Stop();
			this.mTimer.Dispose();
		}
	}

	/// <summary>
	/// A serial line: a socat pty pair, one end for the program, the other for the stand-in.
	/// </summary>
	public sealed class PtyPair : IDisposable
	{
		public readonly string ProgramEnd;
		public readonly string DeviceEnd;
		private readonly Process mSocat;

		public PtyPair()
		{
			string lFolder = Path.Combine(Path.GetTempPath(), "mitetor-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(lFolder);
			this.ProgramEnd = Path.Combine(lFolder, "ttyDS0");
			this.DeviceEnd = Path.Combine(lFolder, "ttyDS1");
			this.mSocat = Process.Start(new ProcessStartInfo("socat",
				string.Format("pty,raw,echo=0,link={0} pty,raw,echo=0,link={1}", this.ProgramEnd, this.DeviceEnd)) { UseShellExecute = false });
			Assert.True(App.Until(() => File.Exists(this.ProgramEnd) && File.Exists(this.DeviceEnd)), "socat made no pty pair");
		}

		public void Dispose()
		{
			if (!this.mSocat.HasExited)
			{
				this.mSocat.Kill();
			}
			this.mSocat.WaitForExit();
		}
	}
}
