using System;
using System.Windows.Forms;

namespace ApexBaseCtls
{
	public class WindowUtilities
	{
		/// <summary>
		/// Brings forward the open window of the given type, if the main window or its children
		/// hold one, and says whether it did.
		/// </summary>
		public static bool SetFocusToFormIfAlreadyOpen(Form mdiParent, Type formType)
		{
			foreach (Form oForm in Application.OpenForms)
			{
				if (oForm.GetType() == formType && oForm.Visible)
				{
					if (oForm.WindowState == FormWindowState.Minimized)
					{
						oForm.WindowState = FormWindowState.Normal;
					}
					oForm.BringToFront();
					oForm.Focus();
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// The MDI window that holds the given window, or the window itself when it has none.
		/// </summary>
		public static Form GetMDIParent(Form form)
		{
			return form.MdiParent != null ? form.MdiParent : form;
		}
	}
}
