/*
 * Grid of one person's rows keyed by PersonID: a certification picked from the Certifications
 * list, the dates certified and expiring, and a note.
 */
using System;
using ApexBaseCtls;

namespace ApexPeopleCtls
{
	/// <summary>
	/// The person's certifications (Degrees, Certifications & Continuing Ed tab).
	/// </summary>
	public class ctlPersonCertification : ctlAxGrid
	{
		public ctlPersonCertification()
		{
			ListOf("PersonCertifications", "PersonID");
			AddListColumn("CertificationID", "Certification", "Certifications");
			AddListColumn("Certified", "Certified", typeof(DateTime));
			AddListColumn("Expires", "Expires", typeof(DateTime));
			AddListColumn("Note", "Note", typeof(string));
		}
	}
}
