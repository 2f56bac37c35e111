using System;
using System.Windows.Forms;

namespace Obiadek43
{
    // Declaration only, so that its callers build: issue 4 brings this window.
    internal class FrmGrupyNormDM : Form
    {
        public FrmGrupyNormDM(NormyCntrl cntrl)
        {
        }

        public GrupyNorm Dodaj(IWin32Window okno)
        {
            throw new NotImplementedException();
        }

        public GrupyNorm Zmien(GrupyNorm grupaNorm, IWin32Window okno)
        {
            throw new NotImplementedException();
        }
    }
}
