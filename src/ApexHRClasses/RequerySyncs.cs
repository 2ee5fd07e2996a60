/*
 * Holds one shared RequerySync per list, each created along with the instance. Windows that use
 * the same field of one RequerySyncs object hear each other's signals. For example,
 * ctlLeaveEmployee subscribes its Requery to LeaveSync and LeavePlanSync and signals LeavePlanSync
 * after plans are saved.
 */
using ApexBaseClasses;

namespace ApexHRClasses
{
	/// <summary>
	/// One RequerySync for each list that windows show and other windows change.
	/// </summary>
	public class RequerySyncs
	{
		public RequerySync LeaveSync = new RequerySync();
		public RequerySync LeavePlanSync = new RequerySync();
		public RequerySync UnionSync = new RequerySync();
		public RequerySync TrainingSync = new RequerySync();
		public RequerySync CertificationSync = new RequerySync();
		public RequerySync TestSync = new RequerySync();
		public RequerySync SkillSync = new RequerySync();
		public RequerySync StagesSync = new RequerySync();
		public RequerySync PositionsSync = new RequerySync();
		public RequerySync DivisionsSync = new RequerySync();
		public RequerySync DepartmentsSync = new RequerySync();
		public RequerySync LocationsSync = new RequerySync();
		public RequerySync ShiftsSync = new RequerySync();
		public RequerySync EquipmentSync = new RequerySync();
		public RequerySync TasksSync = new RequerySync();
	}
}
