/*
 * Holds one shared ImageListDrag instance in the static List field.
 */
using System.Windows.Forms;

namespace qualelia.Utility
{
	public class Drag
	{
		public Drag()
		{
		}
		public static ImageListDrag List = new ImageListDrag();
	}
}
