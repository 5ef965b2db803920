/*
 * User control that loads its markup; used as the extended segment chit's icon.
 */
using System.Windows;
using System.Windows.Controls;

namespace Tools.Images
{
    public partial class ToolExtendSegment : UserControl
    {
        public ToolExtendSegment()
        {
            InitializeComponent();
        }
    }
}
