using System;
using ApexBaseCtls;
using ApexBOs;

namespace ApexPeopleCtls
{
	/// <summary>
	/// The person's skills (Skills & Unions tab). The company permission governs
	/// the list of skill choices.
	/// </summary>
	public class ctlPersonSkill : ctlAxGrid
	{
		public ctlPersonSkill()
		{
			ListOf("PersonSkills", "PersonID");
			AddListColumn("SkillID", "Skill", "Skills");
			AddListColumn("Note", "Note", typeof(string));
		}

		/// <summary>
		/// The employee permission governs the person's rows: with Write they may also be added
		/// and deleted.
		/// </summary>
		public void SetPermission(ReadWriteEnum employeePermission, ReadWriteCreateDeleteEnum companyPermission)
		{
			SetPermission((employeePermission & ReadWriteEnum.Write) != 0 ? ReadWriteCreateDeleteEnum.All : (ReadWriteCreateDeleteEnum) (int) employeePermission);
		}
	}
}
