using System.Windows.Forms;

namespace ApexBaseCtls
{
	/// <summary>
	/// Shows the MDI windows that hide when closed and are shown again.
	/// </summary>
	public class WindowOrder
	{
		/// <summary>
		/// Shows the window in front of the others. Mono puts a hidden window first in the window
		/// list before it shows, where it is not raised; moving it in the list once it shows
		/// raises it.
		/// </summary>
		public static void ShowInFront(Form form)
		{
			form.Show();
			form.SendToBack();
			form.BringToFront();
		}
	}
}
