using System;
using System.Windows.Forms;

namespace Obiadek43.Administracja
{
    // Declaration only, so that its callers build: issue 10 brings this window.
    public class FrmZapiszDaneOPracachSerwisowych : Form
    {
        public FrmZapiszDaneOPracachSerwisowych()
        {
        }
    }
}
