namespace Obiadek43
{
    /// <summary>
    /// Klasa tymczasowego przechowywania danych do wydruku posiłku
    /// </summary>
    public class DanePosilku
    {
        /// <summary>
        /// Holds meal totals for printing only; nothing here keeps the sums consistent with the
        /// item lists.
        /// </summary>
        public int lPozycji;
        public decimal SKal;			// suma kalorii
        public decimal SMasa;			// suma mas
        public decimal SWart;			// suma wartości
        public int lJedzacych;			// liczba obsłużonych osób
        public int lJ1;					// liczba 1-ej pory
        public int lJ2;					// liczba 2-ej
        public int lJ3;					// liczba 3-ej
        /// <summary>
        /// Fixed at 17 slots; an ingredient index outside 0..16 throws IndexOutOfRangeException.
        /// </summary>
        public decimal[] SklWMenu = new decimal[17];	// suma ilości poszczególnych składników
        public string JRozklad;			// jednostki miary składników x , x1 , x3
        public bool Utworzony;		// Posiłek utworzony z podanych składników
        public string Nazwa;
        public int Typ;
    }
}
