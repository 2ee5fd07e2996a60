using System.ComponentModel;
using System.Windows.Forms;

namespace InstantHR
{
	/// <summary>
	/// Summary description for ctlSelectPersonView.
	/// </summary>
	public class ctlSelectPersonView : ApexBaseCtls.ctlAxCombo
	{
		private System.ComponentModel.Container components = null;

		public ctlSelectPersonView()
		{
			InitializeComponent();

			// Each caption is paired with a fixed number from 0 to 4. Reordering or renumbering
			// these lines changes which number a caption carries.
			AddItem("Active Employees", 0);
			AddItem("Employees by Department", 1);
			AddItem("Employees by Location", 2);
			AddItem("Employees by Manager", 3);
			AddItem("Inactive Employees", 4);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// When disposing is false the call comes from the finalizer, so owned components are
			// left alone and only the base class cleans up.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
