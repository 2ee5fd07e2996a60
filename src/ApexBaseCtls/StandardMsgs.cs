using System.Windows.Forms;
using ApexBaseClasses;

namespace ApexBaseCtls
{
	/// <summary>
	/// The program's standard message boxes.
	/// </summary>
	public class StandardMsgs
	{
		public static DialogResult Ask(string text, string caption)
		{
			return MessageBox.Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
		}

		public static DialogResult Ask(IWin32Window owner, string text, string caption)
		{
			return MessageBox.Show(owner, text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
		}

		public static void Warn(string text)
		{
			MessageBox.Show(text, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		public static void Warn(IWin32Window owner, string text, string caption)
		{
			MessageBox.Show(owner, text, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		public static void Inform(string text, string caption)
		{
			MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		public static void Inform(IWin32Window owner, string text, string caption)
		{
			MessageBox.Show(owner, text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		public static void NothingMatched(IWin32Window owner)
		{
			MessageBox.Show(owner, "Nothing matched your search.", "Nothing Matched", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// Asks whether to delete the named thing for good; the owner may be null.
		/// </summary>
		public static bool ConfirmDelete(IWin32Window owner, string name)
		{
			return MessageBox.Show(owner, "Delete " + name + "? This cannot be undone.", "Confirm Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes;
		}

		/// <summary>
		/// Asks whether to save unsaved changes before a window closes: Yes (save), Cancel (stay
		/// open) or Discard (close without saving). With nothing unsaved it answers Discard.
		/// </summary>
		public static SaveChangesResult SaveChanges(IWin32Window owner, bool dirty)
		{
			if (!dirty)
			{
				return SaveChangesResult.Discard;
			}
			switch (MessageBox.Show(owner, "Do you want to save your changes?", "Save Changes", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
			{
				case DialogResult.Yes:
					return SaveChangesResult.Yes;
				case DialogResult.No:
					return SaveChangesResult.Discard;
				default:
					return SaveChangesResult.Cancel;
			}
		}
	}
}
