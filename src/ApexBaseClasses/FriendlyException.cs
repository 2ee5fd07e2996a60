using System;

namespace ApexBaseClasses
{
	/// <summary>
	/// An error whose message is meant for the user as it stands.
	/// </summary>
	public class FriendlyException : Exception
	{
		public FriendlyException(string message) : base(message)
		{
		}
	}
}
