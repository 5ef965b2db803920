using System.Windows;

namespace Game
{
    /// <summary>
    /// Opens the main window, which restores the level.
    /// </summary>
    public partial class App : Application
    {
    }
}
