using System;
using System.Windows.Forms;
using ApexBOs;

namespace ApexEmployeeCtls
{
	/// <summary>
	/// The employee's status and hire state, with buttons that start the hire,
	/// terminate and promote wizards.
	/// </summary>
	public class ctlEmploymentStatus : UserControl
	{
		public event EventHandler ClickedHire;
		public event EventHandler ClickedFire;
		public event EventHandler ClickedPromote;

		public ctlEmploymentStatus()
		{
		}

		public void SetPermission(ReadWriteEnum permission)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Shows the status text and the buttons that fit the hire state.
		/// </summary>
		public void Requery(string status, bool hired)
		{
			throw new NotImplementedException();
		}
	}
}
