namespace ApexBaseClasses
{
	/// <summary>
	/// An amount that may be null.
	/// </summary>
	public class NullableDecimal
	{
		public bool IsNull = true;
		public decimal Decimal;
	}
}
