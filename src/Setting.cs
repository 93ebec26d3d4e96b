/*
 * A dialog that loads the WindowMode registry value into a checkbox and writes it back only when
 * OK is clicked. Cancel closes it without saving.
 */
using System;
using System.Windows.Forms;

namespace Update
{
	// The game's settings: Window Mode, kept in the registry as "WindowMode" (0/1).
	public class Setting : System.Windows.Forms.Form
	{
		private System.Windows.Forms.CheckBox chkWindowMode;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		public Setting()
		{
			InitializeComponent();
			chkWindowMode.Checked = CRegistry.GetValueInt("WindowMode") != 0;
			btnOK.Click += (s, e) => CRegistry.Update("WindowMode", chkWindowMode.Checked ? 1 : 0);
		}

		private void InitializeComponent()
		{
			chkWindowMode = new System.Windows.Forms.CheckBox();
			btnOK = new System.Windows.Forms.Button();
			btnCancel = new System.Windows.Forms.Button();
			SuspendLayout();

			chkWindowMode.Location = new System.Drawing.Point(20, 20);
			chkWindowMode.Name = "chkWindowMode";
			chkWindowMode.Size = new System.Drawing.Size(200, 24);
			chkWindowMode.Text = "Window Mode";

			btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			btnOK.Location = new System.Drawing.Point(60, 60);
			btnOK.Name = "btnOK";
			btnOK.Size = new System.Drawing.Size(75, 25);
			btnOK.Text = "OK";

			btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			btnCancel.Location = new System.Drawing.Point(145, 60);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new System.Drawing.Size(75, 25);
			btnCancel.Text = "Cancel";

			AcceptButton = btnOK;
			CancelButton = btnCancel;
			ClientSize = new System.Drawing.Size(240, 100);
			this.Controls.Add(this.chkWindowMode);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "Setting";
			StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			Text = "Setting";
			ResumeLayout(false);
		}
	}
}
