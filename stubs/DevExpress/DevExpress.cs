// Stand-in for the DevExpress WinForms editors, which no registry here serves. Each editor is the
// nearest Windows Forms control, with only the members that the forms call; the look-and-feel
// (skins) is kept but not drawn.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Near, Center, Far }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        private readonly Control _owner;

        public TextOptions(Control owner)
        {
            _owner = owner;
        }

        public HorzAlignment HAlignment
        {
            set
            {
                TextBox textBox = _owner as TextBox;
                if (textBox != null)
                    textBox.TextAlign = value == HorzAlignment.Far ? HorizontalAlignment.Right
                        : value == HorzAlignment.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left;
            }
        }
    }

    public class AppearanceObject
    {
        private readonly Control _owner;

        public AppearanceObject(Control owner)
        {
            _owner = owner;
            Options = new AppearanceOptions();
            TextOptions = new TextOptions(owner);
        }

        public Font Font
        {
            get { return _owner.Font; }
            set { _owner.Font = value; }
        }

        public AppearanceOptions Options { get; private set; }
        public TextOptions TextOptions { get; private set; }
    }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    public class UserLookAndFeel
    {
        public string SkinName { get; set; }
        public LookAndFeelStyle Style { get; set; }
        public bool UseWindowsXPTheme { get; set; }
    }

    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel(IContainer container)
        {
            container.Add(this);
            LookAndFeel = new UserLookAndFeel();
        }

        public UserLookAndFeel LookAndFeel { get; private set; }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, RegEx }

    public class MaskProperties
    {
        public string EditMask { get; set; }
        public MaskType MaskType { get; set; }
        public bool ShowPlaceHolders { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Combo }

    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind)
        {
        }
    }
}

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
    }

    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
            Appearance = new AppearanceObject(this);
        }

        public AppearanceObject Appearance { get; private set; }
    }

    public class SimpleButton : Button
    {
    }

    /// <summary>
    /// The editor's settings; the designer brackets them with BeginInit and EndInit.
    /// </summary>
    public class RepositoryItem : ISupportInitialize
    {
        /// <summary>
        /// BeginInit and EndInit do nothing in this stub, so each setting takes effect at once. In
        /// DevExpress, BeginInit holds back the item's change notifications until EndInit.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private readonly TextBox _owner;

        public RepositoryItemTextEdit(TextBox owner)
        {
            _owner = owner;
            Mask = new MaskProperties();
            Appearance = new AppearanceObject(owner);
        }

        public bool ReadOnly
        {
            get { return _owner.ReadOnly; }
            set { _owner.ReadOnly = value; }
        }

        public int MaxLength
        {
            get { return _owner.MaxLength; }
            set { _owner.MaxLength = value; }
        }

        public MaskProperties Mask { get; private set; }
        public AppearanceObject Appearance { get; private set; }
    }

    /// <summary>
    /// With a RegEx mask, only text that the whole expression matches can be typed; the box can
    /// still be emptied.
    /// </summary>
    public class TextEdit : TextBox
    {
        private string _validText = "";

        public TextEdit()
        {
            Properties = new RepositoryItemTextEdit(this);
        }

        public RepositoryItemTextEdit Properties { get; private set; }

        protected override void OnTextChanged(EventArgs e)
        {
            // Text is refused unless the whole expression already matches it. With a pattern of
            // three digits, typing 1 is rejected, whereas the DevExpress RegEx mask accepts such
            // incomplete input while typing. ShowPlaceHolders is ignored.
            if (Properties != null && Properties.Mask.MaskType == MaskType.RegEx && Text.Length > 0
                && !Regex.IsMatch(Text, "^(?:" + Properties.Mask.EditMask + ")$"))
            {
                int caret = Math.Max(0, SelectionStart - (Text.Length - _validText.Length));
                Text = _validText;
                SelectionStart = Math.Min(caret, Text.Length);
                return;
            }
            _validText = Text;
            base.OnTextChanged(e);
        }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private readonly CheckBox _owner;

        public RepositoryItemCheckEdit(CheckBox owner)
        {
            _owner = owner;
        }

        public string Caption
        {
            get { return _owner.Text; }
            set { _owner.Text = value; }
        }
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            Properties = new RepositoryItemCheckEdit(this);
        }

        public RepositoryItemCheckEdit Properties { get; private set; }

        public bool AutoSizeInLayoutControl { get; set; }

        public object EditValue
        {
            get { return Checked; }
            set { Checked = Convert.ToBoolean(value); }
        }
    }

    public class RepositoryItemComboBox : RepositoryItem
    {
        private readonly ComboBox _owner;

        public RepositoryItemComboBox(ComboBox owner)
        {
            _owner = owner;
            Buttons = new EditorButtonCollection();
        }

        public ComboBox.ObjectCollection Items
        {
            get { return _owner.Items; }
        }

        public EditorButtonCollection Buttons { get; private set; }

        /// <summary>
        /// Either way of hiding the text editor leaves a list to pick from.
        /// </summary>
        public TextEditStyles TextEditStyle
        {
            set { _owner.DropDownStyle = value == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList; }
        }
    }

    /// <summary>
    /// A Windows Forms combo box has its own drop-down button.
    /// </summary>
    public class EditorButtonCollection
    {
        /// <summary>
        /// The buttons are dropped in this stub, whereas the DevExpress collection adds them to the
        /// editor.
        /// </summary>
        public void AddRange(EditorButton[] buttons)
        {
        }
    }

    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit()
        {
            Properties = new RepositoryItemComboBox(this);
        }

        public RepositoryItemComboBox Properties { get; private set; }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        private readonly ProgressBar _owner;

        public RepositoryItemProgressBar(ProgressBar owner)
        {
            _owner = owner;
        }

        public int Maximum
        {
            get { return _owner.Maximum; }
            set { _owner.Maximum = value; }
        }
    }

    public class ProgressBarControl : ProgressBar
    {
        public ProgressBarControl()
        {
            Properties = new RepositoryItemProgressBar(this);
        }

        public RepositoryItemProgressBar Properties { get; private set; }

        public int Position
        {
            get { return Value; }
            set { Value = value; }
        }
    }

    /// <summary>
    /// A list box whose items carry an image of ImageList, drawn before their text.
    /// </summary>
    public class ImageListBoxControl : ListBox, ISupportInitialize
    {
        public class ImageListBoxItem
        {
            public object Value;
            public int ImageIndex;

            public override string ToString()
            {
                return Convert.ToString(Value);
            }
        }

        public class ImageListBoxItemCollection
        {
            private readonly ListBox.ObjectCollection _items;

            public ImageListBoxItemCollection(ListBox.ObjectCollection items)
            {
                _items = items;
            }

            public void Add(object value, int imageIndex)
            {
                _items.Add(new ImageListBoxItem { Value = value, ImageIndex = imageIndex });
            }

            public void Clear()
            {
                _items.Clear();
            }
        }

        public ImageListBoxControl()
        {
            Items = new ImageListBoxItemCollection(base.Items);
            DrawMode = DrawMode.OwnerDrawFixed;
            ItemHeight = 18;
        }

        public ImageList ImageList { get; set; }

        public new ImageListBoxItemCollection Items { get; private set; }

        public new object SelectedValue
        {
            get { return SelectedItem == null ? null : ((ImageListBoxItem)SelectedItem).Value; }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                ImageListBoxItem item = (ImageListBoxItem)base.Items[e.Index];
                int textLeft = e.Bounds.Left + 2;
                if (ImageList != null && item.ImageIndex >= 0 && item.ImageIndex < ImageList.Images.Count)
                {
                    e.Graphics.DrawImage(ImageList.Images[item.ImageIndex], textLeft, e.Bounds.Top + 1, 16, 16);
                    textLeft += 20;
                }
                TextRenderer.DrawText(e.Graphics, item.ToString(), e.Font, new Point(textLeft, e.Bounds.Top + 2), e.ForeColor);
            }
            e.DrawFocusRectangle();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
