using System;
using System.Windows.Forms;

namespace Obiadek43
{
    // Declaration only, so that its callers build: issue 6 brings the suppliers and documents.
    public class DostawcyCntrl
    {
        public void PokazDostawcyDokumenty(IWin32Window okno)
        {
            throw new NotImplementedException();
        }
    }
}
