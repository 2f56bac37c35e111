// Stand-in for Infra.Bazy.Paczka (in-house library, not available): a decimal parameter value with its precision and scale.
namespace Infra.Bazy
{
    public class Paczka
    {
        internal object Wartosc { get; }
        internal byte Precyzja { get; }
        internal byte Skala { get; }

        /// <param name="wartosc">a decimal, a boxed decimal? or DBNull.Value</param>
        public Paczka(object wartosc, byte precyzja, byte skala)
        {
            Wartosc = wartosc;
            Precyzja = precyzja;
            Skala = skala;
        }
    }
}
