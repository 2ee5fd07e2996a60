using System.Drawing;

namespace ApexBaseCtls
{
	/// <summary>
	/// Images shared by several controls: blank placeholders, the art being missing.
	/// </summary>
	public class StandardImages
	{
		public static readonly Image OpenButtonUp = new Bitmap(16, 16);
		public static readonly Image OpenButtonDn = new Bitmap(16, 16);
	}
}
