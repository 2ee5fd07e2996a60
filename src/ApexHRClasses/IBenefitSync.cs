namespace ApexHRClasses
{
	/// <summary>
	/// The benefits grid, as a person window holds it.
	/// </summary>
	public interface IBenefitSync
	{
	}
}
