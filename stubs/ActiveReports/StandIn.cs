// ActiveReports stand-in: the program also writes `using ActiveReports;` (frmPerson.cs),
// the engine's namespace without its vendor prefix, so that namespace exists too. Its report
// classes are in DataDynamics.ActiveReports.
namespace ActiveReports
{
	/// <summary>
	/// Says what stands in for the report engine.
	/// </summary>
	internal class StandIn
	{
		public const string Description = "ActiveReports stand-in: reports are shown as a title and rows.";
	}
}
