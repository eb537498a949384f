using System.Windows.Forms;

namespace LanmeVo
{
    /// <summary>
    /// A modal question; returns DialogResult.Yes or DialogResult.No.
    /// </summary>
    public class YNDialog
    {
        public DialogResult show(string caption, string text)
        {
            return MessageBox.Show(text, caption, MessageBoxButtons.YesNo);
        }
    }
}
