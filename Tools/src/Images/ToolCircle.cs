/*
 * User control that loads its markup; used as the circle chit's icon.
 */
using System.Windows;
using System.Windows.Controls;

namespace Tools.Images
{
    public partial class ToolCircle : UserControl
    {
        public ToolCircle()
        {
            InitializeComponent();
        }
    }
}
