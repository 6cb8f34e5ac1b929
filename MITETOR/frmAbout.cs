/*
 * A fixed-size About dialog that shows the running application's product name and version; its one
 * button closes it with OK on Enter or Escape.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MITETOR
{
	/// <summary>
	/// 프로그램 정보 (도움말 > 정보)
	/// </summary>
	public class frmAbout : Form
	{
		private System.Windows.Forms.Label lblProduct;

		private System.Windows.Forms.Label lblVersion;

		private System.Windows.Forms.Button btnClose;

		public frmAbout()
		{
			this.InitializeComponent();

			this.lblProduct.Text = Application.ProductName;
			this.lblVersion.Text = string.Format("Version {0}", Application.ProductVersion);
		}

		private void InitializeComponent()
		{
			this.lblProduct = new System.Windows.Forms.Label();
			this.lblVersion = new System.Windows.Forms.Label();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblProduct
			// 
			this.lblProduct.Font = new System.Drawing.Font("굴림", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lblProduct.Location = new System.Drawing.Point(12, 15);
			this.lblProduct.Name = "lblProduct";
			this.lblProduct.Size = new System.Drawing.Size(260, 20);
			// 
			// lblVersion
			// 
			this.lblVersion.Location = new System.Drawing.Point(12, 45);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(260, 16);
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnClose.Location = new System.Drawing.Point(197, 75);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 25);
			this.btnClose.Text = "닫기";
			// 
			// frmAbout
			// 
			this.AcceptButton = this.btnClose;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(284, 112);
			this.Controls.Add(this.lblProduct);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAbout";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "정보";
			this.ResumeLayout(false);
		}
	}
}
