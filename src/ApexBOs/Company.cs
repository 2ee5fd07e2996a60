/*
 * Reads the company settings from the one Company row into a CompanySettings. Only the first row
 * is used, and an empty table makes Rows[0] throw.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ApexBOs
{
	public class Company
	{
		/// <summary>
		/// The company row of the open database.
		/// </summary>
		public static CompanySettings Select(SqlConnection connection)
		{
			CompanySettings oSettings = new CompanySettings();
			// Convert.ToString turns a null column into an empty string, while the
			// Convert.ToBoolean and Convert.ToInt32 calls below need non-null values.
			DataRow oRow = Data.Table(connection, "SELECT * FROM Company").Rows[0];
			oSettings.Company = Convert.ToString(oRow["Company"]);
			oSettings.Product = Convert.ToString(oRow["Product"]);
			oSettings.Currency = Convert.ToString(oRow["Currency"]);
			oSettings.Key = Convert.ToString(oRow["Key"]);
			oSettings.ShowWizardOnStartup = Convert.ToBoolean(oRow["ShowWizardOnStartup"]);
			oSettings.Address1 = Convert.ToString(oRow["Address1"]);
			oSettings.Address2 = Convert.ToString(oRow["Address2"]);
			oSettings.City = Convert.ToString(oRow["City"]);
			oSettings.State = Convert.ToString(oRow["State"]);
			oSettings.Zip = Convert.ToString(oRow["Zip"]);
			oSettings.Country = Convert.ToString(oRow["Country"]);
			oSettings.Phone = Convert.ToString(oRow["Phone"]);
			oSettings.HRFolder = Convert.ToString(oRow["HRFolder"]);
			oSettings.Reminders = Convert.ToBoolean(oRow["Reminders"]);
			oSettings.ReminderDays = Convert.ToInt32(oRow["ReminderDays"]);
			return oSettings;
		}
	}
}
