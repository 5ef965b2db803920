/*
 * A user control showing a text on a canvas. When built with pressToClose, a mouse press on the
 * text removes the control from that canvas; otherwise presses do nothing.
 */
using System.Windows.Controls;
using System.Windows.Input;

namespace Geometries
{
    /// <summary>
    /// Logica di interazione per ChitText.xaml
    /// </summary>
    public partial class ChitText : UserControl
    {
        public ChitText(string text, Canvas textLayer, bool pressToClose = false)
        {
            this.InitializeComponent();

            this.Infotext.Text = text;
            this.textLayer = textLayer;
            this.pressToClose = pressToClose;
        }

        private Canvas textLayer;
        private bool pressToClose = false;

        private void Infotext_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (pressToClose)
                textLayer.Children.Remove(this);
        }

    }

}
