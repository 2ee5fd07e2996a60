using System.Collections;
using System.Windows.Forms;
using ApexBaseClasses;

namespace ApexBaseCtls
{
	/// <summary>
	/// A combo of captions, each carrying an int. SelectedInt is the selected caption's int.
	/// </summary>
	public class ctlAxCombo : ComboBox
	{
		public ctlAxCombo()
		{
			DropDownStyle = ComboBoxStyle.DropDownList;
		}

		public void AddItem(string caption, int value)
		{
			Items.Add(new ListItem(value, caption));
		}

		public void AddItems(ListItem[] items)
		{
			Items.AddRange(items);
		}

		/// <summary>
		/// The int of the selected caption, or 0 when none is selected; setting it selects the
		/// caption that carries the int, or none.
		/// </summary>
		public int SelectedInt
		{
			get
			{
				ListItem oItem = SelectedItem as ListItem;
				return oItem == null ? 0 : oItem.Key;
			}
			set { SelectedIndex = IndexOf(value); }
		}

		/// <summary>
		/// The caption that carries the int, or null when none does; the selection is left as it is.
		/// </summary>
		public string CaptionOf(int value)
		{
			int i = IndexOf(value);
			return i < 0 ? null : Items[i].ToString();
		}

		private int IndexOf(int value)
		{
			for (int i = 0; i < Items.Count; i++)
			{
				ListItem oItem = Items[i] as ListItem;
				if (oItem != null && oItem.Key == value)
				{
					return i;
				}
			}
			return -1;
		}
	}
}
