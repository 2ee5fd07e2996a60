/*
 * Extends the report filter with two combos that also edit data. Picking a position shows its job
 * category from an in-memory map. Picking a category writes that position's pairing to
 * PositionJobCategories at once. The m_fLoading flag marks changes made by code, so filling the
 * lists or showing a position's category never writes. The report itself comes from the Sql
 * property, a grouped count of active employees.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using ApexBaseCtls;
using ApexBOs;
using ApexReports;

namespace ApexCompanyCtls
{
	/// <summary>
	/// The EEO-1 report: the active employees counted by EEOC job category, race and gender. An
	/// employee's job category is that of the latest position, which this dialog sets: picking a
	/// category for the position shown saves it.
	/// </summary>
	public class frmCompanyEEO : frmReportFilter
	{
		private ctlAxCombo cboPosition;
		private ctlAxCombo cboCategory;
		/// <summary>
		/// Maps PositionID to JobCategoryID, both boxed ints. It is loaded in LoadChoices and
		/// updated on every save, so switching positions shows the saved category without querying
		/// again.
		/// </summary>
		private Hashtable m_oCategories = new Hashtable();
		/// <summary>
		/// True while code sets the combos; cboCategory_SelectedIndexChanged returns at once then.
		/// </summary>
		private bool m_fLoading;

		public frmCompanyEEO() : base("EEO-1", FilterFieldsEnum.None)
		{
			cboPosition = new ctlAxCombo();
			cboPosition.Name = "cboPosition";
			cboPosition.SelectedIndexChanged += new EventHandler(cboPosition_SelectedIndexChanged);
			AddField("&Position:", cboPosition);
			cboCategory = new ctlAxCombo();
			cboCategory.Name = "cboCategory";
			cboCategory.SelectedIndexChanged += new EventHandler(cboCategory_SelectedIndexChanged);
			AddField("Job &category:", cboCategory);
		}

		public DialogResult ShowDialog(IWin32Window owner, Global global)
		{
			return ShowDialog(owner, global.Connection);
		}

		protected override void LoadChoices()
		{
			m_fLoading = true;
			cboPosition.AddItems(Lookups.List(m_oConnection, "Positions"));
			// Value 0 is the entry selected for positions with no stored category.
			cboCategory.AddItem("(none)", 0);
			cboCategory.AddItems(Lookups.List(m_oConnection, "JobCategories"));
			foreach (DataRow oRow in Data.Table(m_oConnection, "SELECT PositionID, JobCategoryID FROM PositionJobCategories").Rows)
			{
				// If PositionID appears twice, the row read last wins.
				m_oCategories[Convert.ToInt32(oRow[0])] = Convert.ToInt32(oRow[1]);
			}
			m_fLoading = false;
		}

		protected override string Sql
		{
			get
			{
				// Each person joins only the position row that ReportBase.LatestPosition selects.
				// The left joins keep people lacking a position, category or race, and they are
				// counted under (none). A person whose Male is anything but 1 counts as Female.
				// Only people with RoleMask bit 1 set and ActiveEmployee 1 are counted.
				return "SELECT COALESCE(c.Name, '(none)') AS [Job Category], COALESCE(r.Name, '(none)') AS Race, SUM(CASE WHEN p.Male = 1 THEN 1 ELSE 0 END) AS Male,"
					+ " SUM(CASE WHEN p.Male = 1 THEN 0 ELSE 1 END) AS Female, COUNT(*) AS Total FROM People p LEFT JOIN EmployeePositions e ON e.PersonID = p.ID AND " + ReportBase.LatestPosition
					+ " LEFT JOIN PositionJobCategories j ON j.PositionID = e.PositionID LEFT JOIN JobCategories c ON c.ID = j.JobCategoryID LEFT JOIN Races r ON r.ID = p.RaceID"
					+ " WHERE (p.RoleMask & 1) <> 0 AND p.ActiveEmployee = 1 GROUP BY c.Name, r.Name ORDER BY 1, 2";
			}
		}

		private void cboPosition_SelectedIndexChanged(object sender, EventArgs e)
		{
			m_fLoading = true;
			object oCategory = m_oCategories[cboPosition.SelectedInt];
			// A position with no entry shows (none), value 0.
			cboCategory.SelectedInt = oCategory == null ? 0 : (int) oCategory;
			m_fLoading = false;
		}

		/// <summary>
		/// Saves the category picked as the position's.
		/// </summary>
		private void cboCategory_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Position 0 means none is picked, so nothing is saved.
			if (m_fLoading || cboPosition.SelectedInt == 0)
			{
				return;
			}
			m_oCategories[cboPosition.SelectedInt] = cboCategory.SelectedInt;
			m_oConnection.Open();
			try
			{
				// Deleting first keeps one row per position. Picking (none) still inserts a row,
				// with category 0.
				Data.Execute(m_oConnection, "DELETE FROM PositionJobCategories WHERE PositionID = @PositionID", "@PositionID", cboPosition.SelectedInt);
				Data.Execute(m_oConnection, "INSERT INTO PositionJobCategories (PositionID, JobCategoryID) VALUES (@PositionID, @JobCategoryID)", "@PositionID", cboPosition.SelectedInt, "@JobCategoryID", cboCategory.SelectedInt);
			}
			finally
			{
				m_oConnection.Close();
			}
		}
	}
}
