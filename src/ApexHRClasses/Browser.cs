using System;

namespace ApexHRClasses
{
	/// <summary>
	/// Opens the support and purchase pages in the system's browser.
	/// </summary>
	public class Browser
	{
		public static void OpenSupportUrl(IntPtr ownerHandle)
		{
			throw new NotImplementedException();
		}

		public static void OpenSupportUrl(string queryString, IntPtr ownerHandle)
		{
			throw new NotImplementedException();
		}

		public static void OpenPurchaseUrl(string key, IntPtr ownerHandle)
		{
			throw new NotImplementedException();
		}
	}
}
