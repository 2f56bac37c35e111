/*
 * Keeps an in-memory stock level and unit for each product, keyed by "p" followed by the product
 * id, and records issues of stock from deliveries. Products are loaded with DodajProdukt and then
 * read, changed or overwritten by the same key. A missing key makes the readers and UstawStan
 * throw KeyNotFoundException. WydanieZMagazynu walks the ticked delivery rows of a dataset and
 * passes each one to WydanieZMagazynu1Dostawa. That method takes what it can from the delivery,
 * writes or extends the issue record with its value, and lowers the in-memory stock through
 * ZmienStan, all between the outer method's opening and closing of the transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infra.Bazy;
using C1.Win.C1Report;

namespace Obiadek43
{
    /// <summary>
    /// Holds one product's stock level, unit name and compound flag as public fields; MagazynCls
    /// stores these objects by reference.
    /// </summary>
    public class ProduktCls
    {
        public decimal StanMag;
        public string Jedn;
        public bool Zlozony;

        public ProduktCls()
        {
        }
    }


    public class MagazynCls
    {
        /*******************************************
            * 
            * Klasa obsługująca magazyn w programie.
            * W głównej klasie jest zmienna typu tej klasy
            * 
            * Wykorzystuje sie tablice asocjacyjne.
            * 
            * *******************************************/

        Dictionary<string, ProduktCls> produktyCol;

        //Constructor 1
        public MagazynCls()
        {
            produktyCol = new Dictionary<string, ProduktCls>();
        }


        public void Wyczysc()
        {
            // Drops every product, so keys must be added again with DodajProdukt before any read.
            produktyCol.Clear();
        }


        public bool DodajProdukt(int id, decimal stan, string Jedn, bool Zlozony)
        {
            //Ret value
            bool result = false;
            try
            {
                ProduktCls x = new ProduktCls();
                x.StanMag = stan;
                x.Jedn = Jedn;
                x.Zlozony = Zlozony;
                // Dictionary.Add throws on a duplicate key, so adding the same id twice is caught
                // and returns false, and the first entry stays unchanged.
                produktyCol.Add("p" + id.ToString(), x);
                x = null;
                result = true;
                return result;

            }
            catch
            {
                result = false;
            }

            return result;
        }

        public void UsunProdukt(string ids)
        {
            // The key is the full "p"+id string, not the bare id; removing a key that is not
            // present does nothing.
            produktyCol.Remove(ids);
        }



        public decimal DajStan(string ids)
        {
            decimal x = 0;
            // Indexing throws KeyNotFoundException for an unknown key, so callers must pass the
            // "p"-prefixed key.
            x = produktyCol[ids].StanMag;
            return x;
        }

        public string DajStanP(string ids)
        {
            string x = ""; 
            ProduktCls p = produktyCol[ids];
            // For a stock of 2.5 and unit kg this gives "2.5 (kg)"; the number follows the current
            // culture, so "2,5 (kg)" is also possible.
            x = p.StanMag.ToString() + " (" + p.Jedn + ")";
            return x;
        }

        public bool ZmienStan(string ids, decimal dst)
        {
            bool result = false;
            try
            {
                // Adds dst, so a negative dst issues goods; an unknown key is caught and returns
                // false instead of throwing, and nothing keeps the level from going below zero.
                produktyCol[ids].StanMag = produktyCol[ids].StanMag + dst;
                result = true;
                return result;
            }
            catch
            {
                result = false;
            }
            return result;

        }


        public void UstawStan(string ids, decimal st)
        {
            // Replaces the level outright and, unlike ZmienStan, throws on an unknown key.
            produktyCol[ids].StanMag = st;
        }


        public ProduktCls Produkt(string ids)
        {
            // Returns the stored object itself, so setting its fields changes the stock kept here.
            return produktyCol[ids];
        }






        /// <summary>
        /// Spreads the issued quantity over the ticked delivery rows in table order until nothing
        /// is left to issue. All writes happen inside one transaction that is committed at the end
        /// and rolled back when a write fails.
        /// </summary>
        public void WydanieZMagazynu(
            int pIdProduktu, decimal pIloscWydana, decimal pProcOdpadu, DateTime pDataWydania, DSDostawyDoWydania ds)
        {
            Obiadek43.Produkty produkt = Obiadek43.Produkty.DajObiekt(Module1.podmiot, pIdProduktu);

            decimal pozostaloDoWydania = pIloscWydana;
            Module1.db.OtworzPolaczenie();
            Module1.db.OtworzTransakcje();
            try
            {
                int i = 0;
                // Rows are visited in table order and unticked rows are skipped; the loop ends
                // when the remaining quantity reaches zero or below.
                while (pozostaloDoWydania > 0)             
                {
                    DSDostawyDoWydania.SWydRow r = (DSDostawyDoWydania.SWydRow)ds.SWyd.Rows[i];
                    if(r.Zaznaczona == false)
                    {
                        i++;
                        continue;
                    }
                    decimal sm = r.Stan;
                
                    r.Stan = WydanieZMagazynu1Dostawa(r.Stan, pozostaloDoWydania, pDataWydania, pProcOdpadu, r.IdDostawy, Module1.TypPosilku);
                    // The amount taken is the drop in this delivery's stock. Example: stock 3 with
                    // 5 still to issue gives a new stock of 0, so 3 is subtracted and 2 remain for
                    // the next ticked row. r.Stan is written back so the dataset shows what is
                    // left.
                    pozostaloDoWydania = pozostaloDoWydania - (sm - r.Stan);
                    i++;
                }
                Module1.db.ZamknijTransakcje(true);
            }
            catch (Exception)
            {
                // The rollback covers only database writes; stock already lowered in memory by
                // ZmienStan earlier in the loop stays lowered before the exception is rethrown.
                Module1.db.ZamknijTransakcje(false);
                throw;
            }
            finally
            {
                Module1.db.ZamknijPolaczenie();
            }
        }


        public decimal WydanieZMagazynu1Dostawa(
            //pStanMagazynowy przed dostawa
            decimal pStanMagazynowy, decimal pDoWydania, DateTime pDataRozchodu, decimal pProcOdpadu, int pIdDostawy, int pTypPosilku)
        {
            decimal wartoscPoz = 0;

            decimal doWydania = pDoWydania;
            decimal stanMag = pStanMagazynowy;

            // Example: stock 10 and 4 to issue gives 4 issued and 6 left; stock 3 and 4 to issue
            // gives 3 issued and 0 left, which is the value returned.
            if (stanMag >= doWydania)
            {
                wartoscPoz = doWydania;
                //zmniejszenie stanu 
                stanMag = stanMag - doWydania;
                doWydania = 0;
            }
            else
            {
                wartoscPoz = stanMag;
                doWydania = doWydania - stanMag;
                stanMag = 0;
            }

            Wydanie w1 = new Wydanie();
            w1.dataPosilku = pDataRozchodu;
            w1.idDostawy = pIdDostawy;
            w1.ilosc = wartoscPoz;
            w1.podmiot = 0;
            w1.oper = "";
            // procSpozycia is the share eaten. Waste of 12.5 percent becomes 0.125 after rounding
            // to three places, giving 0.875.
            w1.procSpozycia = 1 - Math.Round(pProcOdpadu / 100, 3, System.MidpointRounding.AwayFromZero);
            w1.typ = pTypPosilku;


            Dostawy dd = Dostawy.DajObiekt(Module1.podmiot, pIdDostawy);
            DataSet dwy = new DataSet();
            Wydanie.DajWydaniaZDostawy(Module1.podmiot, pIdDostawy, dwy);

            // When the delivery is emptied, this issue gets the whole delivery value minus what
            // earlier issues carried, so rounding leftovers land on the last issue.
            if (stanMag <= 0)
            {
                decimal sumaWartosci = 0;
                foreach (DataRow dr1 in dwy.Tables["Wydanie"].Rows)
                {
                    Wydanie w2 = Wydanie.DataRow2Wydanie(dr1);
                    sumaWartosci = sumaWartosci + w2.wartoscP.Value;
                }
                w1.wartoscP = dd.wartosc.Value - sumaWartosci;
            }
            else
            {
                decimal sumaWartosci = 0;
                decimal tempIlosc = 0;

                foreach (DataRow dr1 in dwy.Tables["Wydanie"].Rows)
                {
                    Wydanie w2 = Wydanie.DataRow2Wydanie(dr1);
                    sumaWartosci = sumaWartosci + w2.wartoscP.Value;
                    tempIlosc = tempIlosc + w2.ilosc.Value;
                }

                // Values the cumulative quantity at the unit price and subtracts earlier values.
                // Example: 2 units already issued worth 5.00, plus 1 more at 2.50, gives
                // 3*2.50-5.00 = 2.50.
                decimal ww = (tempIlosc + wartoscPoz) * dd.cenaJedn.Value - sumaWartosci;

                w1.wartoscP = Math.Round(ww, 2, System.MidpointRounding.AwayFromZero);
            }
            w1.podmiot = Module1.podmiot;
            // A second issue of the delivery to the same meal adds to the meal's issue of it,
            // found among the delivery's issues read above.
            int poz = Wydanie.SzukajPozWDT(w1, dwy.Tables["Wydanie"]);
            if (poz < 0)
                w1.Dopisz();
            else
            {
                Wydanie bylo = Wydanie.DataRow2Wydanie(dwy.Tables["Wydanie"].Rows[poz]);
                bylo.ilosc += w1.ilosc;
                bylo.wartoscP += w1.wartoscP;
                bylo.Modyfikuj();
            }
            // The stock key comes from the delivery's product; a product absent from the map makes
            // ZmienStan return false without throwing.
            ZmienStan("p" + dd.idProduktu.Value.ToString(), -w1.ilosc.Value);

            return (stanMag);
        }


    }
}
