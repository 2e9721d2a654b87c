/*
 * Builds a fixed-size About dialog in code: a label with "PFIM Interface" and Form1.version, and
 * an OK button, centred on the parent form.
 */
using System;
using System.Windows.Forms;

namespace PFIM
{
	/// <summary>
	/// The "? > About" dialog.
	/// </summary>
	public class About : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.Button buttonOK;

		public About()
		{
			this.labelTitle = new System.Windows.Forms.Label();
			this.buttonOK = new System.Windows.Forms.Button();
			this.labelTitle.Location = new System.Drawing.Point(16, 16);
			this.labelTitle.Size = new System.Drawing.Size(264, 24);
			this.labelTitle.Text = "PFIM Interface " + Form1.version;
			this.buttonOK.Location = new System.Drawing.Point(104, 56);
			this.buttonOK.Size = new System.Drawing.Size(88, 24);
			this.buttonOK.Text = "OK";
			// With this DialogResult a click closes a ShowDialog call with OK, and AcceptButton
			// lets Return do the same.
			this.buttonOK.DialogResult = DialogResult.OK;
			this.AcceptButton = this.buttonOK;
			this.ClientSize = new System.Drawing.Size(296, 96);
			this.Controls.Add(this.labelTitle);
			this.Controls.Add(this.buttonOK);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "About";
		}
	}
}
