using System.Collections;

namespace InstantHR
{
	/// <summary>
	/// Keeps the person windows: a closed person window is hidden and handed out again.
	/// </summary>
	public class PersonFormBank
	{
		private ArrayList m_rgForms = new ArrayList();

		/// <summary>
		/// A person window that is not shown, made when none is free.
		/// </summary>
		public frmPerson GetInvisibleForm()
		{
			foreach (frmPerson oForm in m_rgForms)
			{
				if (!oForm.Visible && !oForm.IsDisposed)
				{
					return oForm;
				}
			}
			frmPerson oNewForm = new frmPerson();
			m_rgForms.Add(oNewForm);
			return oNewForm;
		}
	}
}
