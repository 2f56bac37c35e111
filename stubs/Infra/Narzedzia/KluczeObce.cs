// Stand-in for Infra.Narzedzia.KluczeObce (in-house library, not available): one column of a foreign key, for AnalizaBazySql.DodajFK.
namespace Infra.Narzedzia
{
    /// <summary>Entries with the same nazwaKlucza form one multi-column key; the column has the same name in both tables.</summary>
    public class KluczeObce
    {
        internal string NazwaKlucza { get; }
        internal string TabelaNadrzedna { get; }
        internal string Kolumna { get; }
        /// <summary>ON DELETE action ("cascade", "no action").</summary>
        internal string AkcjaUsuwania { get; }
        /// <summary>ON UPDATE action.</summary>
        internal string AkcjaZmiany { get; }

        public KluczeObce(string nazwaKlucza, string tabelaNadrzedna, string kolumna, string akcjaUsuwania, string akcjaZmiany)
        {
            NazwaKlucza = nazwaKlucza;
            TabelaNadrzedna = tabelaNadrzedna;
            Kolumna = kolumna;
            AkcjaUsuwania = akcjaUsuwania;
            AkcjaZmiany = akcjaZmiany;
        }
    }
}
