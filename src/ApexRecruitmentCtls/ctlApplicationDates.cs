/*
 * Holds an applicant's nine dates, each paired with a flag that marks it null, along with a Dirty
 * flag. The control stores values only: every property reads or writes its own field, and no
 * property changes another. Every date starts as today with its flag set to true, so a fresh
 * control reports all dates as null until a caller clears the flags.
 */
using System;
using System.Windows.Forms;

namespace ApexRecruitmentCtls
{
	/// <summary>
	/// An applicant's dates: interviews, follow-up, offer, rejection and start. Each date may be
	/// null.
	/// </summary>
	public class ctlApplicationDates : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Each date is set to today, and its IsNull flag starts true so that date does not count
		/// as given.
		/// </summary>
		private DateTime m_dtAcceptedOffer = DateTime.Today;
		private bool m_fAcceptedOfferIsNull = true;
		private DateTime m_dtNextInterview = DateTime.Today;
		private bool m_fNextInterviewIsNull = true;
		private DateTime m_dtPhoneInterview = DateTime.Today;
		private bool m_fPhoneInterviewIsNull = true;
		private DateTime m_dtRejectedApplicant = DateTime.Today;
		private bool m_fRejectedApplicantIsNull = true;
		private DateTime m_dtRejectedOffer = DateTime.Today;
		private bool m_fRejectedOfferIsNull = true;
		private DateTime m_dtResponseDue = DateTime.Today;
		private bool m_fResponseDueIsNull = true;
		private DateTime m_dtScheduleFollowUp = DateTime.Today;
		private bool m_fScheduleFollowUpIsNull = true;
		private DateTime m_dtSentOffer = DateTime.Today;
		private bool m_fSentOfferIsNull = true;
		private DateTime m_dtStart = DateTime.Today;
		private bool m_fStartIsNull = true;
		/// <summary>
		/// Starts false, and only the Dirty setter changes it.
		/// </summary>
		private bool m_fDirty;

		/// <summary>
		/// Handlers can attach here.
		/// </summary>
		public event EventHandler DirtyRaised;

		/// <summary>
		/// Nothing is built here; the field initializers above set all starting values.
		/// </summary>
		public ctlApplicationDates()
		{
		}

		public DateTime AcceptedOffer
		{
			get { return m_dtAcceptedOffer; }
			// Setting a date leaves AcceptedOfferIsNull as it was, so a caller that gives a date
			// must also set the flag to false.
			set { m_dtAcceptedOffer = value; }
		}

		public bool AcceptedOfferIsNull
		{
			get { return m_fAcceptedOfferIsNull; }
			// A true flag means the date is treated as null, whatever date it holds.
			set { m_fAcceptedOfferIsNull = value; }
		}

		public DateTime NextInterview
		{
			get { return m_dtNextInterview; }
			// As with every date here, the flag is separate, so set NextInterviewIsNull to false
			// as well.
			set { m_dtNextInterview = value; }
		}

		public bool NextInterviewIsNull
		{
			get { return m_fNextInterviewIsNull; }
			set { m_fNextInterviewIsNull = value; }
		}

		public DateTime PhoneInterview
		{
			get { return m_dtPhoneInterview; }
			// The setter stores the value only; PhoneInterviewIsNull and Dirty stay unchanged.
			set { m_dtPhoneInterview = value; }
		}

		public bool PhoneInterviewIsNull
		{
			get { return m_fPhoneInterviewIsNull; }
			set { m_fPhoneInterviewIsNull = value; }
		}

		public DateTime RejectedApplicant
		{
			get { return m_dtRejectedApplicant; }
			// RejectedApplicantIsNull has to be cleared as well for this date to count.
			set { m_dtRejectedApplicant = value; }
		}

		public bool RejectedApplicantIsNull
		{
			get { return m_fRejectedApplicantIsNull; }
			set { m_fRejectedApplicantIsNull = value; }
		}

		public DateTime RejectedOffer
		{
			get { return m_dtRejectedOffer; }
			// Writing this date has no effect on RejectedOfferIsNull.
			set { m_dtRejectedOffer = value; }
		}

		public bool RejectedOfferIsNull
		{
			get { return m_fRejectedOfferIsNull; }
			set { m_fRejectedOfferIsNull = value; }
		}

		public DateTime ResponseDue
		{
			get { return m_dtResponseDue; }
			// ResponseDueIsNull stays true until it is set, even after a date is assigned.
			set { m_dtResponseDue = value; }
		}

		public bool ResponseDueIsNull
		{
			get { return m_fResponseDueIsNull; }
			set { m_fResponseDueIsNull = value; }
		}

		public DateTime ScheduleFollowUp
		{
			get { return m_dtScheduleFollowUp; }
			// Pair this with ScheduleFollowUpIsNull, which the setter does not change.
			set { m_dtScheduleFollowUp = value; }
		}

		public bool ScheduleFollowUpIsNull
		{
			get { return m_fScheduleFollowUpIsNull; }
			set { m_fScheduleFollowUpIsNull = value; }
		}

		public DateTime SentOffer
		{
			get { return m_dtSentOffer; }
			// SentOfferIsNull is independent of the value written here.
			set { m_dtSentOffer = value; }
		}

		public bool SentOfferIsNull
		{
			get { return m_fSentOfferIsNull; }
			set { m_fSentOfferIsNull = value; }
		}

		public DateTime Start
		{
			get { return m_dtStart; }
			// StartIsNull keeps its value when Start is written.
			set { m_dtStart = value; }
		}

		public bool StartIsNull
		{
			get { return m_fStartIsNull; }
			set { m_fStartIsNull = value; }
		}

		public bool Dirty
		{
			// None of the date or flag setters change this; callers set and clear it themselves.
			get { return m_fDirty; }
			set { m_fDirty = value; }
		}
	}
}
