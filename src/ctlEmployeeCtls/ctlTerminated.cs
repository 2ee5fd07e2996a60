using System;
using ApexBaseCtls;

namespace ctlEmployeeCtls
{
	/// <summary>
	/// The reason for the employee's termination and whether to rehire.
	/// </summary>
	public class ctlTerminated : ctlAxEditor
	{
		public ctlTerminated()
		{
			LabelWidth = 140;
			AddText("Reason", "Reason for Termination");
			AddCheck("Rehire", "Eligible for rehire");
		}

		public string Reason
		{
			get { return (string) Get("Reason"); }
			set { Set("Reason", value); }
		}

		public bool Rehire
		{
			get { return (bool) Get("Rehire"); }
			set { Set("Rehire", value); }
		}
	}
}
