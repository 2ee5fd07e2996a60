namespace ApexHRClasses
{
	/// <summary>
	/// A grid whose rows a person window locks while it has that person open.
	/// </summary>
	public interface IGridLock
	{
		bool LockRowInGrid(int personID);
		void UnlockRowInGrid(int personID);
		void RequeryRowInGrid(int personID);
	}
}
