/*
 * User control that loads its markup; used as the angle matcher chit's icon.
 */
using System.Windows;
using System.Windows.Controls;

namespace Tools.Images
{
    public partial class ToolAngleMatcher : UserControl
    {
        public ToolAngleMatcher()
        {
            InitializeComponent();
        }
    }
}
