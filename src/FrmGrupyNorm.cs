using System;
using System.Windows.Forms;

namespace Obiadek43
{
    // Declaration only, so that its callers build: issue 4 brings this window.
    internal class FrmGrupyNorm : Form
    {
        public FrmGrupyNorm(NormyCntrl cntrl)
        {
        }
    }
}
