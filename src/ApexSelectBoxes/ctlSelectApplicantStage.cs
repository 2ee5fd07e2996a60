using System;
using System.Data.SqlClient;
using ApexBaseCtls;
using ApexBOs;

namespace ApexSelectBoxes
{
	/// <summary>
	/// Picks an applicant's recruitment stage.
	/// </summary>
	public class ctlSelectApplicantStage : ctlAxCombo
	{
		public ctlSelectApplicantStage()
		{
		}

		/// <summary>
		/// Fills the stages on the caller's open connection.
		/// </summary>
		public void Requery(SqlConnection openConnection)
		{
			Items.Clear();
			AddItems(Lookups.List(openConnection, "ApplicantStages"));
		}
	}
}
