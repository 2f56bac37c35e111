// Stand-in for Infra.Formy.PasswordBox (in-house Infra login password field, not available): a masked TextBox.
using System.Windows.Forms;

namespace Infra.Formy
{
    public class PasswordBox : TextBox
    {
        public PasswordBox()
        {
            UseSystemPasswordChar = true;
        }
    }
}
