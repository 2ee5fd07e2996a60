namespace ApexHRClasses
{
	/// <summary>
	/// The benefits grid, as a person window holds it.
	/// </summary>
	public interface IBenefitSync
	{
		/// <summary>
		/// The benefits or enrolments changed: an open grid reloads once the caller is done.
		/// </summary>
		void Requery();
	}
}
