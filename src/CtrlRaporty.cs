/*
 * Fills the typed DataSets behind a set of kitchen reports, covering meals, nutrients, stock,
 * deliveries and invoices, and keeps the options that the report dialogs set on it: dates,
 * product, supplier, meal group and flags. A caller picks the report through typRaportu, usually
 * by a constructor, then opens a form that receives this instance. UtworzRaport clears the DataSet
 * it is given and dispatches on typRaportu to a private builder. Many builders first show their
 * own options dialog and return when anuluj is set, then load rows through static data classes and
 * derive per-person rates, percentages, running stock balances or mismatch flags in place. Totals
 * go into public fields such as il1 or wart1. Several public Daj... methods serve other forms
 * directly, each filling the DataSet it receives.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Globalization;
using C1.Win.C1Report;


namespace Obiadek43
{
    /// <summary>
    /// One instance carries one report request: options written by dialogs (which get this
    /// instance) and results read back from public fields. Fields are not reset between reports, so
    /// a reused instance keeps earlier values such as wybranaGrupa, opcja or tekst.
    /// </summary>
    class CtrlRaporty
    {
        /// <summary>
        /// Report type codes compared against typRaportu in UtworzRaport and PokazRaport; a value
        /// not listed here makes UtworzRaport leave the DataSet empty.
        /// </summary>
        public const int RAPORT_DZIENNY_ZBIORCZY = 1;
        public const int RAPORT_DZIENNY_SZCZEGOLOWY = 2;
        public const int RAPORT_SPRAWDZAJACY_JADLOSPIS_DZIENNY = 3;
        public const int KARTA_MATERIALOWA = 4;
        public const int WYKAZ_MIESIECZNY_WARTOSCIOWY = 5;
        public const int BIEZACY_STAN_MAGAZYNU = 6;
        public const int NIEZAFAKTUROWANE_DOSTAWY = 7;
        public const int BILANS_ZYWIENIOWY = 8;
        public const int OBROTY_WG_KATEGORII_CPV = 9; 
        public const int OBROTY_WG_DOSTAWCOW = 10; 
        public const int SPRAWDZENIE_FAKTUR_I_DOSTAW = 11;
        public const int INWENTARYZACJA_PROTOKOL = 21;
        public const int DOKUMENT_PZ = 101;

        /// <summary>
        /// vData drives the single-day reports; vDataOd and vDataDo bound the period reports. The
        /// constructor sets all three to one date, and option dialogs may change them;
        /// KartaMaterialowa can move vDataOd earlier.
        /// </summary>
        public DateTime vData = new DateTime();
        public DateTime vDataOd = new DateTime();
        public DateTime vDataDo = new DateTime();
        public DateTime vDataPocz = new DateTime();
        public DateTime vDataKonc = new DateTime();
        /// <summary>
        /// Set only by PokazRaportNowy; the title used by the dispatcher is nazwaRaportu instead.
        /// </summary>
        public String vRaportNazwa = "";
        /// <summary>
        /// Bound by UtworzRaport(DSRaporty) and then used by every private builder it calls, so
        /// those builders must not run before it.
        /// </summary>
        DSRaporty ds;
        DSFakturyDostawy dsFD;
        /// <summary>
        /// Selects the builder in UtworzRaport and the dialog path in PokazRaport; the default 0
        /// matches no constant.
        /// </summary>
        public int typRaportu = 0;
        /// <summary>
        /// Result totals: KartaMaterialowa fills il1-il3 and wart1-wart3 (received, issued,
        /// remaining), WykazMiesiecznyWartosciowy reuses il1 as a day count, and BilansZywieniowy
        /// fills wart1-wart7.
        /// </summary>
        public decimal il1;
        public decimal il2;
        public decimal il3;
        public decimal wart1;
        public decimal wart2;
        public decimal wart3;
        public decimal wart4;
        public decimal wart5;
        public decimal wart6;
        public decimal wart7;

        /// <summary>
        /// Replaced by a new instance on every DajIlePosilkow call, so its rows always reflect the
        /// last group asked for.
        /// </summary>
        DSGrupyDefPosilkow dsGPos = new DSGrupyDefPosilkow();

        /// <summary>
        /// Read after each options dialog closes; a true value makes the builder return without
        /// loading data. KartaMaterialowa also sets it itself when the product has no deliveries.
        /// </summary>
        public bool anuluj = false;
        /// <summary>
        /// Six meal types, one per column block of DajDaneDla1Wiersz (slot 0 feeds the columns
        /// ending in 1). Unset slots hold 0 and therefore match rows whose Typ is 0.
        /// </summary>
        int [] grupyPosilkow = new int[6];
        /// <summary>
        /// 0 means no group filter; any other value is a group id taken from UstawWybranaGrupa and
        /// used by DajFiltrGrupy and CzyPosilekWGrupie.
        /// </summary>
        public int wybranaGrupa = 0;
        public int idProduktu = 0;
        /// <summary>
        /// Output text: KartaMaterialowa writes the product's category list here and
        /// ObrotyWgKategoriiCPV writes a description of the grouping used.
        /// </summary>
        public string tekst = "";
        /// <summary>
        /// Meaning depends on the report: 3-character CPV grouping in ObrotyWgKategoriiCPV, loading
        /// start/end stock in BilansZywieniowy, and a loader argument in NiezafakturowaneDostawy.
        /// </summary>
        public bool opcja = false;
        public bool excel = false;
        /// <summary>
        /// Supplier and invoice keys for DokumentPZ, set by the three-argument constructor.
        /// </summary>
        public string idDostawcy = "";
        public string faktura = "";
        /// <summary>
        /// Set by DokumentPZ to true when the document has no delivery rows.
        /// </summary>
        public bool pusty = false;
        /// <summary>
        /// Title written by UtworzRaport for each known type; DokumentPZ leaves the previous value
        /// in place.
        /// </summary>
        public string nazwaRaportu = "";
        public bool opcja1 = false;
        public bool opcja2 = false;
        public string tekst1 = "";
        public string tekst2 = "";
        public string tekst3 = "";
        public string tekst4 = "";


        public CtrlRaporty()
        {

        }

        /// <summary>
        /// Uses the one date as both ends of the period, so a period report built this way covers a
        /// single day until a dialog changes the range.
        /// </summary>
        public CtrlRaporty(int pTypRaportu, DateTime pData)
        {
            typRaportu = pTypRaportu;
            vData = pData;
            vDataOd = pData;
            vDataDo = pData;
        }
        /// <summary>
        /// Used for documents identified by supplier and invoice, such as DOKUMENT_PZ; the dates
        /// keep their default values.
        /// </summary>
        public CtrlRaporty(int pTypRaportu, String pIdDostawcy, String pFaktura)
        {
            typRaportu = pTypRaportu;
            idDostawcy = pIdDostawcy;
            faktura = pFaktura;
        }



        /// <summary>
        /// Shows the supplier/invoice turnover form modally and disposes it when it closes; the
        /// form gets this instance to read and write options.
        /// </summary>
        public void ObrotyWgDostawcowFaktur(IWin32Window pParent)
        {

            using (ObrotyDostawcyFakturyFrm frm = new ObrotyDostawcyFakturyFrm(this))
            {
                frm.ShowDialog(pParent);
            }

        }


        /// <summary>
        /// Puts every meal type slot back to 0 before new slots are assigned for DajDaneDla1Wiersz.
        /// </summary>
        public void ZerujGrupyPosilkow()
        {
            for (int i = 0; i < grupyPosilkow.Length; i++)
                grupyPosilkow[i] = 0;
        }

        /// <summary>
        /// indeks must be 0-5, the array length; any other value throws IndexOutOfRangeException.
        /// </summary>
        public void UstawGrupePosilku(int indeks, int grupa)
        {
            grupyPosilkow[indeks] = grupa;
        }

         /// <summary>
         /// Builds the collective invoice list for a subject: loads collective invoices and plain
         /// invoices (all of them, or those in the period), adds a collective row for each plain
         /// invoice that has none, then marks rows whose header totals differ from their item
         /// totals. The result is shown through bds, which is sorted last.
         /// </summary>
         public void DajFakturyZbiorczeZaOkres(int pPodmiot, DateTime pDataOd, DateTime pDataDo, bool pBezOkresu, DSDostawcyFaktury ds, BindingSource bds)
        {



            // Both tables are emptied first so rows from an earlier call do not mix with the new
            // load and do not block the lookups below.
            ds.FakturyZbiorcze.Clear();
            ds.Faktury.Clear();
            if (pBezOkresu)
            {
                // Without a period only the collective list is filtered by subject; the plain
                // invoice load gets no subject argument.
                FakturyZbiorcze.DajWszystkoBezPrzedzialDat(pPodmiot, ds);
                Faktury.DajWszystko(ds);
            }
            else
            {
                FakturyZbiorcze.DajWszystkoZPrzedzialDat(pPodmiot, pDataOd, pDataDo, ds);
                Faktury.DajWszystkoPrzedzialDat(pPodmiot, pDataOd, pDataDo, ds);
            }


            // Plain invoices whose supplier or number is the "0BRAK" marker, or that are flagged
            // DokWZ, are skipped. Any other invoice with no collective row of the same subject,
            // supplier and number gets a new row.
            foreach (DSDostawcyFaktury.FakturyRow r in ds.Faktury.Rows)
            {
                if (r.IdDostawcy != "0BRAK" && r.Faktura != "0BRAK" && r.DokWZ == false)
                {
                    DSDostawcyFaktury.FakturyZbiorczeRow rr
                        = ds.FakturyZbiorcze.FindByPodmiotIdDostawcyFakturaZbiorcza(pPodmiot, r.IdDostawcy, r.Faktura);
                    if (rr == null)
                    {
                        rr = ds.FakturyZbiorcze.NewFakturyZbiorczeRow();
                        rr.Podmiot = pPodmiot;
                        rr.IdDostawcy = r.IdDostawcy;
                        rr.FakturaZbiorcza = r.Faktura;
                        if (r.IsDataWystawieniaNull())
                            rr.SetDataWystawieniaNull();
                        else
                            rr.DataWystawienia = r.DataWystawienia;
                        if (r.IsDataDostawyNull())
                            rr.SetDataDostawyNull();
                        else
                            rr.DataDostawy = r.DataDostawy;
                        // The new row copies the invoice totals into both the header and the item
                        // columns (…Poz), so it always passes the mismatch check below.
                        rr.Wartosc = r.Wartosc;
                        rr.WartoscNetto = r.WartoscNetto;
                        rr.WartoscVAT = r.WartoscVAT;
                        rr.Oper = "";
                        rr.WartoscNettoPoz = r.WartoscNetto;
                        rr.WartoscPoz = r.Wartosc;
                        rr.WartoscVATPoz = r.WartoscVAT;
                        rr.DataCzas = DateTime.Now;
                        rr.WskFaktZb = false;
                        ds.FakturyZbiorcze.AddFakturyZbiorczeRow(rr);

                    }

                }

            }

            // Every collective row, loaded or added, is checked. Missing item totals count as 0,
            // then gross, net and VAT are compared in that order and only the first mismatch is
            // recorded. Example: Wartosc 100.00 and WartoscPoz 98.50 give Blad for gross and
            // Roznica 1.50, even if net also differs. Blad is written only on a mismatch; Roznica
            // is reset to 0 first.
            foreach(DSDostawcyFaktury.FakturyZbiorczeRow frow in ds.FakturyZbiorcze.Rows)
            {
                frow.Roznica = 0;
                if (frow.IsWartoscPozNull()) frow.WartoscPoz = 0;
                if (frow.IsWartoscNettoPozNull()) frow.WartoscNettoPoz = 0;
                if (frow.IsWartoscVATPozNull()) frow.WartoscVATPoz = 0;
                if (frow.Wartosc != frow.WartoscPoz)
                {
                    frow.Blad = "Niezgona wartość brutto";
                    frow.Roznica = frow.Wartosc - frow.WartoscPoz;
                }
                else if (frow.WartoscNetto != frow.WartoscNettoPoz)
                {
                    frow.Blad = "Niezgona wartość Netto";
                    frow.Roznica = frow.WartoscNetto - frow.WartoscNettoPoz;
                }
                else if (frow.WartoscVAT != frow.WartoscVATPoz)
                {
                    frow.Blad = "Niezgona wartość VAT";
                    frow.Roznica = frow.WartoscVAT - frow.WartoscVATPoz;
                }

            }

            // Supplier ascending, newest issue date first inside each supplier; bds must already
            // be bound to the collective table for these column names to apply.
            bds.Sort = "IdDostawcy asc, DataWystawienia desc";



        }


        /// <summary>
        /// The inventory protocol first opens its own options dialog and stops if that dialog set
        /// anuluj; every other type goes straight to RaportyFrm.Pokaz.
        /// </summary>
        public void PokazRaport(IWin32Window oknoRodzica)
        {
            if(typRaportu == INWENTARYZACJA_PROTOKOL)
            {
                FrmOpcjeProtInwentaryzacji frm = new FrmOpcjeProtInwentaryzacji(this);
                frm.ShowDialog(oknoRodzica);

                if (anuluj)
                    return;
                RaportyFrm frm2 = new RaportyFrm(this);
                frm2.ShowDialog(oknoRodzica);

            }
            else
            {
                RaportyFrm frm = new RaportyFrm(this);
                frm.Pokaz(oknoRodzica);
            }
        }

        /// <summary>
        /// Stores the title, then lets RaportyFrm show a report definition already prepared by the
        /// caller, with the given DataSet and the name of the table that holds its rows.
        /// </summary>
        public void PokazRaportNowy(String pNazwaRaportu, C1Report pRaport, DataSet ds, String pTablicaZDanymi, IWin32Window oknoRodzica)
        {
            vRaportNazwa = pNazwaRaportu;
            RaportyFrm frm = new RaportyFrm(this);
            frm.PokazNowy(pRaport, ds, pTablicaZDanymi, oknoRodzica);
        }

        /// <summary>
        /// Binds the field ds to pDS and clears all its tables before dispatching, so each builder
        /// starts from an empty DataSet. Because of this, the private builders below work only when
        /// called through here.
        /// </summary>
        public void UtworzRaport(DSRaporty pDS)
        {
            ds = pDS;
            ds.Clear();
            switch (typRaportu)
            {
                case RAPORT_DZIENNY_ZBIORCZY:
                    nazwaRaportu = "Raport dzienny (zbiorczy)";
                    RaportDziennyZbiorczy();
                    break;
                case RAPORT_DZIENNY_SZCZEGOLOWY:
                    nazwaRaportu = "Raport dzienny (szczegółowy)";
                    RaportDziennySzczegolowy();
                    break;
                case RAPORT_SPRAWDZAJACY_JADLOSPIS_DZIENNY:
                    nazwaRaportu = "Raport sprawdzający jadłospis dzienny";
                    // Passes true so the report shows its options dialog and applies the chosen
                    // meal group.
                    RaportSprawdzajacyJadlospisDzienny(ds,true);
                    break;
                case KARTA_MATERIALOWA:
                    nazwaRaportu = "Karta materiałowa";
                    KartaMaterialowa();
                    break;
                case WYKAZ_MIESIECZNY_WARTOSCIOWY:
                    nazwaRaportu = "Wykaz zużycia żywności wartościowy";
                    WykazMiesiecznyWartosciowy();
                    break;
                case BIEZACY_STAN_MAGAZYNU:
                    nazwaRaportu = "Bieżący stan magazynu";
                    BiezacyStanMagazynu();
                    break;
                case NIEZAFAKTUROWANE_DOSTAWY:
                    nazwaRaportu = "Niezafakturowane dostawy";
                    NiezafakturowaneDostawy();
                    break;
                case BILANS_ZYWIENIOWY:
                    nazwaRaportu = "Zestawienie przychodów i rozchodów";
                    BilansZywieniowy();
                    break;
                case OBROTY_WG_KATEGORII_CPV:
                    nazwaRaportu = "Obroty wg kategorii CPV";
                    ObrotyWgKategoriiCPV();
                    break;
                case OBROTY_WG_DOSTAWCOW:
                    nazwaRaportu = "Obroty wg dostawców i dokumentów dostaw";
                    ObrotyWgDostawcow();
                    break;
                // No title is set for this type; the document is read by supplier and invoice
                // only.
                case DOKUMENT_PZ:
                    DokumentPZ();
                    break;
             }


        }

        /// <summary>
        /// Counterpart for the invoice/delivery DataSet: it binds and clears dsFD, and only
        /// SPRAWDZENIE_FAKTUR_I_DOSTAW fills it. Any other type leaves it empty.
        /// </summary>
        public void UtworzRaport(DSFakturyDostawy pDS)
        {
            dsFD = pDS;
            dsFD.Clear();
            switch (typRaportu)
            {
                case SPRAWDZENIE_FAKTUR_I_DOSTAW:
                    nazwaRaportu = "Sprawdzenie faktur i dostaw za okres";
                    SprawdzenieFakturIDostaw(dsFD);
                    break;

            }

        }

        /// <summary>
        /// Turns wybranaGrupa into a row filter on meal type by joining one "Typ = n" term per meal
        /// definition in the group. Example: a group holding types 2 and 4 gives " Typ = 2 or  Typ
        /// = 4". Group 0, or a group with no definitions, gives an empty string, which the loaders
        /// receive as "no filter".
        /// </summary>
        string DajFiltrGrupy()
        {
            string filtr = "";

            if (wybranaGrupa == 0)
                return filtr;
            DataSet ds = new DataSet();
            DefPosilkow.DajWszystkoGrupa(Module1.podmiot, wybranaGrupa, ds);
            for (int i = 0; i < ds.Tables["DefPosilkow"].Rows.Count; i++)
            {
                filtr += (filtr.Length > 0 ? " or " : "") + " Typ = " + ds.Tables["DefPosilkow"].Rows[i]["Typ"].ToString();
            }
            return filtr;
        }

        /// <summary>
        /// Checks whether a meal number belongs to a group for the current subject; for group 0 the
        /// || short-circuits, so the database is not queried.
        /// </summary>
        Boolean CzyPosilekWGrupie(int nrPosilku, int grupaPosilkow)
        {
            // Group 0 is the option "all groups", so every meal belongs to it.
            return grupaPosilkow == 0 || DefPosilkow.CzyIstniejeWGrupie(Module1.podmiot, grupaPosilkow, nrPosilku);
        }

        /// <summary>
        /// Total people across all rows of PosilkiSuma: children, staff and others added per row; 0
        /// when the table is empty.
        /// </summary>
        public int DajIleOsob(DSRaporty ds)
        {
            int ret = 0;
            foreach (DSRaporty.PosilkiSumaRow r in ds.PosilkiSuma.Rows)
            {

                ret += r.IloscDzieci + r.IloscPersonelu + r.IloscPozost;
            }
            return ret;
        }

        /// <summary>
        /// Counts meal definitions for the current subject, either all of them or only those of
        /// wybranaGrupa, reloading dsGPos each time.
        /// </summary>
        public int DajIlePosilkow()
        {
            dsGPos = new DSGrupyDefPosilkow();
            if (wybranaGrupa == 0)
            {
                DefPosilkow.DajWszystko(Module1.podmiot, dsGPos);
            }
            else
            {
                DefPosilkow.DajWszystkoGrupa(Module1.podmiot, wybranaGrupa, dsGPos);
            }

            return dsGPos.DefPosilkow.Rows.Count;

           
        }


        /// <summary>
        /// Daily summary: after the options dialog it loads the day's meals (filtered by group),
        /// drops inventory rows, computes each meal's per-person rate and its share of the summed
        /// rates, then adds the day's issues. anuluj is not checked here, so the report is built
        /// even if the dialog is closed.
        /// </summary>
        private void RaportDziennyZbiorczy()
        {
            FrmOpcjeRptDziennySzczegolowy frm = new FrmOpcjeRptDziennySzczegolowy(this, "Raport dzienny zbiorczy");
            frm.ShowDialog();

            String filtrGrupy = "";
            
            filtrGrupy = DajFiltrGrupy();

            Posilki.DajPosilkiDnia(Module1.podmiot, vData, filtrGrupy, ds);
            // Walks backward so that removing a row does not shift rows not yet visited.
            for(int i = ds.Posilki.Rows.Count - 1; i >= 0; i-- )
            {
                DSRaporty.PosilkiRow r = (DSRaporty.PosilkiRow)ds.Posilki.Rows[i];
                if(r.Typ == Module1.OZN_INWENT)
                {
                    ds.Posilki.Rows.Remove(r);
                }
            }

            decimal SumaSrednich;

            SumaSrednich = 0;
            // Name and value come from the global meal table indexed by Typ. The rate is value
            // divided by all people, rounded to 2 places. Example: 150.00 for 60 people gives
            // 2.50; a meal with nobody gets 0 and still adds 0 to the sum.
            foreach (DSRaporty.PosilkiRow r in ds.Posilki.Rows)
            {
                r.NazwaPosilku = Module1.posilki[r.Typ].Nazwa;
                r.Wartosc = Module1.posilki[r.Typ].SWart;

                if(r.IloscDzieci + r.IloscPersonelu + r.IloscPozost > 0)
                {
                    r.StawkaDzienna = Math.Round(r.Wartosc / (r.IloscDzieci + r.IloscPersonelu + r.IloscPozost), 2, MidpointRounding.AwayFromZero);
                }
                else
                    r.StawkaDzienna = 0;

                SumaSrednich += r.StawkaDzienna;
            }
            // Needs the complete sum, hence a second pass. Example: rates 2.50 and 7.50 sum to
            // 10.00, giving 25.000 and 75.000 percent; if every rate is 0 each share is 0.
            foreach (DSRaporty.PosilkiRow r in ds.Posilki.Rows)
            {
                if (SumaSrednich != 0)
                    r.procentStawki = Math.Round(r.StawkaDzienna / SumaSrednich * 100, 3, MidpointRounding.AwayFromZero);
                else
                    r.procentStawki = 0;
            }
            // Issues are loaded for the whole day without the group filter, unlike the detailed
            // report.
            Wydanie.WydanieDzienneDoRaportuZbiorczego(Module1.podmiot, vData, ds);
        }

        /// <summary>
        /// Same meal and rate steps as the summary report, then issues per meal restricted to the
        /// same group filter, each labelled with its meal name.
        /// </summary>
        private void RaportDziennySzczegolowy()
        {
            FrmOpcjeRptDziennySzczegolowy frm = new FrmOpcjeRptDziennySzczegolowy(this, "Raport dzienny szczegółowy");
            frm.ShowDialog();

            String filtrGrupy = "";

            filtrGrupy = DajFiltrGrupy();

            Posilki.DajPosilkiDnia(Module1.podmiot, vData, filtrGrupy, ds);
            for (int i = ds.Posilki.Rows.Count - 1; i >= 0; i--)
            {
                DSRaporty.PosilkiRow r = (DSRaporty.PosilkiRow)ds.Posilki.Rows[i];
                if (r.Typ == Module1.OZN_INWENT)
                {
                    ds.Posilki.Rows.Remove(r);
                }
            }

            decimal SumaSrednich;

            SumaSrednich = 0;
            foreach (DSRaporty.PosilkiRow r in ds.Posilki.Rows)
            {
                r.NazwaPosilku = Module1.posilki[r.Typ].Nazwa;
                r.Wartosc = Module1.posilki[r.Typ].SWart;

                if (r.IloscDzieci + r.IloscPersonelu + r.IloscPozost > 0)
                {
                    r.StawkaDzienna = Math.Round(r.Wartosc / (r.IloscDzieci + r.IloscPersonelu + r.IloscPozost), 2, MidpointRounding.AwayFromZero);
                }
                else
                {
                    r.StawkaDzienna = 0;
                }

                SumaSrednich += r.StawkaDzienna;
            }
            foreach (DSRaporty.PosilkiRow r in ds.Posilki.Rows)
            {
                if (SumaSrednich != 0)
                    r.procentStawki = Math.Round(r.StawkaDzienna / SumaSrednich * 100, 3, MidpointRounding.AwayFromZero);
                else
                    r.procentStawki = 0;
            }
            Wydanie.WydanieDzienneDoRaportuSzczegolowego(Module1.podmiot, vData, filtrGrupy, ds);
            // Names come from the global meal table by Typ, so every issue row's Typ must be a
            // valid index into it.
            foreach (DSRaporty.WydanieDoRaportuRow r in ds.WydanieDoRaportu.Rows)
            {
                r.NazwaPosilku = Module1.posilki[r.Typ].Nazwa;
            }
        }

        /// <summary>
        /// Public so other code can build the nutrient check into its own DSRaporty. With
        /// pokazWyborOpcji false, no dialog is shown and every meal counts regardless of
        /// wybranaGrupa. The DataSet is cleared here, so callers lose any rows it held.
        /// </summary>
        public void RaportSprawdzajacyJadlospisDzienny(DSRaporty ds, Boolean pokazWyborOpcji)
        {
            string filtrGrupy = "";
            ds.Clear();

            // In the next-meal mode the rows come from PosilkiNext, unfiltered, and are copied
            // into Posilki with counts narrowed to short and the value columns left at 0.
            if (Module1.nextPosilek)
            {
                DataSet dt = new DataSet();
                PosilkiNext.DajPosilkiDnia(Module1.podmiot, vData, "", dt);
                foreach (DataRow rx in dt.Tables["PosilkiNext"].Rows)
                {
                    PosilkiNext dm = PosilkiNext.DataRow2PosilkiNext(rx);
                    ds.Posilki.AddPosilkiRow(dm.podmiot.Value, dm.dataPosilku.Value, (short)dm.typ.Value, "", (short)dm.iloscDzieci.Value, (short)dm.iloscPersonelu.Value,
                        (short)dm.iloscPozost.Value, dm.rozkladOsob, dm.menu, 0, 0, 0, "", DateTime.Now, 0, "");
                }
            }
            else
            {
                // The filter stays empty unless the dialog ran, so a direct call without options
                // loads every meal of the day.
                if (pokazWyborOpcji)
                {
                    FrmOpcjeRptDziennySzczegolowy frm = new FrmOpcjeRptDziennySzczegolowy(this, "Raport sprawdzający jadłospis dzienny");
                    frm.ShowDialog();

                    filtrGrupy = DajFiltrGrupy();
                }
                Posilki.DajPosilkiDnia(Module1.podmiot, vData, filtrGrupy, ds);
            }

            // Inventory rows only get a label. Other rows get energy per person, rounded to 3
            // places. Example: 36000 kcal for 120 people gives 300.000. Rows with no people get 0,
            // and StawkaDzienna is also zeroed only for them.
            foreach (DSRaporty.PosilkiRow r in ds.Posilki.Rows)
            {
                if (r.Typ == Module1.OZN_INWENT)
                {
                    r.NazwaPosilku = "Inwentaryzacja";
                }
                else
                {
                    r.NazwaPosilku = Module1.posilki[r.Typ].Nazwa;
                    
                    int liczbaOsob = (r.IloscDzieci + r.IloscPersonelu + r.IloscPozost);

                    if (liczbaOsob > 0)
                    {
                        r.KalOsoba = Math.Round(Module1.posilki[r.Typ].SKal / liczbaOsob, 3, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        r.StawkaDzienna = 0;
                        r.KalOsoba = 0;
                    }
                }

            }


            // One row per nutrient, all values starting at 0; the order of these calls is the
            // order the rows are stored in.
            DSRaporty.SkladnikiRow r1 = ds.Skladniki.AddSkladnikiRow("Energia w kilokaloriach", 0, 0, 0, 0);
            DSRaporty.SkladnikiRow r2 = ds.Skladniki.AddSkladnikiRow("Energia w kilodżulach", 0, 0, 0, 0);
            DSRaporty.SkladnikiRow r3 = ds.Skladniki.AddSkladnikiRow("Białko ogółem", 0, 0, 0, 0);
            DSRaporty.SkladnikiRow r4 = ds.Skladniki.AddSkladnikiRow("Tłuszcz", 0, 0, 0, 0);
            DSRaporty.SkladnikiRow r5 = ds.Skladniki.AddSkladnikiRow("   w tym kw. tł. nasycone", 0, 0, 0, 0);
            DSRaporty.SkladnikiRow r6 = ds.Skladniki.AddSkladnikiRow("Węglowodany", 0, 0, 0, 0);
            DSRaporty.SkladnikiRow r7 = ds.Skladniki.AddSkladnikiRow("   w tym cukry", 0, 0, 0, 0);
            DSRaporty.SkladnikiRow r8 = ds.Skladniki.AddSkladnikiRow("Sól", 0, 0, 0, 0);
            DSRaporty.SkladnikiRow r9 = ds.Skladniki.AddSkladnikiRow("Błonnik", 0, 0, 0, 0);
            DSRaporty.SkladnikiRow r10 = ds.Skladniki.AddSkladnikiRow("Wapń", 0, 0, 0, 0);
            DSRaporty.SkladnikiRow r11 = ds.Skladniki.AddSkladnikiRow("Fosfor", 0, 0, 0, 0);
            DSRaporty.SkladnikiRow r12 = ds.Skladniki.AddSkladnikiRow("Żelazo", 0, 0, 0, 0);
            DSRaporty.SkladnikiRow r13 = ds.Skladniki.AddSkladnikiRow("Magnez", 0, 0, 0, 0);
            DSRaporty.SkladnikiRow r14 = ds.Skladniki.AddSkladnikiRow("Witamina A", 0, 0, 0, 0);
            DSRaporty.SkladnikiRow r15 = ds.Skladniki.AddSkladnikiRow("Witamina B1", 0, 0, 0, 0);
            DSRaporty.SkladnikiRow r16 = ds.Skladniki.AddSkladnikiRow("Witamina B2", 0, 0, 0, 0);
            DSRaporty.SkladnikiRow r17 = ds.Skladniki.AddSkladnikiRow("Witamina C", 0, 0, 0, 0);

            // Energy per eater is summed over meals 1..LPOSILKOW; meals with no eaters are skipped
            // to avoid dividing by zero. Example: 30000 kcal over 100 eaters plus 45000 over 100
            // gives 750. The group test is skipped when options were not shown.
            for (int i = 1; i <= Module1.LPOSILKOW; i++)
            {
                if ((CzyPosilekWGrupie(i, wybranaGrupa) || pokazWyborOpcji == false) && Module1.posilki[i].lJedzacych != 0)
                    r1.WydanieKuchnia +=
                        Module1.posilki[i].SKal / Module1.posilki[i].lJedzacych;
            }
            // Rounded once after summing, not per meal, so small per-meal remainders are not lost.
            r1.WydanieKuchnia = Math.Round(r1.WydanieKuchnia, 3, MidpointRounding.AwayFromZero);
            r1.DoWykonania = Module1.Normy[Module1.KALORIE_1];

            // The kJ row is derived from the already rounded kcal figure, and its norm from the
            // kcal norm, both by the same PCALJUL factor.
            r2.WydanieKuchnia =
                Math.Round(r1.WydanieKuchnia * Module1.PCALJUL, 3, MidpointRounding.AwayFromZero);
            r2.DoWykonania =
                Math.Round(Module1.Normy[Module1.KALORIE_1] * Module1.PCALJUL, 3, MidpointRounding.AwayFromZero);

            // Same per-eater sum and guards for the other nutrients, each read from SklWMenu at
            // its own index constant; rows r3-r17 match the order they were added above.
            for (int i = 1; i <= Module1.LPOSILKOW; i++)
            {
                if ((CzyPosilekWGrupie(i, wybranaGrupa) || pokazWyborOpcji == false) && Module1.posilki[i].lJedzacych != 0)
                {
                    r3.WydanieKuchnia +=
                        Module1.posilki[i].SklWMenu[Module1.BIALKA] / Module1.posilki[i].lJedzacych;
                    r4.WydanieKuchnia +=
                        Module1.posilki[i].SklWMenu[Module1.TLUSZCZE_4] / Module1.posilki[i].lJedzacych;
                    r5.WydanieKuchnia +=
                        Module1.posilki[i].SklWMenu[Module1.TLUSZCZENASYCONE] / Module1.posilki[i].lJedzacych;
                    r6.WydanieKuchnia +=
                        Module1.posilki[i].SklWMenu[Module1.WEGLOWODANY_5] / Module1.posilki[i].lJedzacych;
                    r7.WydanieKuchnia +=
                        Module1.posilki[i].SklWMenu[Module1.WEGLOWODANYCUKRY] / Module1.posilki[i].lJedzacych;
                    r8.WydanieKuchnia +=
                        Module1.posilki[i].SklWMenu[Module1.SOL] / Module1.posilki[i].lJedzacych;
                    r9.WydanieKuchnia +=
                        Module1.posilki[i].SklWMenu[Module1.BLONNIK] / Module1.posilki[i].lJedzacych;
                    r10.WydanieKuchnia +=
                        Module1.posilki[i].SklWMenu[Module1.CA_6] / Module1.posilki[i].lJedzacych;
                    r11.WydanieKuchnia +=
                        Module1.posilki[i].SklWMenu[Module1.P_7] / Module1.posilki[i].lJedzacych;
                    r12.WydanieKuchnia +=
                        Module1.posilki[i].SklWMenu[Module1.FE_8] / Module1.posilki[i].lJedzacych;
                    r13.WydanieKuchnia +=
                        Module1.posilki[i].SklWMenu[Module1.MG_9] / Module1.posilki[i].lJedzacych;
                    r14.WydanieKuchnia +=
                        Module1.posilki[i].SklWMenu[Module1.WITA_10] / Module1.posilki[i].lJedzacych;
                    r15.WydanieKuchnia +=
                        Module1.posilki[i].SklWMenu[Module1.WITB1_11] / Module1.posilki[i].lJedzacych;
                    r16.WydanieKuchnia +=
                        Module1.posilki[i].SklWMenu[Module1.WITB2_12] / Module1.posilki[i].lJedzacych;
                    r17.WydanieKuchnia +=
                        Module1.posilki[i].SklWMenu[Module1.WITC_13] / Module1.posilki[i].lJedzacych;
                }
            }
            r3.WydanieKuchnia = Math.Round(r3.WydanieKuchnia, 3, MidpointRounding.AwayFromZero);
            r4.WydanieKuchnia = Math.Round(r4.WydanieKuchnia, 3, MidpointRounding.AwayFromZero);
            r5.WydanieKuchnia = Math.Round(r5.WydanieKuchnia, 3, MidpointRounding.AwayFromZero);
            r6.WydanieKuchnia = Math.Round(r6.WydanieKuchnia, 3, MidpointRounding.AwayFromZero);
            r7.WydanieKuchnia = Math.Round(r7.WydanieKuchnia, 3, MidpointRounding.AwayFromZero);
            r8.WydanieKuchnia = Math.Round(r8.WydanieKuchnia, 3, MidpointRounding.AwayFromZero);
            r9.WydanieKuchnia = Math.Round(r9.WydanieKuchnia, 3, MidpointRounding.AwayFromZero);
            r10.WydanieKuchnia = Math.Round(r10.WydanieKuchnia, 3, MidpointRounding.AwayFromZero);
            r11.WydanieKuchnia = Math.Round(r11.WydanieKuchnia, 3, MidpointRounding.AwayFromZero);
            r12.WydanieKuchnia = Math.Round(r12.WydanieKuchnia, 3, MidpointRounding.AwayFromZero);
            r13.WydanieKuchnia = Math.Round(r13.WydanieKuchnia, 3, MidpointRounding.AwayFromZero);
            r14.WydanieKuchnia = Math.Round(r14.WydanieKuchnia, 3, MidpointRounding.AwayFromZero);
            r15.WydanieKuchnia = Math.Round(r15.WydanieKuchnia, 3, MidpointRounding.AwayFromZero);
            r16.WydanieKuchnia = Math.Round(r16.WydanieKuchnia, 3, MidpointRounding.AwayFromZero);
            r17.WydanieKuchnia = Math.Round(r17.WydanieKuchnia, 3, MidpointRounding.AwayFromZero);

            // Norms are only rounded here; they come from the global Normy array, not from the
            // meals.
            r3.DoWykonania = Math.Round(Module1.Normy[Module1.BIALKA], 3, MidpointRounding.AwayFromZero);
            r4.DoWykonania = Math.Round(Module1.Normy[Module1.TLUSZCZE_4], 3, MidpointRounding.AwayFromZero);
            r5.DoWykonania = Math.Round(Module1.Normy[Module1.TLUSZCZENASYCONE], 3, MidpointRounding.AwayFromZero);
            r6.DoWykonania = Math.Round(Module1.Normy[Module1.WEGLOWODANY_5], 3, MidpointRounding.AwayFromZero);
            r7.DoWykonania = Math.Round(Module1.Normy[Module1.WEGLOWODANYCUKRY], 3, MidpointRounding.AwayFromZero);
            r8.DoWykonania = Math.Round(Module1.Normy[Module1.SOL], 3, MidpointRounding.AwayFromZero);
            r9.DoWykonania = Math.Round(Module1.Normy[Module1.BLONNIK], 3, MidpointRounding.AwayFromZero);
            r10.DoWykonania = Math.Round(Module1.Normy[Module1.CA_6], 3, MidpointRounding.AwayFromZero);
            r11.DoWykonania = Math.Round(Module1.Normy[Module1.P_7], 3, MidpointRounding.AwayFromZero);
            r12.DoWykonania = Math.Round(Module1.Normy[Module1.FE_8], 3, MidpointRounding.AwayFromZero);
            r13.DoWykonania = Math.Round(Module1.Normy[Module1.MG_9], 3, MidpointRounding.AwayFromZero);
            r14.DoWykonania = Math.Round(Module1.Normy[Module1.WITA_10], 3, MidpointRounding.AwayFromZero);
            r15.DoWykonania = Math.Round(Module1.Normy[Module1.WITB1_11], 3, MidpointRounding.AwayFromZero);
            r16.DoWykonania = Math.Round(Module1.Normy[Module1.WITB2_12], 3, MidpointRounding.AwayFromZero);
            r17.DoWykonania = Math.Round(Module1.Normy[Module1.WITC_13], 3, MidpointRounding.AwayFromZero);


            // Intake is the kitchen figure reduced by the plate-waste fraction. Example: 750 with
            // OdpTalerzowy 0.1 gives 675.000.
            r1.Spozycie = Math.Round(r1.WydanieKuchnia * (1 - Module1.OdpTalerzowy), 3, MidpointRounding.AwayFromZero);
            r2.Spozycie = Math.Round(r2.WydanieKuchnia * (1 - Module1.OdpTalerzowy), 3, MidpointRounding.AwayFromZero);
            r3.Spozycie = Math.Round(r3.WydanieKuchnia * (1 - Module1.OdpTalerzowy), 3, MidpointRounding.AwayFromZero);
            r4.Spozycie = Math.Round(r4.WydanieKuchnia * (1 - Module1.OdpTalerzowy), 3, MidpointRounding.AwayFromZero);
            r5.Spozycie = Math.Round(r5.WydanieKuchnia * (1 - Module1.OdpTalerzowy), 3, MidpointRounding.AwayFromZero);
            r6.Spozycie = Math.Round(r6.WydanieKuchnia * (1 - Module1.OdpTalerzowy), 3, MidpointRounding.AwayFromZero);
            r7.Spozycie = Math.Round(r7.WydanieKuchnia * (1 - Module1.OdpTalerzowy), 3, MidpointRounding.AwayFromZero);
            r8.Spozycie = Math.Round(r8.WydanieKuchnia * (1 - Module1.OdpTalerzowy), 3, MidpointRounding.AwayFromZero);
            r9.Spozycie = Math.Round(r9.WydanieKuchnia * (1 - Module1.OdpTalerzowy), 3, MidpointRounding.AwayFromZero);
            r10.Spozycie = Math.Round(r10.WydanieKuchnia * (1 - Module1.OdpTalerzowy), 3, MidpointRounding.AwayFromZero);
            r11.Spozycie = Math.Round(r11.WydanieKuchnia * (1 - Module1.OdpTalerzowy), 3, MidpointRounding.AwayFromZero);
            r12.Spozycie = Math.Round(r12.WydanieKuchnia * (1 - Module1.OdpTalerzowy), 3, MidpointRounding.AwayFromZero);
            r13.Spozycie = Math.Round(r13.WydanieKuchnia * (1 - Module1.OdpTalerzowy), 3, MidpointRounding.AwayFromZero);
            r14.Spozycie = Math.Round(r14.WydanieKuchnia * (1 - Module1.OdpTalerzowy), 3, MidpointRounding.AwayFromZero);
            r15.Spozycie = Math.Round(r15.WydanieKuchnia * (1 - Module1.OdpTalerzowy), 3, MidpointRounding.AwayFromZero);
            r16.Spozycie = Math.Round(r16.WydanieKuchnia * (1 - Module1.OdpTalerzowy), 3, MidpointRounding.AwayFromZero);
            r17.Spozycie = Math.Round(r17.WydanieKuchnia * (1 - Module1.OdpTalerzowy), 3, MidpointRounding.AwayFromZero);

            // Stored as a ratio to 4 places, not multiplied by 100: 675 against a norm of 900
            // gives 0.7500. A zero norm gives 0 instead of a division error.
            if (r1.DoWykonania != 0)
                r1.ProcRealizacji = Math.Round(r1.Spozycie / r1.DoWykonania, 4, MidpointRounding.AwayFromZero);
            else
                r1.ProcRealizacji = 0;

            if (r2.DoWykonania != 0)
                r2.ProcRealizacji = Math.Round(r2.Spozycie / r2.DoWykonania, 4, MidpointRounding.AwayFromZero);
            else
                r2.ProcRealizacji = 0;

            if (r3.DoWykonania != 0)
                r3.ProcRealizacji = Math.Round(r3.Spozycie / r3.DoWykonania, 4, MidpointRounding.AwayFromZero);
            else
                r3.ProcRealizacji = 0;

            if (r4.DoWykonania != 0)
                r4.ProcRealizacji = Math.Round(r4.Spozycie / r4.DoWykonania, 4, MidpointRounding.AwayFromZero);
            else
                r4.ProcRealizacji = 0;

            if (r5.DoWykonania != 0)
                r5.ProcRealizacji = Math.Round(r5.Spozycie / r5.DoWykonania, 4, MidpointRounding.AwayFromZero);
            else r5.ProcRealizacji = 0;

            if (r6.DoWykonania != 0)
                r6.ProcRealizacji = Math.Round(r6.Spozycie / r6.DoWykonania, 4, MidpointRounding.AwayFromZero);
            else r6.ProcRealizacji = 0;

            if (r7.DoWykonania != 0)
                r7.ProcRealizacji = Math.Round(r7.Spozycie / r7.DoWykonania, 4, MidpointRounding.AwayFromZero);
            else
                r7.ProcRealizacji = 0;

            if (r8.DoWykonania != 0)
                r8.ProcRealizacji = Math.Round(r8.Spozycie / r8.DoWykonania, 4, MidpointRounding.AwayFromZero);
            else
                r8.ProcRealizacji = 0;

            if (r9.DoWykonania != 0)
                r9.ProcRealizacji = Math.Round(r9.Spozycie / r9.DoWykonania, 4, MidpointRounding.AwayFromZero);
            else
                r9.ProcRealizacji = 0;

            if (r10.DoWykonania != 0)
                r10.ProcRealizacji = Math.Round(r10.Spozycie / r10.DoWykonania, 4, MidpointRounding.AwayFromZero);
            else
                r10.ProcRealizacji = 0;

            if (r11.DoWykonania != 0)
                r11.ProcRealizacji = Math.Round(r11.Spozycie / r11.DoWykonania, 4, MidpointRounding.AwayFromZero);
            else
                r11.ProcRealizacji = 0;

            if (r12.DoWykonania != 0)
                r12.ProcRealizacji = Math.Round(r12.Spozycie / r12.DoWykonania, 4, MidpointRounding.AwayFromZero);
            else
                r12.ProcRealizacji = 0;

            if (r13.DoWykonania != 0)
                r13.ProcRealizacji = Math.Round(r13.Spozycie / r13.DoWykonania, 4, MidpointRounding.AwayFromZero);
            else
                r13.ProcRealizacji = 0;

            if (r14.DoWykonania != 0)
                r14.ProcRealizacji = Math.Round(r14.Spozycie / r14.DoWykonania, 4, MidpointRounding.AwayFromZero);
            else
                r14.ProcRealizacji = 0;

            if (r15.DoWykonania != 0)
                r15.ProcRealizacji = Math.Round(r15.Spozycie / r15.DoWykonania, 4, MidpointRounding.AwayFromZero);
            else
                r15.ProcRealizacji = 0;

            if (r16.DoWykonania != 0)
                r16.ProcRealizacji = Math.Round(r16.Spozycie / r16.DoWykonania, 4, MidpointRounding.AwayFromZero);
            else
                r16.ProcRealizacji = 0;

            if (r17.DoWykonania != 0)
                r17.ProcRealizacji = Math.Round(r17.Spozycie / r17.DoWykonania, 4, MidpointRounding.AwayFromZero);
            else
                r17.ProcRealizacji = 0;

            // Category norms are loaded from the next-meal data or for the report date and group
            // filter, matching the source of the meal rows above.
            if (Module1.nextPosilek)
            {
                Module1.VNormyKategoriiNext(Module1.podmiot, ds);
            }
            else
            {
                Module1.VNormyKategorii(Module1.podmiot, vData.Date, filtrGrupy, ds);
            }

            // Walks backward and merges each row into the one before it when both have the same
            // Nr, adding both gram totals and dropping the later row. Example: two Nr 3 rows with
            // 100 and 50 grams become one with 150. Only adjacent rows are merged, so equal Nr
            // values must come out of the loader next to each other.
            DSRaporty.VNormyKategoriiRow rv = null;
            for (int i = ds.VNormyKategorii.Rows.Count - 1; i >= 0; i--)
            {
                DSRaporty.VNormyKategoriiRow r = (DSRaporty.VNormyKategoriiRow)ds.VNormyKategorii.Rows[i];

                if (rv != null && rv.Nr == r.Nr)
                {
                    r.OgolemGramow += rv.OgolemGramow;
                    r.SIloscGramow += rv.SIloscGramow;
                    ds.VNormyKategorii.RemoveVNormyKategoriiRow(rv);
                    rv = r;
                }
                else
                {
                    rv = r;
                }
            }
            // Every remaining row gets Typ 0 so the lookup below, which searches by category and
            // type 0, finds it.
            for (int i = ds.VNormyKategorii.Rows.Count - 1; i >= 0; i--)
            {
                DSRaporty.VNormyKategoriiRow r = (DSRaporty.VNormyKategoriiRow)ds.VNormyKategorii.Rows[i];
                r.Typ = 0;
            }

            // Categories with no row yet are added with zero amounts and their own norm and order
            // number, so every category appears in the report.
            Kategorie.DajWszystko(ds);

            foreach (DataRow r in ds.Tables["Kategorie"].Rows)
            {
                Kategorie obiekt = Kategorie.DataRow2Kategorie(r);
                if (ds.VNormyKategorii.FindByIdKategoriiTyp(obiekt.idKategorii.Value, 0) == null)
                    ds.VNormyKategorii.AddVNormyKategoriiRow(obiekt.idKategorii.Value, obiekt.nazwa, 0,
                        obiekt.norma.Value, 0, 0, obiekt.procentNormy.Value, obiekt.nr.Value);
            }

            // The view is sorted by Nr and copied out, then the table is refilled from the copy so
            // its own row order follows Nr. Values go through ToString and Parse in the current
            // culture on the way back.
            ds.VNormyKategorii.DefaultView.Sort = "Nr";

            DataTable dt2 = ds.VNormyKategorii.DefaultView.ToTable();

            ds.VNormyKategorii.Clear();

            for (int i = 0; i < dt2.Rows.Count; i++)
            {
                System.Data.DataRow rx = dt2.Rows[i];
                ds.VNormyKategorii.AddVNormyKategoriiRow(int.Parse(rx["IdKategorii"].ToString()),
                    rx["Nazwa"].ToString(), short.Parse(rx["Typ"].ToString()), decimal.Parse(rx["Norma"].ToString()),
                    decimal.Parse(rx["SIloscGramow"].ToString()), decimal.Parse(rx["OgolemGramow"].ToString()),
                    decimal.Parse(rx["ProcNormy"].ToString()), int.Parse(rx["Nr"].ToString()));
            }
        }

        /// <summary>
        /// Material card for one product: after the options dialog it lists deliveries in the
        /// period, follows each delivery with its issues as a running stock and value balance, and
        /// leaves the period totals in il1-il3 and wart1-wart3.
        /// </summary>
        private void KartaMaterialowa()
        {

            OpcjeRptFrm frm = new OpcjeRptFrm(this);
            frm.ShowDialog();
            if (anuluj)
                return;
            
            DataSet da = new DataSet();
            // If the product has no deliveries from vDataOd on, the user is warned and anuluj is
            // set so the caller can stop.
            Dostawy.DostawyProduktu(Module1.podmiot, idProduktu, vDataOd, da);

            if (da.Tables[0].Rows.Count == 0)
            {
                MessageBox.Show("Brak dostaw dla wybranego produktu", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                anuluj = true;
                return;

            }

            // Only the first returned delivery is compared; if it is older than vDataOd, the start
            // date moves back to it so those deliveries enter the card.
            if (DateTime.Parse(da.Tables[0].Rows[0]["DataDostawy"].ToString()) < vDataOd)
            {
                MessageBox.Show("Uwaga: Istnieje nierozliczona dostawa wcześniejsza niż wybrana data. Zakres dat w raporcie zostanie ustawiony w ten sposób aby ująć wszystkie nierozliczone dostawy!",
                    "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                vDataOd = DateTime.Parse(da.Tables[0].Rows[0]["DataDostawy"].ToString());
            }

            // Builds the category list for the header as "name(percent%)" joined by ", ". Example:
            // a share of 0.4 prints as 40 via the n0 format.
            DataTable dti = PrzydzialKategorii.DajDlaIdProdktu(Module1.podmiot, idProduktu);
            tekst = "";
            foreach (DataRow r in dti.Rows)
            {
                PrzydzialKategorii pk = PrzydzialKategorii.DataRow2PrzydzialKategorii(r);
                Kategorie kat = Kategorie.DajObiekt(Module1.podmiot,pk.idKategorii.Value);
                if (tekst.Length > 0) tekst += ", ";
                tekst += kat.nazwa + "(" + (pk.procent.Value * 100).ToString("n0") + "%)";
            }

            ds.Dostawy.Clear();
            Dostawy.DajDostawyProduktuZaOkres(Module1.podmiot, idProduktu, vDataOd, vDataDo, ds);
            ds.Wydanie.Clear();
            decimal sumaStanu1 = 0;
            decimal sumaWartosc1 = 0;
            int k = 0;
            // Totals are reset because the fields keep values from any earlier report.
            wart3 = il3 = wart2 = il2 = wart1 = il1 = 0;

            // Each delivery raises the running stock, then its issues lower it, in that order.
            // Example: 10 kg worth 50.00 gives StanPrzed 0, StanPo 10, WartPo 50.00; then a 3 kg
            // issue at 5.00 gives StanPrzed 10, StanPo 7, WartoscP 15.00 and WartPo 35.00.
            for (int i = 0; i < ds.Dostawy.Rows.Count; i++)
            {

                DSRaporty.DostawyRow r1 = (DSRaporty.DostawyRow)ds.Dostawy.Rows[i];
                r1.StanPrzed = sumaStanu1;
                sumaStanu1 += r1.Ilosc;
                il1 += r1.Ilosc;
                r1.StanPo = sumaStanu1;
                sumaWartosc1 = Math.Round(sumaWartosc1 + r1.Wartosc, 2, MidpointRounding.AwayFromZero);
                r1.WartPo = sumaWartosc1;
                wart1 += r1.Wartosc;
                // Issues are appended to ds.Wydanie, so k marks where this delivery's rows begin;
                // only those rows are balanced and valued at this delivery's unit price.
                Wydanie.DajWydaniaZDostawyZaOkres(0, r1.IdDostawy, vDataOd, vDataDo, ds);

                for (int j = k; j < ds.Wydanie.Rows.Count; j++)
                {
                    DSRaporty.WydanieRow r2 = (DSRaporty.WydanieRow)ds.Wydanie.Rows[j];
                    r2.StanPrzed = sumaStanu1;
                    sumaStanu1 -= r2.Ilosc;
                    r2.StanPo = sumaStanu1;
                    r2.WartoscP = r2.Ilosc * r1.CenaJedn;
                    sumaWartosc1 -= r2.WartoscP;
                    r2.WartPo = sumaWartosc1;
                    il2 += r2.Ilosc;
                    wart2 += r2.WartoscP;
                }
                k = ds.Wydanie.Rows.Count;

                
            }
            // Remaining quantity and value are clamped at 0 when issues exceed deliveries in the
            // period.
            il3 =il1 - il2;
            if (il3 < 0) il3 = 0;
            wart3 = wart1 - wart2;
            if (wart3 < 0) wart3 = 0;

            // Each issue gets a "group/number" label read from parameters keyed by "Posiłek" and
            // the meal type; in the non-food mode the label is left blank.
            for (int i=0;i<ds.Wydanie.Rows.Count;i++)
            {
                DSRaporty.WydanieRow r1 = (DSRaporty.WydanieRow)ds.Wydanie.Rows[i];
                int typPos = r1.Typ;
                String nrPosilku = Parametry.DajParametr(Module1.podmiot, "Posiłek" + typPos.ToString());
                String nrGrupy = Parametry.DajParametr(Module1.podmiot, "Posiłek" + typPos.ToString()+"Grupa");
                if (Module1.nieZywnosc)
                    ds.Wydanie.Rows[i]["Posilek"] = "";
                else
                    ds.Wydanie.Rows[i]["Posilek"] = nrGrupy + "/" + nrPosilku;
            }

            
        }


        /// <summary>
        /// Monthly value list: when the food mode is on it totals meals per meal type over the
        /// period and counts days; otherwise it loads issues per meal for the period. Both paths
        /// use the chosen group filter.
        /// </summary>
        private void WykazMiesiecznyWartosciowy()
        {
            FrmOpcjeRptMiesiecznyWartosciowy frm = new FrmOpcjeRptMiesiecznyWartosciowy(this);
            frm.ShowDialog();
            if (anuluj)
                return;
            String filtrGrupy = "";
            filtrGrupy = DajFiltrGrupy();
            il1 = 0;
            DateTime prevData = DateTime.MinValue;
            // il1 counts days that have a nonzero value, by noticing date changes; rows must be
            // grouped by date for the count to be right. Example: nonzero rows on days 1, 1, 2
            // give 2.
            if (Module1.zywnosc)
            {
                Posilki.DajPosilkiRaport(Module1.podmiot, vDataOd, vDataDo, filtrGrupy, ds);

                foreach (DSRaporty.PosilkiRow r in ds.Posilki.Rows)
                {
                    r.NazwaPosilku = Module1.posilki[r.Typ].Nazwa;
                    if (r.DataPosilku != prevData && r.Wartosc != 0)
                    {
                        il1++;
                        prevData = r.DataPosilku;
                    }
                    if (r.Wartosc != 0)
                    {

                        // The first row of a meal type creates its total row with the counts and
                        // value; later rows of the same type are added into it. Rows with value 0
                        // are ignored.
                        DSRaporty.PosilkiSumaRow r1 = ds.PosilkiSuma.FindByPodmiotTyp(r.Podmiot, r.Typ);
                        if (r1 == null)
                        {
                            ds.PosilkiSuma.AddPosilkiSumaRow(r.Podmiot, DateTime.Now, r.Typ, r.NazwaPosilku,
                                r.IloscDzieci, r.IloscPersonelu, r.IloscPozost, "", "", 0, 0, r.Wartosc, "",
                                DateTime.Today, 0);
                        }
                        else
                        {
                            r1.IloscDzieci += r.IloscDzieci;
                            r1.IloscPersonelu += r.IloscPersonelu;
                            r1.IloscPozost += r.IloscPozost;
                            r1.Wartosc += r.Wartosc;

                        }
                    }
                }
                // il1 is never left at 0 when the food path runs.
                if (il1 == 0) il1 = 1;
            }
            else
            {
                // Issues are loaded with subject argument 0, and each row then gets its meal name
                // from the global table.
                Wydanie.WydanieDzienneDoRaportuSzczegolowegoZaOkres(0, vDataOd, vDataDo,filtrGrupy, ds);
                foreach (DSRaporty.WydanieDoRaportuRow r in ds.WydanieDoRaportu.Rows)
                {
                    r.NazwaPosilku = Module1.posilki[r.Typ].Nazwa;
                }
            }

        }

        /// <summary>
        /// Current stock for the subject as of vData, loaded only if the options dialog was not
        /// cancelled.
        /// </summary>
        private void BiezacyStanMagazynu()
        {
            OpcjeRptFrm frm = new OpcjeRptFrm(this);
            frm.ShowDialog();
            if (anuluj)
                return;
            Produkty.AktualnyStanMagazynu(Module1.podmiot, vData, false, ds);
        }

        /// <summary>
        /// Undelivered invoices for the chosen supplier and period; the dates are cut to midnight,
        /// and the three flags from the dialog pass straight through to the loader.
        /// </summary>
        private void NiezafakturowaneDostawy()
        {
            FrmOpcjeNiezafakturowaneDostawy frm = new FrmOpcjeNiezafakturowaneDostawy(this);
            frm.ShowDialog();
            if (anuluj)
                return;
            Dostawy.DajNiezafakturowaneDostawyDostawcyZaOkres(Module1.podmiot,
                idDostawcy, vDataOd.Date, vDataDo.Date, opcja, opcja1, opcja2, ds);
        }


        /// <summary>
        /// Balance of receipts and issues: opening stock value on the day before the period
        /// (wart1), receipts split three ways (wart2-wart4), issues split by meal type (wart5,
        /// wart6), closing stock value at the end (wart7). The DataSet is cleared between loads
        /// because each loader refills tables that the next step reads.
        /// </summary>
        private void BilansZywieniowy()
        {
            FrmOpcjeDostawy frm = new FrmOpcjeDostawy(this);
            frm.ShowDialog();
            if (anuluj)
                return;
            
            ds.Clear();


            Produkty.AktualnyStanMagazynu(Module1.podmiot, vDataOd.AddDays(-1), false, ds);
            wart1 = 0;
            // Before a fixed cut-off date, tested against vDataDo, and outside the INFRA mode,
            // each row's value is quantity times unit price rounded to 2 places. Example: 2.5 ×
            // 3.99 = 9.975 gives 9.98. Otherwise the stored WartoscP is summed.
            foreach (DSRaporty.StanMagRow sm in ds.StanMag.Rows)
            {
                if (vDataDo < new DateTime(2022, 1, 1) && !Module1.INFRA)
                    wart1 += Math.Round(decimal.Parse(sm["Stan"].ToString()) * decimal.Parse(sm["CenaJedn"].ToString()), 2,MidpointRounding.AwayFromZero);
                else
                    wart1 += decimal.Parse(sm["WartoscP"].ToString());
            }

            
            DSDostawyDostawcy da = new DSDostawyDostawcy();
            Dostawy.DajDostawyZaOkres(Module1.podmiot, vDataOd.Date, vDataDo.Date, da);
            wart2 = wart3 = wart4 = 0;
            // The invoice text sorts receipts: "INWENT(0)" goes to wart2, "INWENT+" to wart4,
            // everything else to wart3.
            foreach (DSDostawyDostawcy.DostawyDostawcyRow r in da.DostawyDostawcy.Rows)
            {
                if (r.Faktura == "INWENT(0)")
                    wart2 += r.Wartosc;
                else if (r.Faktura == "INWENT+")
                    wart4 += r.Wartosc;
                else
                    wart3 += r.Wartosc;
            }

            
            ds.Clear();

            Wydanie.DajWydaniaZaOkres(Module1.podmiot, vDataOd.Date, vDataDo.Date, ds);

            wart5 = wart6 = 0;
            // Issues with a positive type go to wart5, all others (0 or negative) to wart6.
            foreach (DataRow rx in ds.Tables["Wydanie"].Rows)
            {
                Wydanie dm = Wydanie.DataRow2Wydanie(rx);
                if (dm.typ > 0)
                    wart5 += dm.wartoscP.Value;
                else
                    wart6 += dm.wartoscP.Value;
            }
            

            ds.Clear();

            Produkty.AktualnyStanMagazynu(Module1.podmiot, vDataDo.Date, false, ds);
            wart7 = 0;
            foreach (DSRaporty.StanMagRow sm in ds.StanMag.Rows)
            {
                if (vDataDo < new DateTime(2022, 1, 1) && !Module1.INFRA)
                    wart7 += Math.Round(decimal.Parse(sm["Stan"].ToString()) * decimal.Parse(sm["CenaJedn"].ToString()), 2, MidpointRounding.AwayFromZero);
                else
                    wart7 += decimal.Parse(sm["WartoscP"].ToString());
            }

            // Start/end stock rows are cleared and loaded only when opcja is set, for all products
            // (product id 0).
            ds.StanMagPoczKonc.Clear();
            if (opcja)
                Produkty.StanPoczKonc(Module1.podmiot, vDataOd, vDataDo, ds, 0);

        }
        /// <summary>
        /// Turnover by CPV code for the period, either grouped by the first 3 characters of the
        /// code (opcja) or by full code; tekst gets the matching description.
        /// </summary>
        private void ObrotyWgKategoriiCPV()
        {
            OpcjeRptFrm frm = new OpcjeRptFrm(this);
            frm.ShowDialog();
            if (anuluj)
                return;

            ds.ObrotyKategoriiCPV.Clear();
            
 
            if (opcja)
            {
                KategorieCPV.ObrotyWgKategorii3Znakowych(Module1.podmiot, vDataOd.Date, vDataDo.Date, ds);
                tekst = " Grupowanie wg 3 pierwszych znaków kodu CPV.";
            }
            else
            {
                KategorieCPV.ObrotyWgKategorii(Module1.podmiot, vDataOd.Date, vDataDo.Date, ds);
                tekst = " Wszystkie grupy, do których przydzielono produkty i w których wystąpił obrót.";
            }

        }


        /// <summary>
        /// Turnover by supplier and delivery document, loaded into the ObrotyKategoriiCPV table,
        /// which is cleared first.
        /// </summary>
        private void ObrotyWgDostawcow()
        {
            FrmOpcjeDostawy frm = new FrmOpcjeDostawy(this);
            frm.ShowDialog();
            if (anuluj)
                return;
            ds.ObrotyKategoriiCPV.Clear();
            Dostawcy.ObrotyWgDostawcow(Module1.podmiot, vDataOd.Date, vDataDo.Date, ds);

            // Builds a document label "PZ-" + delivery date as yyMMdd + CPV number + invoice, with
            // spaces removed from the last two. Example: NrCPV "15 11" and invoice "FV 12" give
            // "PZ-<yyMMdd>-1511-FV12".
            foreach (DataRow r in ds.ObrotyKategoriiCPV.Rows)
            {
                r["Faktura"] = "PZ-" + ((DateTime)r["dataDostawy"]).ToString("yyMMdd") + "-" + r["NrCPV"].ToString().Replace(" ","") + "-" + r["Faktura"].ToString().Replace(" ","");
            }

        }

        /// <summary>
        /// Checks invoices against deliveries in the period: keeps invoices whose deliveries fall
        /// in another month than the invoice, and deliveries whose invoice is missing, undated or
        /// in another month. Matching rows are removed from dsFD.
        /// </summary>
        private void SprawdzenieFakturIDostaw(DSFakturyDostawy dsFD)
        {
            OpcjeRptFrm frm = new OpcjeRptFrm(this);
            frm.ShowDialog();
            if (anuluj)
                return;
            Faktury.DajWszystkoPrzedzialDatDostawy(Module1.podmiot, vDataOd, vDataDo, dsFD);
            DataSet dt = new DataSet();

            

            // Walks invoices backward so rows can be removed while looping; dt is cleared and
            // refilled for each invoice.
            for (int i = dsFD.Faktury.Rows.Count - 1; i >= 0; i--)
            {
                DSFakturyDostawy.FakturyRow r1 = (DSFakturyDostawy.FakturyRow)dsFD.Faktury.Rows[i];
                Faktury r = Faktury.DataRow2Faktury(r1);
                dt.Clear();
                Dostawy.DajDostawyDostawcyDoFaktury(Module1.podmiot, r.idDostawcy,
                    r.faktura, dt);

                bool cond = false;

                foreach (DataRow r2 in dt.Tables[0].Rows)
                {
                    Dostawy rr = Dostawy.DataRow2Dostawy(r2);
                    // An invoice with neither date is kept if it has any delivery. Without a
                    // delivery date its issue date's month and year are compared. Otherwise its
                    // delivery date is compared, and on a mismatch the row takes the delivery's
                    // date. Example: invoice delivery in March, delivery in April gives a kept row
                    // showing the April date.
                    if (!r.dataWystawienia.HasValue && !r.dataDostawy.HasValue)
                        cond = true;
                    else if (!r.dataDostawy.HasValue)
                    {
                        if (rr.dataDostawy.Value.Month != r.dataWystawienia.Value.Month ||
                            rr.dataDostawy.Value.Year != r.dataWystawienia.Value.Year)
                            cond = true;
                    }
                    else if (rr.dataDostawy.Value.Month != r.dataDostawy.Value.Month ||
    rr.dataDostawy.Value.Year != r.dataDostawy.Value.Year)
                    {
                        r1.DataDostawy = rr.dataDostawy.Value;
                        cond = true;
                    }
                }
                // Invoices with no matching deliveries are also removed, since cond stays false.
                if (!cond)
                {
                    dsFD.Faktury.RemoveFakturyRow(r1);
                }
            }

            // Loads every delivery of the period into dsFD.Dostawy for the second check.
            Dostawy.DajDostawyOdDo(Module1.podmiot, vDataOd, vDataDo, dsFD);

            string fak = "";
            // Walks backward; a delivery is dropped when its invoice exists with both dates and
            // the same delivery month and year, or when its invoice number equals that of the row
            // just handled (the next higher index), whatever the supplier.
            for (int i = dsFD.Dostawy.Rows.Count - 1; i >= 0; i--)
            {
                DSFakturyDostawy.DostawyRow r1 = (DSFakturyDostawy.DostawyRow)dsFD.Dostawy.Rows[i];
                Dostawy r = Dostawy.DataRow2Dostawy(r1);
                dt.Clear();
                
                bool cond = true;
                Faktury fr = Faktury.DajObiekt(Module1.podmiot, r.idDostawcy, r.faktura);
                if (fr == null)
                    cond = false;
                else if (!fr.dataDostawy.HasValue || !fr.dataWystawienia.HasValue)
                    cond = false;
                else if (fr.dataDostawy.Value.Month != r.dataDostawy.Value.Month ||
fr.dataDostawy.Value.Year != r.dataDostawy.Value.Year)
                    cond = false;

                
                if (cond || r.faktura == fak)
                {
                    dsFD.Dostawy.RemoveDostawyRow(r1);
                }
                else
                {
                    // Name is blanked here and filled for every remaining row in the loop below.
                    r1.Nazwa = "";
                    // A delivery whose invoice is missing keeps no issue date and no invoice value.
                    if (fr == null || !fr.dataWystawienia.HasValue)
                        r1.SetDataWystawieniaNull();
                    else
                        r1.DataWystawienia = fr.dataWystawienia.Value;
                    // Kept deliveries show the invoice's issue date and value when the invoice
                    // exists.
                    if (fr == null)
                        r1.SetWartoscNull();
                    else
                        r1.Wartosc = fr.wartosc.Value;
                }
                fak = r.faktura;
            }
            // One product lookup per remaining delivery row to fill the product name.
            foreach(DSFakturyDostawy.DostawyRow r in dsFD.Dostawy.Rows)
            {

                Produkty p = Produkty.DajObiekt(Module1.podmiot, r.IdProduktu);
                r.Nazwa = p.nazwa;
            }

        }

        /// <summary>
        /// Loads the delivery rows of one supplier invoice into ds.Dostawy and records in pusty
        /// whether none were found.
        /// </summary>
        private void DokumentPZ()
        {
            ds.Dostawy.Clear();
            Dostawy.DajDostawyDostawcyDoFaktury(Module1.podmiot, idDostawcy, faktura, ds);
            pusty = ds.Dostawy.Rows.Count <= 0;
        }


        /// <summary>
        /// Pivots the loaded Posilki rows into one Posilki1 row per date, placing each meal's
        /// counts into the column block of the slot in grupyPosilkow that holds its type, and adds
        /// one PosilkiSuma1 row that totals value and average. Meal types in no slot are ignored.
        /// Posilki must be filled before this call.
        /// </summary>
        public void DajDaneDla1Wiersz(DSRaporty ds)
        {
            ds.Posilki1.Clear();
            ds.PosilkiSuma1.Clear();
            DSRaporty.PosilkiSuma1Row pm = ds.PosilkiSuma1.NewPosilkiSuma1Row();
            pm.DataPosilku = DateTime.Today;
            pm.IloscDzieci1 = pm.IloscDzieci2 = pm.IloscDzieci3 = pm.IloscDzieci4 = pm.IloscDzieci5 = pm.IloscDzieci6 = 0;
            pm.IloscPersonelu1 = pm.IloscPersonelu2 = pm.IloscPersonelu3 = pm.IloscPersonelu4 = pm.IloscPersonelu5 = pm.IloscPersonelu6 = 0;
            pm.IloscPozost1 = pm.IloscPozost2 = pm.IloscPozost3 = pm.IloscPozost4 = pm.IloscPozost5 = pm.IloscPozost6 =  0;
            // Only Wartosc and Srednio of this total row are filled later; its count columns stay
            // 0.
            pm.Wartosc = pm.Srednio = 0;
            ds.PosilkiSuma1.AddPosilkiSuma1Row(pm);
            foreach (DSRaporty.PosilkiRow r in ds.Posilki.Rows)
            {
                // A date's row is created with zero counts on first sight and then looked up
                // again, so the same code updates new and existing rows.
                if (ds.Posilki1.FindByDataPosilku(r.DataPosilku) == null)
                {
                    DSRaporty.Posilki1Row r1 = ds.Posilki1.NewPosilki1Row();
                    r1.DataPosilku = r.DataPosilku;
                    r1.IloscDzieci1 = r1.IloscDzieci2 = r1.IloscDzieci3 = r1.IloscDzieci4 = r1.IloscDzieci5 = r1.IloscDzieci6 = 0;
                    r1.IloscPersonelu1 = r1.IloscPersonelu2 = r1.IloscPersonelu3 = r1.IloscPersonelu4 = r1.IloscPersonelu5 = r1.IloscPersonelu6 = 0;
                    r1.IloscPozost1 = r1.IloscPozost2 = r1.IloscPozost3 = r1.IloscPozost4 = r1.IloscPozost5 = r1.IloscPozost6 = 0;
                    r1.Wartosc = r1.Srednio = 0;
                    ds.Posilki1.AddPosilki1Row(r1);
                }
                DSRaporty.Posilki1Row r2 = ds.Posilki1.FindByDataPosilku(r.DataPosilku);
                // Slots are tested in order and the first match wins, so a type placed in two
                // slots only feeds the first. Example for the average: value 120.00 for 48 people
                // adds 2.50 to Srednio.
                if (r.Typ == grupyPosilkow[0])
                {
                    r2.IloscDzieci1 += r.IloscDzieci;
                    r2.IloscPersonelu1 += r.IloscPersonelu;
                    r2.IloscPozost1 += r.IloscPozost;
                    r2.Wartosc += r.Wartosc;
                    // The average per person is summed across meals for the day. A row with zero
                    // people adds 0, as the daily reports do.
                    r2.Srednio += r.IloscDzieci + r.IloscPozost + r.IloscPersonelu > 0 ? Math.Round(r.Wartosc / (r.IloscDzieci + r.IloscPozost + r.IloscPersonelu), 2, MidpointRounding.AwayFromZero) : 0;
                }
                else if (r.Typ == grupyPosilkow[1])
                {
                    r2.IloscDzieci2 += r.IloscDzieci;
                    r2.IloscPersonelu2 += r.IloscPersonelu;
                    r2.IloscPozost2 += r.IloscPozost;
                    r2.Wartosc += r.Wartosc;
                    r2.Srednio += r.IloscDzieci + r.IloscPozost + r.IloscPersonelu > 0 ? Math.Round(r.Wartosc / (r.IloscDzieci + r.IloscPozost + r.IloscPersonelu), 2, MidpointRounding.AwayFromZero) : 0;
                }
                else if (r.Typ == grupyPosilkow[2])
                {
                    r2.IloscDzieci3 += r.IloscDzieci;
                    r2.IloscPersonelu3 += r.IloscPersonelu;
                    r2.IloscPozost3 += r.IloscPozost;
                    r2.Wartosc += r.Wartosc;
                    r2.Srednio += r.IloscDzieci + r.IloscPozost + r.IloscPersonelu > 0 ? Math.Round(r.Wartosc / (r.IloscDzieci + r.IloscPozost + r.IloscPersonelu), 2, MidpointRounding.AwayFromZero) : 0;
                }
                else if (r.Typ == grupyPosilkow[3])
                {
                    r2.IloscDzieci4 += r.IloscDzieci;
                    r2.IloscPersonelu4 += r.IloscPersonelu;
                    r2.IloscPozost4 += r.IloscPozost;
                    r2.Wartosc += r.Wartosc;
                    r2.Srednio += r.IloscDzieci + r.IloscPozost + r.IloscPersonelu > 0 ? Math.Round(r.Wartosc / (r.IloscDzieci + r.IloscPozost + r.IloscPersonelu), 2, MidpointRounding.AwayFromZero) : 0;
                }
                else if (r.Typ == grupyPosilkow[4])
                {
                    r2.IloscDzieci5 += r.IloscDzieci;
                    r2.IloscPersonelu5 += r.IloscPersonelu;
                    r2.IloscPozost5 += r.IloscPozost;
                    r2.Wartosc += r.Wartosc;
                    r2.Srednio += r.IloscDzieci + r.IloscPozost + r.IloscPersonelu > 0 ? Math.Round(r.Wartosc / (r.IloscDzieci + r.IloscPozost + r.IloscPersonelu), 2, MidpointRounding.AwayFromZero) : 0;
                }
                else if (r.Typ == grupyPosilkow[5])
                {
                    r2.IloscDzieci6 += r.IloscDzieci;
                    r2.IloscPersonelu6 += r.IloscPersonelu;
                    r2.IloscPozost6 += r.IloscPozost;
                    r2.Wartosc += r.Wartosc;
                    r2.Srednio += r.IloscDzieci + r.IloscPozost + r.IloscPersonelu > 0 ? Math.Round(r.Wartosc / (r.IloscDzieci + r.IloscPozost + r.IloscPersonelu), 2, MidpointRounding.AwayFromZero) : 0;
                }
                
            }
            // The total row sums the per-day values and per-day averages over every date row.
            foreach (DSRaporty.Posilki1Row r in ds.Posilki1.Rows)
            {
                pm.Wartosc += r.Wartosc;
                pm.Srednio += r.Srednio;
            }
        }

        /// <summary>
        /// Opens the period menu form modally with this instance; the form reads its data through
        /// DajJadlospisy.
        /// </summary>
        public void JadlospisOkresowy(IWin32Window oknoRodzica)
        {
            FrmJadlospisZaOkres frm = new FrmJadlospisZaOkres(this);
            frm.ShowDialog(oknoRodzica);
        }

        /// <summary>
        /// Shows the item turnover form modally and disposes it when it closes.
        /// </summary>
        public void ObrotyWgArtykulowWOkresie(IWin32Window oknoRodzica)
        {

            using (FrmObrotyWgArtykulowZaOkres frm = new FrmObrotyWgArtykulowZaOkres(this))
            {
                frm.ShowDialog(oknoRodzica);
            }
        }

        /// <summary>
        /// For each product row from the loader: delivery statistics, issue statistics and closing
        /// stock over the period; rows with neither deliveries nor issues are removed. The returned
        /// DataSet is the one the loader returns, which may differ from the argument.
        /// </summary>
        public DSProdukty DajObrotyAsortymentow(DSProdukty ds)
        {
            ds = Produkty.DajProduktyDoObrotowWgAsortymentow(Module1.podmiot, idProduktu, ds);

            for (int i=ds.ObrotyAsortymentow.Rows.Count - 1;i>=0;i--)
            {
                bool saObroty = false;
                DSProdukty.ObrotyAsortymentowRow r = (DSProdukty.ObrotyAsortymentowRow)ds.ObrotyAsortymentow.Rows[i];
                // Units other than kg get a conversion text such as "op=0.50 kg"; the number uses
                // the current culture, so the decimal separator may be a comma.
                if (r.Jm.ToUpper() != "KG")
                    r.Przelicznik = r.Jm + "=" + r.Przelicz.ToString("n2") + " kg";
                // Any exception from clearing the table is ignored and loading goes on.
                try
                {
                    ds.Dostawy.Clear();
                }
                catch { }
                Dostawy.DajDostawyProduktuZaOkres(Module1.podmiot, r.IdProduktu, vDataOd, vDataDo, ds);
                DateTime prevData = DateTime.MinValue;
                decimal sumaIlosci = 0;
                decimal sumaWartosci = 0;
                // First and last purchase dates, counts, bought quantity and values, minimum,
                // maximum and last unit price. LiczbaDniDostaw counts date changes, so it relies
                // on rows grouped by date. CenaMinB uses 0 as "not set yet".
                foreach (DSProdukty.DostawyRow rd in ds.Dostawy.Rows)
                {
                    saObroty = true;  
                    if (r.IsPierwszyZakupNull() || r.PierwszyZakup > rd.DataDostawy) r.PierwszyZakup = rd.DataDostawy;
                    if (r.IsOstatniZakupNull() || r.OstatniZakup < rd.DataDostawy) r.OstatniZakup = rd.DataDostawy;
                    r.LiczbaDostaw++;
                    if (rd.DataDostawy != prevData)
                    {
                        prevData = rd.DataDostawy;
                        r.LiczbaDniDostaw++;
                    }

                    r.KupionaIlosc += rd.Ilosc;
                    r.KupionaWartoscN += rd.WartoscNetto;
                    r.KupionaWartoscB += rd.Wartosc;
                    if (r.CenaMinB == 0 || r.CenaMinB > rd.CenaJedn) r.CenaMinB = rd.CenaJedn;
                    if (r.CenaMaxB < rd.CenaJedn) r.CenaMaxB = rd.CenaJedn;
                    r.OstCenaB = rd.CenaJedn;
                    if (rd.CenaJedn > 0)
                    {
                        sumaIlosci += rd.Ilosc;
                        sumaWartosci += rd.Wartosc;
                    }
                    
                    
                
                
                }
                // The average price leaves out zero-price deliveries. Example: 10 units for 50.00
                // plus 5 free units give 50.00 / 10 = 5.00. It stays unset when no priced delivery
                // exists.
                if (sumaIlosci != 0)
                    r.CenaSredniaB = Math.Round(sumaWartosci / sumaIlosci, 2, MidpointRounding.AwayFromZero);

                try
                {
                    ds.Wydanie.Clear();
                }
                catch { }
                // Issues of this product in the period: count, days (by date change), quantity and
                // value.
                Wydanie.DajWydaniaZaOkresDlaProduktu(Module1.podmiot, vDataOd, vDataDo, r.IdProduktu, ds);
                prevData = DateTime.MinValue;
                foreach (DSProdukty.WydanieRow rw in ds.Wydanie.Rows)
                {
                    saObroty = true;
                    r.LiczbaWydan++;
                    if (rw.DataPosilku != prevData)
                    {
                        prevData = rw.DataPosilku;
                        r.LiczbaDniWydan++;
                    }
                    r.WydanaIlosc += rw.Ilosc;
                    r.WydanaWartoscB += rw.WartoscP;
                }
                // A separate DSRaporty per product holds the start/end stock; its first row
                // supplies the closing quantity and value.
                DSRaporty dsr = new DSRaporty();
                Produkty.StanPoczKonc(Module1.podmiot, vDataOd, vDataDo, dsr, r.IdProduktu);
                if (dsr.StanMagPoczKonc.Count > 0)
                {
                    DSRaporty.StanMagPoczKoncRow rs = (DSRaporty.StanMagPoczKoncRow)dsr.StanMagPoczKonc.Rows[0];
                    r.StanIlosc = rs.IloscBZ;
                    r.StanWartoscB = rs.WartoscBZ;
                }
                // Removing the current row is possible here because the outer loop runs backward.
                if (!saObroty)
                    ds.ObrotyAsortymentow.RemoveObrotyAsortymentowRow(r);
            }
            return ds;
        }

        /// <summary>
        /// Loads the meals of the period for the chosen group and adds the meal name and the
        /// weekday, written in Polish and upper case whatever the current culture is.
        /// </summary>
        public DSRaporty DajJadlospisy(DSRaporty ds)
        {
            ds.Posilki.Clear();
            
            string filtrGrupy = DajFiltrGrupy();

            Posilki.DajPosilkiRaport(Module1.podmiot, vDataOd, vDataDo, filtrGrupy, ds);
            foreach (DSRaporty.PosilkiRow r in ds.Posilki.Rows)
            {
                r.NazwaPosilku = Module1.posilki[r.Typ].Nazwa;
                r.DzienTygodnia = r.DataPosilku.ToString("dddd", new CultureInfo("pl-PL")).ToUpper(); 
            }
            return ds;
        }

        public void DokumentyDostawyZaOkres(IWin32Window oknoRodzica)
        {
            FrmPrzychodyZaOkres frm = new FrmPrzychodyZaOkres(this);
            frm.ShowDialog(oknoRodzica);
        }



        /// <summary>
        /// The given DataSet must already contain a "DostawyDostawcy" table, since its rows are
        /// cleared before the loader refills them.
        /// </summary>
        public DataSet DajDokumentyPZ(DataSet ds)
        {
            ds.Tables["DostawyDostawcy"].Clear();
            Dostawy.DajDostawyDostawcyZaOkres(Module1.podmiot, vDataOd, vDataDo, ds, true);
            return ds;
        }

        /// <summary>
        /// Fills the given DataSet with the subject's meal groups, leaving out the inventory group,
        /// and returns the same instance.
        /// </summary>
        public DSGrupyDefPosilkow DajGrupy(DSGrupyDefPosilkow ds)
        {
            GrupyPosilkow.DajWszystkoBezInwentaryzacji(Module1.podmiot, ds);
            return ds;
        }

        /// <summary>
        /// Item 0 of the list stands for all groups; when it is not checked, the group id is parsed
        /// from characters 1-5 of the first checked item's text. Example: text "X00012…" gives 12.
        /// At least one item must be checked, and that text must be at least 6 characters long.
        /// </summary>
        public void UstawWybranaGrupa(CheckedListBox clbWybraneGrupy)
        {
            wybranaGrupa = 0;

            bool ok = clbWybraneGrupy.GetItemCheckState(0) == CheckState.Checked;
            if(!ok)
                wybranaGrupa = Int32.Parse(clbWybraneGrupy.CheckedItems[0].ToString().Substring(1,5));
        }
    }
}
