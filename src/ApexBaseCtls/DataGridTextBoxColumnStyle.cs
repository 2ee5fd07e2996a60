namespace ApexBaseCtls
{
	/// <summary>
	/// A people-grid column of free text.
	/// </summary>
	public class DataGridTextBoxColumnStyle : DataGridAxColumnStyle
	{
		public DataGridTextBoxColumnStyle(string headerText) : base(headerText)
		{
		}
	}
}
