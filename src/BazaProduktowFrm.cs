using System;
using System.Windows.Forms;

namespace Obiadek43
{
    // Declaration only, so that its callers build: issue 5 brings this window.
    internal class BazaProduktowFrm : Form
    {
        public BazaProduktowFrm(ProduktyCntrl cntrl)
        {
        }
    }
}
