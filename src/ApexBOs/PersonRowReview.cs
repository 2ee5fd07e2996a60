using ApexBaseClasses;

namespace ApexBOs
{
	/// <summary>
	/// A people-grid row's review fields.
	/// </summary>
	public class PersonRowReview
	{
		public NullableDate NextPerformanceReview;
		public string Rating = "";
	}
}
