using System;
using System.Windows.Forms;
using System.Data;
using C1.Win.C1Report;

namespace Obiadek43
{
    // Declaration only, so that its callers build: issue 8 brings this window.
    internal class RaportyFrm : Form
    {
        public RaportyFrm(CtrlRaporty ctrl)
        {
        }

        public void Pokaz(IWin32Window oknoRodzica)
        {
            throw new NotImplementedException();
        }

        public void PokazNowy(C1Report raport, DataSet ds, string tablicaZDanymi, IWin32Window oknoRodzica)
        {
            throw new NotImplementedException();
        }
    }
}
