/*
 * Keeps the values of issues (Wydanie) from a delivery in line with the delivery's total value, so
 * that rounding leaves no leftover. SprWydanie compares one delivery with all its issues and can
 * move the difference onto a given issue. SprWydaniaDlaDostawy picks the last issue row for a
 * delivery and passes it to SprWydanie. PoprawZaokraglenia recalculates every issue of each
 * delivery in a period and gives the remainder to the final one.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;

namespace Obiadek43
{
    public static class CtrlWydania
    {
        /// <summary>
        /// Returns the delivery value minus the total issue value. It returns 0 when the delivery
        /// is missing, not yet fully issued, or already balanced. With tylkoSprawdzenie true it
        /// only reports and writes nothing.
        /// </summary>
        public static decimal SprWydanie(DateTime data_Posilku, int typ, int id_dostawy, bool tylkoSprawdzenie)
        {
            decimal result = 0;

            Dostawy d = Dostawy.DajObiekt(Module1.podmiot, id_dostawy);
            if (d == null)
            {
                MessageBox.Show("Baza danych uszkodzona - brak dostawy o identyfikatorze " + id_dostawy.ToString(), "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return result;
            }

            decimal wartoscDostawy = d.wartosc.Value;
            decimal wydanieWartoscLacznie;
            decimal iloscDostawy = d.ilosc.Value;
            decimal iloscWydania;

            DataSet ds = new DataSet();
            Wydanie.DajWydaniaZDostawy(Module1.podmiot, id_dostawy, ds);

            wydanieWartoscLacznie = 0;
            iloscWydania = 0;
            foreach (DataRow r in ds.Tables["Wydanie"].Rows)
            {
                Wydanie w = Wydanie.DataRow2Wydanie(r);
                iloscWydania += w.ilosc.Value;
                wydanieWartoscLacznie = wydanieWartoscLacznie + w.wartoscP.Value;
            }
            // A delivery that is not fully issued is skipped, since later issues can still change
            // the total.
            if (iloscWydania < iloscDostawy)        // braki nie powinny powstać
                return result;

            if (wydanieWartoscLacznie == wartoscDostawy)    // wszystko się zgadza - nie ma co robić 
                return result;

            if (!tylkoSprawdzenie)
            {
                // korekta wartości ostatniego wydania
                Wydanie w = Wydanie.DajObiekt(Module1.podmiot, data_Posilku, typ, id_dostawy);
                // The issue takes up the whole difference. For example, a delivery worth 10.00
                // with issues of 3.33 each totals 9.99, so this issue goes from 3.33 to 3.34. A
                // result below zero is clamped to 0, which can leave the totals unequal.
                decimal wart = w.wartoscP.Value + wartoscDostawy - wydanieWartoscLacznie;

                // wartość ujemna łapiemy w jedno _>0
                if (wart < 0) wart = 0;

                w.wartoscP = wart;
                w.Modyfikuj();
            }

            // Returns the difference measured before the correction, not what is left after it.
            result = wartoscDostawy - wydanieWartoscLacznie;

            return result;
        }

        // szuka ostatniego wydania ze wskazanej dostawy i koryguje wartość
        public static decimal SprWydaniaDlaDostawy(int id_dostawy, bool tylkoSprawdzenie)
        {
            decimal result = 0;

            DataSet ds = new DataSet();
            Wydanie.DajWydaniaZDostawy(Module1.podmiot, id_dostawy, ds);

            // jeżeli dostawa nie ma wydań, kończy operację
            if (ds.Tables["Wydanie"].Rows.Count <= 0)
            {
                result = 0;
                return result;
            }

            // "Last" means the last row in the order DajWydaniaZDostawy returns.
            DataRow r = ds.Tables["Wydanie"].Rows[ds.Tables["Wydanie"].Rows.Count - 1];

            Wydanie w = Wydanie.DataRow2Wydanie(r);

            // The time part is dropped before the lookup in SprWydanie.
            DateTime data_Posilku = w.dataPosilku.Value.Date;
            int typ = w.typ.Value;

            result = SprWydanie(data_Posilku, typ, id_dostawy, tylkoSprawdzenie);

            return result;
        }

        /// <summary>
        /// Poprawia zaokrąglenia na wydaniach wszystkich dostaw z danego okresu
        /// </summary>
        /// <param name="dataOd">pierwszy dzień dostaw do poprawy</param>
        /// <param name="dataDo">ostatni dzień dostaw do poprawy</param>
        public static void PoprawZaokraglenia(Label lblSlad, DateTime dataOd, DateTime dataDo)
        {
            // Passing null for lblSlad turns off progress display; otherwise it shows
            // "current/total" and is repainted each step, because the loop runs on the calling
            // thread.
            if (lblSlad != null) lblSlad.Text = "";

            DataTable dtDostawy = new DataTable();
            DataSet dsWydania = new DataSet();

            dtDostawy = Dostawy.DajDostawyZaOkres(Module1.podmiot, dataOd, dataDo);
            int cnt = 1;

            foreach(DataRow r in dtDostawy.Rows)
            {
                if (lblSlad != null)
                {
                    lblSlad.Text = cnt.ToString() + "/" + dtDostawy.Rows.Count.ToString();
                    lblSlad.Refresh();
                }

                Dostawy dostawa = Dostawy.DataRow2Dostawy(r);

                // The one DataSet is reused, so it is cleared first to keep the previous
                // delivery's issues out of this pass.
                dsWydania.Clear();

                Wydanie.DajWydaniaZDostawy(Module1.podmiot, dostawa.idDostawy.Value, dsWydania);

                // poprawienie zaokrągleń
                Wydanie wOstatnieWydanie = null;
                decimal sumaWydanOprocz_ost = 0;
                decimal iloscWydan = 0;
                for (int j = 0; j < dsWydania.Tables["Wydanie"].Rows.Count; j++)
                {
                    wOstatnieWydanie = Wydanie.DataRow2Wydanie(dsWydania.Tables["Wydanie"].Rows[j]);

                    // Every issue, the last one included, is recalculated as quantity × delivery
                    // unit price, rounded to 2 places away from zero, and saved.
                    wOstatnieWydanie.wartoscP = Math.Round(wOstatnieWydanie.ilosc.Value * dostawa.cenaJedn.Value, 2, MidpointRounding.AwayFromZero);

                    iloscWydan += wOstatnieWydanie.ilosc.Value;

                    wOstatnieWydanie.Modyfikuj();

                    if (j + 1 < dsWydania.Tables["Wydanie"].Rows.Count)
                        sumaWydanOprocz_ost += wOstatnieWydanie.wartoscP.Value; // wydanie końcowe nie liczone
                }
                // Only fully issued deliveries with at least one issue are balanced; a
                // zero-quantity delivery with no issues has nothing to correct.
                if (wOstatnieWydanie != null && dostawa.ilosc.Value <= iloscWydan)  // będzie wyrównane tylko wtedy kiedy dostawa wyprodukowana do końca
                {
                    // The final issue gets the delivery value minus all the others. For example, a
                    // delivery worth 10.00 priced at 3.33 with three issues of 1 gives 3.33, 3.33
                    // and then 3.34, and the final issue is saved a second time.
                    wOstatnieWydanie.wartoscP = dostawa.wartosc.Value - sumaWydanOprocz_ost;
                    wOstatnieWydanie.Modyfikuj();
                }

                cnt++;
            }
        }
    }
}
