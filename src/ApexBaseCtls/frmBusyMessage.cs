/*
 * A small modal box that checks a worker thread every 100 ms and closes itself with OK once the
 * thread has ended or the deadline has passed.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace ApexBaseCtls
{
	/// <summary>
	/// Shows a message until a worker thread ends or the timeout passes.
	/// </summary>
	public class frmBusyMessage : Form
	{
		private Label lblMessage = new Label();
		private System.Windows.Forms.Timer m_oTimer = new System.Windows.Forms.Timer();
		private Thread m_oThread;
		private DateTime m_dtGiveUp;

		public frmBusyMessage()
		{
			FormBorderStyle = FormBorderStyle.FixedDialog;
			ControlBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new System.Drawing.Size(240, 60);
			lblMessage.Dock = DockStyle.Fill;
			lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			Controls.Add(lblMessage);
			m_oTimer.Interval = 100;
			m_oTimer.Tick += new EventHandler(m_oTimer_Tick);
		}

		public DialogResult ShowDialog(Form owner, Thread thread, string text, TimeSpan timeout)
		{
			m_oThread = thread;
			lblMessage.Text = text;
			// TimeSpan.MaxValue means wait for the thread with no deadline; adding it to Now would
			// overflow DateTime.
			m_dtGiveUp = timeout == TimeSpan.MaxValue ? DateTime.MaxValue : DateTime.Now + timeout;
			m_oTimer.Start();
			try
			{
				return base.ShowDialog(owner);
			}
			finally
			{
				// The timer stops however the dialog ends, so no tick reaches a closed form.
				m_oTimer.Stop();
			}
		}

		private void m_oTimer_Tick(object sender, EventArgs e)
		{
			if (!m_oThread.IsAlive || DateTime.Now >= m_dtGiveUp)
			{
				// Setting DialogResult on a modal form closes it and ends ShowDialog.
				DialogResult = DialogResult.OK;
			}
		}
	}
}
