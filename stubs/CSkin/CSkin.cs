// Stand-in for the CSkin skin library (namespaces CCWin, CCWin.SkinControl, CSkin), which NuGet
// does not serve: each type is the plain WinForms control it skins, with only what the program calls.
using System.Windows.Forms;

namespace CSkin
{
    /// <summary>Keeps the namespace CSkin, which Function.cs imports, in the assembly.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace CCWin
{
    /// <summary>The skinned main form: a plain Form here.</summary>
    public class CCSkinMain : Form
    {
    }
}

namespace CCWin.SkinControl
{
    public class SkinLabel : Label
    {
    }

    public class SkinTabControl : TabControl
    {
    }

    public class TabPageEx : TabPage
    {
    }

    public class SkinComboBox : ComboBox
    {
    }

    public class SkinDataGridView : DataGridView
    {
    }

    public class SkinCheckBox : CheckBox
    {
    }

    /// <summary>A panel around its inner TextBox, SkinTxt.</summary>
    public class SkinTextBox : UserControl
    {
        private readonly TextBox skinTxt = new TextBox();

        public SkinTextBox()
        {
            skinTxt.Dock = DockStyle.Fill;
            Controls.Add(skinTxt);
            Height = skinTxt.Height;
        }

        public TextBox SkinTxt
        {
            get { return skinTxt; }
        }
    }
}
