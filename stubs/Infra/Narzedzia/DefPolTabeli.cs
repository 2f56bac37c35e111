// Stand-in for Infra.Narzedzia.DefPolTabeli (in-house library, not available): one column of a table, with its T-SQL type name.
namespace Infra.Narzedzia
{
    public class DefPolTabeli
    {
        public string nazwa;
        public string typ;

        internal DefPolTabeli(string nazwa, string typ)
        {
            this.nazwa = nazwa;
            this.typ = typ;
        }
    }
}
