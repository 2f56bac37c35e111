using System;
using System.Windows.Forms;

namespace Obiadek43
{
    // Declaration only, so that its callers build: issue 8 brings this window.
    internal class ObrotyDostawcyFakturyFrm : Form
    {
        public ObrotyDostawcyFakturyFrm(CtrlRaporty ctrl)
        {
        }
    }
}
