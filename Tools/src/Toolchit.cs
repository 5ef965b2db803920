/*
 * Clickable tool button. A mouse press toggles its selected look (dark green or transparent
 * background) and raises Clicked; Deselect, also reachable through IToolChit, clears it.
 */
using System;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;

namespace Tools
{
    public interface IToolChit
	{
		event EventHandler Clicked;
        void Deselect();
	}

    public partial class Toolchit: UserControl, IToolChit
	{
        private bool isSelected = false;

        public event EventHandler Clicked;

		public Toolchit()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Tool.Stop calls Deselect, so isSelected falls back together with the tool's IsActive and
		/// the next press selects again.
		/// </summary>
		void UserControl_MouseDown (object sender, MouseButtonEventArgs e)
		{
            isSelected = !isSelected;

            if (isSelected) Select();
            if(!isSelected)Deselect();

            if (Clicked != null)
            {
                Clicked(this, new EventArgs());
            }

		}

        void Select()
        {
            isSelected = true;
            this.Background = new SolidColorBrush(Colors.DarkGreen);
            this.Opacity = 0.7;
        }

        public void Deselect()
        {
            isSelected = false;
            this.Background = new SolidColorBrush(Colors.Transparent);
            this.Opacity = 0.7;
        }
	}
}
