namespace ApexCompanyCtls
{
	/// <summary>
	/// Edits the departments.
	/// </summary>
	public class frmDepartments : frmLookupList
	{
		public frmDepartments() : base("Departments", "Departments", "DepartmentID")
		{
		}
	}
}
