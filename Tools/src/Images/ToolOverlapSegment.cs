/*
 * User control that loads its markup; used as the overlapped segment chit's icon.
 */
using System.Windows;
using System.Windows.Controls;

namespace Tools.Images
{
    public partial class ToolOverlapSegment : UserControl
    {
        public bool IsBuilding { get; private set; }

        public ToolOverlapSegment()
        {
            InitializeComponent();
        }
    }
}
