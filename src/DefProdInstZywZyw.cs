using System;
using System.Data;

namespace Obiadek43
{
    // Declaration only, so that its callers build: issue 5 brings this domain class.
    public class DefProdInstZywZyw
    {
        public static DataSet DajWszystko(DataSet ds)
        {
            throw new NotImplementedException();
        }
    }
}
