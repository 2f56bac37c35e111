using System;
using System.Windows.Forms;

namespace Obiadek43
{
    // Declaration only, so that its callers build: issue 4 brings this window.
    public class GrupyPosilkowIlosciOsobFrm : Form
    {
        public GrupyPosilkowIlosciOsobFrm(bool trybPosilku, GrupyPosilkow grupaPosilkow, Posilki posilek)
        {
        }
    }
}
