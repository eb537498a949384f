using System.Windows.Forms;

namespace LanmeVo
{
    /// <summary>
    /// A modal message with an OK button.
    /// </summary>
    public class RDMessageBox
    {
        public void show(string caption, string text)
        {
            MessageBox.Show(text, caption, MessageBoxButtons.OK);
        }
    }
}
