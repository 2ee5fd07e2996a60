/*
 * Shows an exception in a fixed-size dialog, with the message on one tab and the extra details,
 * source and stack trace on the other. ShowDialog(Exception, String) fills both boxes, builds a
 * URL-encoded query string and shows the form modally. The e-mail link passes that string to
 * Browser.OpenSupportUrl, so it has data only after that overload has run.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using ApexBaseClasses;

namespace InstantHR
{
	/// <summary>
	/// Summary description for frmError.
	/// </summary>
	public class frmError : System.Windows.Forms.Form
	{
		private System.Windows.Forms.LinkLabel linkEmail;
		protected System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tpDescription;
		private System.Windows.Forms.TabPage tpDetails;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.TextBox txtDetails;

		/// <summary>
		/// Starts null. Concatenation treats null as empty, so the first part built begins the
		/// string with "?".
		/// </summary>
		private string m_tQuerystring;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmError()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.linkEmail = new System.Windows.Forms.LinkLabel();
            this.btnClose = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpDescription = new System.Windows.Forms.TabPage();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.tpDetails = new System.Windows.Forms.TabPage();
            this.txtDetails = new System.Windows.Forms.TextBox();
            this.tabControl1.SuspendLayout();
            this.tpDescription.SuspendLayout();
            this.tpDetails.SuspendLayout();
            this.SuspendLayout();
            //
            // linkEmail
            //
            this.linkEmail.Location = new System.Drawing.Point(6, 196);
            this.linkEmail.Name = "linkEmail";
            this.linkEmail.Size = new System.Drawing.Size(155, 15);
            this.linkEmail.TabIndex = 1;
            this.linkEmail.TabStop = true;
            this.linkEmail.Text = "Click here to e-mail support.";
            this.linkEmail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkEmail_LinkClicked);
            //
            // btnClose
            //
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(257, 193);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(84, 26);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "&Close";
            //
            // tabControl1
            //
            this.tabControl1.Controls.Add(this.tpDescription);
            this.tabControl1.Controls.Add(this.tpDetails);
            this.tabControl1.Location = new System.Drawing.Point(3, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(338, 183);
            this.tabControl1.TabIndex = 0;
            //
            // tpDescription
            //
            this.tpDescription.Controls.Add(this.txtDescription);
            this.tpDescription.Location = new System.Drawing.Point(4, 22);
            this.tpDescription.Name = "tpDescription";
            this.tpDescription.Size = new System.Drawing.Size(330, 157);
            this.tpDescription.TabIndex = 0;
            this.tpDescription.Text = "Description";
            //
            // txtDescription
            //
            this.txtDescription.Location = new System.Drawing.Point(3, 3);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescription.Size = new System.Drawing.Size(327, 153);
            this.txtDescription.TabIndex = 1;
            this.txtDescription.Text = "";
            this.txtDescription.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDescription_KeyPress);
            //
            // tpDetails
            //
            this.tpDetails.Controls.Add(this.txtDetails);
            this.tpDetails.Location = new System.Drawing.Point(4, 22);
            this.tpDetails.Name = "tpDetails";
            this.tpDetails.Size = new System.Drawing.Size(330, 157);
            this.tpDetails.TabIndex = 1;
            this.tpDetails.Text = "Details";
            //
            // txtDetails
            //
            this.txtDetails.Location = new System.Drawing.Point(3, 3);
            this.txtDetails.Multiline = true;
            this.txtDetails.Name = "txtDetails";
            this.txtDetails.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDetails.Size = new System.Drawing.Size(327, 153);
            this.txtDetails.TabIndex = 2;
            this.txtDetails.Text = "";
            //
            // frmError
            //
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(342, 221);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.linkEmail);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmError";
            this.ShowInTaskbar = false;
            this.Text = "Error";
            this.TopMost = true;
            this.tabControl1.ResumeLayout(false);
            this.tpDescription.ResumeLayout(false);
            this.tpDetails.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		#endregion

		public void ShowDialog(Exception e, String additionalDetails)
		{
			txtDescription.Text = e.Message;
			txtDetails.Text     = additionalDetails + e.Source + e.StackTrace;
			                   				   
			// Each value passes through StringUtilities.Left with a limit of 256, 128 or 2048 and
			// is then URL-encoded, which can make the encoded text longer than that limit.
			m_tQuerystring = m_tQuerystring + "?Description="+System.Web.HttpUtility.UrlEncode(StringUtilities.Left(e.Message,   256));
			m_tQuerystring = m_tQuerystring + "&Source="+System.Web.HttpUtility.UrlEncode(StringUtilities.Left(e.Source, 128));
			m_tQuerystring = m_tQuerystring + "&Trace="+System.Web.HttpUtility.UrlEncode(StringUtilities.Left(e.StackTrace,      2048));

			// The parameterless Form.ShowDialog blocks until the Close button, the Cancel button
			// of the form, dismisses it.
			this.ShowDialog();
		}

		private void linkEmail_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{		
			ApexHRClasses.Browser.OpenSupportUrl(m_tQuerystring, Handle);			
		}

		private void txtDescription_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Allow only copy, but block user from editing text
			e.Handled = (e.KeyChar != (char)3);
		}

	}
}
