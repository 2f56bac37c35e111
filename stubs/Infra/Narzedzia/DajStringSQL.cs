// Stand-in for Infra.Narzedzia.DajStringSQL (in-house library, not available): constructed by the backup code but never used.
namespace Infra.Narzedzia
{
    public class DajStringSQL
    {
        public DajStringSQL(AnalizaBazySql analiza)
        {
        }
    }
}
