namespace ApexBaseCtls
{
	/// <summary>
	/// A people-grid column of a phone number and its extension, written "phone x ext".
	/// </summary>
	public class DataGridPhoneExtColumnStyle : DataGridAxColumnStyle
	{
		public DataGridPhoneExtColumnStyle(string headerText) : base(headerText)
		{
		}
	}
}
