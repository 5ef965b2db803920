/*
 * User control that loads its markup; used as the triangle chit's icon.
 */
using System.Windows;
using System.Windows.Controls;

namespace Tools.Images
{
	public partial class ToolEquilaterialTriangle:UserControl
	{
		public ToolEquilaterialTriangle ()
		{
			InitializeComponent();
		}
	}
}
