using System.Windows.Forms;

namespace Win
{
    public enum UserCommandTypeEnum
    {
        AddSyncPoint,
        AddBackup,
        ManageBackups
    }

    /// <summary>
    /// One command of the main window, reached by a button (if any) and menu items that are
    /// enabled and disabled together.
    /// </summary>
    public class UserCommand
    {
        private Control _button;
        private ToolStripItem[] _menuItems;

        public UserCommandTypeEnum Type { get; private set; }

        public UserCommand(UserCommandTypeEnum type, Control button, ToolStripItem[] menuItems)
        {
            Type = type;
            _button = button;
            _menuItems = menuItems;
        }

        public bool IsEnabled
        {
            set
            {
                if (_button != null)
                    _button.Enabled = value;
                foreach (ToolStripItem menuItem in _menuItems)
                    menuItem.Enabled = value;
            }
        }
    }
}
