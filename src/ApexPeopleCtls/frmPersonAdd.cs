using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBOs;

namespace ApexPeopleCtls
{
	/// <summary>
	/// Asks for a new person's name and adds the person through the caller's delegate.
	/// </summary>
	public class frmPersonAdd : Form
	{
		private int m_iPersonID;

		public frmPersonAdd()
		{
		}

		/// <summary>
		/// The person added; valid after an OK result.
		/// </summary>
		public int PersonID
		{
			get { return m_iPersonID; }
		}

		/// <summary>
		/// Collects the name fields and calls fnInsertPerson, with the connection closed, to add
		/// the person. OK means PersonID holds the new person.
		/// </summary>
		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, string caption, InsertPersonDelegate fnInsertPerson)
		{
			throw new NotImplementedException();
		}
	}
}
