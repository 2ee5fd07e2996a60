using System;
using System.IO;
using System.Windows.Forms;

namespace ApexHRClasses
{
	/// <summary>
	/// The help file (help/InstantHR.txt beside the program), read-only, scrolled to a topic's
	/// section. A section begins with a line "[Topic] Title", Topic being a HelpTopicEnum name.
	/// </summary>
	public class frmHelp : System.Windows.Forms.Form
	{
		private TextBox txtHelp;

		public frmHelp()
		{
			InitializeComponent();
		}

		public void Show(IWin32Window owner, HelpTopicEnum topic)
		{
			txtHelp.Text = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.Combine("help", "InstantHR.txt")));
			if (!Visible)
			{
				base.Show(owner);
			}
			Activate();
			int iStart = Math.Max(0, txtHelp.Text.IndexOf("[" + topic + "]"));
			int iEnd = txtHelp.Text.IndexOfAny(new char[] { '\r', '\n' }, iStart);
			txtHelp.Select(iStart, (iEnd < 0 ? txtHelp.Text.Length : iEnd) - iStart);
			txtHelp.ScrollToCaret();
		}

		private void InitializeComponent()
		{
			this.txtHelp = new TextBox();
			this.SuspendLayout();
			this.txtHelp.Dock = DockStyle.Fill;
			this.txtHelp.HideSelection = false;
			this.txtHelp.Multiline = true;
			this.txtHelp.Name = "txtHelp";
			this.txtHelp.ReadOnly = true;
			this.txtHelp.ScrollBars = ScrollBars.Vertical;
			this.ClientSize = new System.Drawing.Size(600, 440);
			this.Controls.Add(this.txtHelp);
			this.Name = "frmHelp";
			this.ShowInTaskbar = false;
			this.Text = "InstantHR Help";
			this.ResumeLayout(false);
		}
	}
}
