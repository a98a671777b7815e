/*
 * Shows a borderless, centered notice whose text comes from the constructor and defaults to a
 * connecting-to-server message.
 */
using System.Windows.Forms;

namespace TelroRia
{
    public partial class Form_正在连接服务器 : Form
    {
        public Form_正在连接服务器()
            : this("正在连接服务器，请稍候……")
        {
        }

        public Form_正在连接服务器(string InputState)
        {
            InitializeComponent();
            this.label1.Text = InputState;
        }
    }
}
