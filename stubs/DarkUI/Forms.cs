// Stand-in for the DarkUI WinForms library (not served): its dark form, over a plain WinForms form.
using System.Drawing;
using System.Windows.Forms;

namespace DarkUI.Forms
{
    public class DarkForm : Form
    {
        public DarkForm()
        {
            BackColor = Color.FromArgb(60, 63, 65);
            ForeColor = Color.Gainsboro;
        }
    }
}
