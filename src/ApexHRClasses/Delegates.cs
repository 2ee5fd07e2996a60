/*
 * Declares a callback type that takes a person ID and a person-window tab.
 */
namespace ApexHRClasses
{
	public delegate void IntPersonTabDelegate(int personID, PersonTabEnum tab);
}
