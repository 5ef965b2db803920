/*
 * User control that loads its markup; used as the segment chit's icon.
 */
using System.Windows;
using System.Windows.Controls;

namespace Tools.Images
{
    public partial class ToolSegment : UserControl
    {
        public ToolSegment()
        {
            InitializeComponent();
        }
    }
}
