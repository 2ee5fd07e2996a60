using System;
using ApexBaseCtls;

namespace ApexPeopleCtls
{
	/// <summary>
	/// The person's training courses (Tests & Training tab).
	/// </summary>
	public class ctlPersonTraining : ctlAxGrid
	{
		public ctlPersonTraining()
		{
			ListOf("PersonTrainings", "PersonID");
			AddListColumn("Date", "Date", typeof(DateTime));
			AddListColumn("TrainingID", "Course", "Trainings");
			AddListColumn("Note", "Note", typeof(string));
		}
	}
}
