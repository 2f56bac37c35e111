/*
 * Builds a JPK_MAG warehouse report for one calendar month and writes it to an XML file. The
 * constructor only stores the output path, month and year. GenerujJPKMagazyn checks the address
 * parameters and works out the month's first and last day into fields. It then fills the header,
 * the subject's identity and address, a PZ section from deliveries and an RW section from issues,
 * and serializes the result. All company data is read through Parametry for Module1.podmiot. The
 * PZ and RW builders read dataOd and dataDo, so they work only after GenerujJPKMagazyn has set
 * those fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infra.Xml;
using System.Xml.Serialization;
using System.Xml;
using System.Data;

namespace Obiadek43
{
    class CntrlJPKMagazyn
    {
        private string plikXML;
        private int mies;
        private int rok;
        /// <summary>
        /// Set by GenerujJPKMagazyn before any section is built; DajDokumentyPZ and DajDokumentyRW
        /// use this pair as the reporting period.
        /// </summary>
        private DateTime dataOd;
        private DateTime dataDo;

        /// <summary>
        /// Only stores the arguments; nothing is checked or computed until GenerujJPKMagazyn runs,
        /// so an invalid month surfaces there.
        /// </summary>
        public CntrlJPKMagazyn(string pPlikXML, int pMies, int pRok)
        {
            plikXML = pPlikXML;
            mies = pMies;
            rok = pRok;
        }

        /// <summary>
        /// Returns false without writing any file when an address part is missing or the tax office
        /// code does not parse; in both cases the user has already seen a message. Returns true
        /// after the file is saved.
        /// </summary>
        public bool GenerujJPKMagazyn()
        {
            // Baza dla JPK_MAG
            string Miejscowosc = Parametry.DajParametr(Module1.podmiot, "JPKMiejscowość");
            string Gmina = Parametry.DajParametr(Module1.podmiot, "JPKGmina");
            string Wojewodztwo = Parametry.DajParametr(Module1.podmiot, "JPKWojewództwo");
            string Powiat = Parametry.DajParametr(Module1.podmiot, "JPKPowiat");

            // Only these four address parts are checked up front; postal code, street and house
            // number are copied into the address later without checks.
            if (string.IsNullOrWhiteSpace(Miejscowosc) || string.IsNullOrWhiteSpace(Gmina) ||
                string.IsNullOrWhiteSpace(Wojewodztwo) || string.IsNullOrWhiteSpace(Powiat))
            {
                MessageBox.Show("Brak informacji o województwie, powiecie, gminie lub miejcowości w danych administracyjnych");
                return false;
            }

            Jpk.Forms.JPK_MAG_1.JPK jpk = new Jpk.Forms.JPK_MAG_1.JPK();

            // Example: mies 2 in a leap year gives the 1st to the 29th, because the 1st of the
            // next month minus one day is the last day. A month outside 1–12 makes the DateTime
            // constructor throw.
            dataOd = new DateTime(rok, mies, 1);           // pierwszy dzień miesiąca
            dataDo = new DateTime(rok, mies, 1).AddMonths(1).AddDays(-1);   // ostatni dzień miesiąca

            jpk.Naglowek = Naglowek(dataOd, dataDo);
            // Null means the tax office code could not be parsed and Naglowek has already shown
            // why.
            if (jpk.Naglowek == null) return false;

            jpk.Podmiot1 = Podmiot1();

            jpk.Magazyn = "Magazyn żywności";

            // Must run after dataOd and dataDo are set above, because both section builders query
            // by that period.
            WypelnijDaneSzczegolowe(jpk);

            XmlCreator<Jpk.Forms.JPK_MAG_1.JPK> creator = new XmlCreator<Jpk.Forms.JPK_MAG_1.JPK>(false);
            XmlDocument xmlDoc = creator.Create(jpk);
            // XmlDocument.Save creates the file or replaces an existing one at this path.
            xmlDoc.Save(plikXML);

            return true;
        }

        private Jpk.Forms.JPK_MAG_1.TNaglowek Naglowek(DateTime pDataOd, DateTime pDataDo)
        {
            Jpk.Forms.JPK_MAG_1.TNaglowek jpkNaglowek = new Jpk.Forms.JPK_MAG_1.TNaglowek();

            jpkNaglowek.CelZlozenia = 1;               // 1 – złożenie nowych danych zastępujących w całości wcześniej przekazane dane za ten okres, 2 – korekta poprzednio przekazanego pliku
            jpkNaglowek.DomyslnyKodWaluty = Jpk.Forms.JPK_MAG_1.currCode_Type.PLN;

            jpkNaglowek.KodFormularza = new Jpk.Forms.JPK_MAG_1.TNaglowekKodFormularza();
            jpkNaglowek.KodFormularza.Value = Jpk.Forms.JPK_MAG_1.TKodFormularza.JPK_MAG;
            jpkNaglowek.DataWytworzeniaJPK = DateTime.Today;  // data wytworzenia JPK

            jpkNaglowek.DataOd = pDataOd;
            jpkNaglowek.DataDo = pDataDo;

            jpkNaglowek.DomyslnyKodWaluty = Jpk.Forms.JPK_MAG_1.currCode_Type.PLN;

            //--------------------------------------------------
            string typ = "Item" + Parametry.DajParametr(Module1.podmiot, "JPKKodUS");

            // The parameter is prefixed with "Item" and parsed as a TKodUS member name. An unknown
            // name makes Enum.Parse throw, and the catch turns that into a message and a null
            // header.
            try
            {
                jpkNaglowek.KodUrzedu = (Jpk.Forms.JPK_MAG_1.TKodUS)Enum.Parse(typeof(Jpk.Forms.JPK_MAG_1.TKodUS), typ);
            }
            catch
            {
                MessageBox.Show("Błędny kod urzędu skarbowego: " + typ +
                    " - zdefiniuj w parametrach Administratora");
                return null;
            }

            // The variant number comes from the form code's system code via the mapping below.
            jpkNaglowek.WariantFormularza = DajWariantDeklaracji(jpkNaglowek.KodFormularza.kodSystemowy);

            return jpkNaglowek;
        }

        /// <summary>
        /// Maps the system code text to the form variant: exactly "JPK_MAG (1)" gives 1, and any
        /// other text gives 0.
        /// </summary>
        private sbyte DajWariantDeklaracji(string pKodSystemowy)
        {
            sbyte result;
            switch (pKodSystemowy)
            {
                case "JPK_MAG (1)":
                    result = 1;
                    break;
                default:
                    result = 0;
                    break;
            }
            return result;
        }

        private Jpk.Forms.JPK_MAG_1.JPKPodmiot1 Podmiot1()
        {
            Jpk.Forms.JPK_MAG_1.JPKPodmiot1 jpkPodmiot1 = new Jpk.Forms.JPK_MAG_1.JPKPodmiot1();

            jpkPodmiot1.IdentyfikatorPodmiotu = IdentyfikatorPodmiotu1();

            jpkPodmiot1.AdresPodmiotu = AdresPodmiotu1();

            return jpkPodmiot1;
        }

        private Jpk.Forms.JPK_MAG_1.TIdentyfikatorOsobyNiefizycznej IdentyfikatorPodmiotu1()
        {
            Jpk.Forms.JPK_MAG_1.TIdentyfikatorOsobyNiefizycznej jpkIdentyfikatorOsobyNiefizycznej =
                new Jpk.Forms.JPK_MAG_1.TIdentyfikatorOsobyNiefizycznej();

            //--------------------------------------------------
            string nazwaParametru = "JPKNazwaPełna";
            string pelnaNazwa = Parametry.DajParametr(Module1.podmiot, nazwaParametru);
            string regon = Parametry.DajParametr(Module1.podmiot, "JPKREGON");
            string nip = Parametry.DajParametr(Module1.podmiot, "JPKNIP");
            // Removes hyphens and spaces, so "123-456-78-90" becomes "1234567890".
            nip = nip.Replace("-", "").Replace(" ", "");
            //--------------------------------------------------

            jpkIdentyfikatorOsobyNiefizycznej.PelnaNazwa = pelnaNazwa;

            jpkIdentyfikatorOsobyNiefizycznej.NIP = nip;
            jpkIdentyfikatorOsobyNiefizycznej.REGON = regon;

            return jpkIdentyfikatorOsobyNiefizycznej;
        }

        private Jpk.Forms.JPK_MAG_1.TAdresPolski AdresPodmiotu1()
        {
            Jpk.Forms.JPK_MAG_1.TAdresPolski jpkAdres = new Jpk.Forms.JPK_MAG_1.TAdresPolski();

            //--------------------------------------------------
            jpkAdres.Miejscowosc = Parametry.DajParametr(Module1.podmiot, "JPKMiejscowość");
            jpkAdres.Gmina = Parametry.DajParametr(Module1.podmiot, "JPKGmina");
            jpkAdres.Wojewodztwo = Parametry.DajParametr(Module1.podmiot, "JPKWojewództwo");
            jpkAdres.Powiat = Parametry.DajParametr(Module1.podmiot, "JPKPowiat");
            jpkAdres.KodPocztowy = Parametry.DajParametr(Module1.podmiot, "JPKKodPocztowy");
            jpkAdres.KodKraju = Jpk.Forms.JPK_MAG_1.TKodKraju.PL;
            jpkAdres.NrDomu = Parametry.DajParametr(Module1.podmiot, "JPKNrDomu");
            jpkAdres.Ulica = Parametry.DajParametr(Module1.podmiot, "JPKUlica");
            // The flat number is set only when the parameter is non-empty; otherwise it stays
            // unset and the optional element is not written.
            if (!string.IsNullOrEmpty(Parametry.DajParametr(Module1.podmiot, "JPKNrLokalu")))
                jpkAdres.NrLokalu = Parametry.DajParametr(Module1.podmiot, "JPKNrLokalu");
            jpkAdres.Poczta = Parametry.DajParametr(Module1.podmiot, "JPKPoczta");
            //--------------------------------------------------

            return jpkAdres;
        }

        /// <summary>
        /// Builds the PZ section first and then the RW section. Each one is attached to jpk only
        /// when it has at least one document.
        /// </summary>
        private void WypelnijDaneSzczegolowe(Jpk.Forms.JPK_MAG_1.JPK jpk)
        {
            List<Jpk.Forms.JPK_MAG_1.JPKPZ> lstKP = new List<Jpk.Forms.JPK_MAG_1.JPKPZ>();
            List<Jpk.Forms.JPK_MAG_1.JPKRW> lstKW = new List<Jpk.Forms.JPK_MAG_1.JPKRW>();

            DataTable dtKR = new DataTable();
            DataTable dtKW = new DataTable();

            DajDokumentyPZ(jpk);

            DajDokumentyRW(jpk);
        }

        private void DajDokumentyPZ(Jpk.Forms.JPK_MAG_1.JPK jpk)
        {
            // Only the exact value "T" selects gross values. Any other value, including an empty
            // one, makes the code use net prices and values.
            bool jpkMagazynBrutto = Parametry.DajParametr(Module1.podmiot, "JPKMagazynBrutto") == "T";

            List<Jpk.Forms.JPK_MAG_1.JPKPZPZWartosc> lstWartosc = new List<Jpk.Forms.JPK_MAG_1.JPKPZPZWartosc>();
            List<Jpk.Forms.JPK_MAG_1.JPKPZPZWiersz> lstWiersz = new List<Jpk.Forms.JPK_MAG_1.JPKPZPZWiersz>();

            DataTable dt = Dostawy.DajDostawyZaOkres(Module1.podmiot, dataOd, dataDo);

            decimal sumaZapisow;
            decimal iloscZapisow;
            iloscZapisow = 0;
            sumaZapisow = 0;

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Dostawy d = Dostawy.DataRow2Dostawy(dt.Rows[i]);
                Produkty p = Produkty.DajObiekt(Module1.podmiot, d.idProduktu.Value);

                Dostawcy dostawca = null;
                // "0BRAK" marks a delivery with no supplier. If no supplier is found, a
                // placeholder named "brak" is used so the document header always has a name.
                if (d.idDostawcy != "0BRAK")
                    dostawca = Dostawcy.DajObiekt(Module1.podmiot, d.idDostawcy);

                if (dostawca == null)
                {
                    dostawca = new Dostawcy();
                    dostawca.nazwa = "brak";
                }

                Faktury f = null;
                // "0BRAK" in the invoice field means no invoice. Otherwise the invoice is looked
                // up by supplier and invoice number.
                if (d.faktura != "0BRAK")
                    f = Faktury.DajObiekt(Module1.podmiot, d.idDostawcy, d.faktura);

                // The document number is "PZ" + yyMMdd delivery date + supplier id + invoice
                // number (empty without an invoice). Deliveries with the same date, supplier and
                // invoice therefore fall into one PZ document.
                string numerPZ = "PZ" + d.dataDostawy.Value.ToString("yyMMdd") + d.idDostawcy + (f != null ? f.faktura : "");

                Jpk.Forms.JPK_MAG_1.JPKPZPZWiersz jp = new Jpk.Forms.JPK_MAG_1.JPKPZPZWiersz
                {
                    CenaJednPZ = d.cenaJedn.Value,
                    IloscPrzyjetaPZ = d.ilosc.Value,
                    JednostkaMiaryPZ = p.jedn,
                    KodTowaruPZ = p.idProduktu.Value.ToString(),
                    NazwaTowaruPZ = p.nazwa,
                    Numer2PZ = numerPZ,
                    WartoscPozycjiPZ = d.wartosc.Value,
                };

                if(!jpkMagazynBrutto)
                {
                    // In net mode the unit price is net value over quantity, rounded to 2 places
                    // away from zero. For example 10.00 / 3 = 3.333… becomes 3.33, while the line
                    // value stays the unrounded net 10.00. A zero quantity throws
                    // DivideByZeroException.
                    jp.CenaJednPZ = Math.Round(d.wartoscNetto.Value / d.ilosc.Value, 2, MidpointRounding.AwayFromZero);
                    jp.WartoscPozycjiPZ = d.wartoscNetto.Value;
                }

                // The control sum adds line values in the same mode as the header values, so
                // SumaPZ equals the total of all PZWartosc values.
                sumaZapisow += jp.WartoscPozycjiPZ;


                //--------------------------------------------------
                lstWiersz.Add(jp);
                //--------------------------------------------------

                //--------------------------------------------------
                Jpk.Forms.JPK_MAG_1.JPKPZPZWartosc ew =
                    lstWartosc.FirstOrDefault(s => s.NumerPZ == numerPZ);

                // The first delivery with a new number creates the header, and its supplier, date
                // and invoice are kept for the whole group. Example: two same-day lines of 10.00
                // and 5.50 on one invoice give one header with 15.50, two lines, LiczbaPZ "1" and
                // SumaPZ 15.50.
                if (ew == null)
                {
                    ew = new Jpk.Forms.JPK_MAG_1.JPKPZPZWartosc
                    {
                        DataOtrzymaniaPZ = d.dataDostawy.Value,
                        Dostawca = dostawca.nazwa,
                        DataPZ = d.dataDostawy.Value,
                        WartoscPZ = 0,
                        NumerPZ = numerPZ,

                    };

                    // DataFaPZSpecified tells XmlSerializer whether to write the optional invoice
                    // date, so it is true only when an invoice was found.
                    if (f != null)
                    {
                        ew.DataFaPZ = f.dataWystawienia.Value;
                        ew.NumerFaPZ = f.faktura;
                        ew.DataFaPZSpecified = true;
                    }
                    else
                    {
                        ew.DataFaPZSpecified = false; // Opcjonalny
                    }
                    //--------------------------------------------------

                    lstWartosc.Add(ew);
                    // Counts distinct documents, not lines; lines are counted only by the size of
                    // PZWiersz.
                    iloscZapisow++;
                }
                // The header adds the same net or gross value that was used for the line above.
                if (!jpkMagazynBrutto)
                {
                    ew.WartoscPZ += d.wartoscNetto.Value;
                }
                else
                {
                    ew.WartoscPZ += d.wartosc.Value;
                }
                //--------------------------------------------------
            }
            //--------------------------------------------------
            if (lstWartosc.Count > 0)
            {
                // With no deliveries in the period, jpk.PZ is left unset and no PZ section or
                // control record is produced.
                jpk.PZ = new Jpk.Forms.JPK_MAG_1.JPKPZ();
                jpk.PZ.PZWartosc = lstWartosc.ToArray();
                jpk.PZ.PZWiersz = lstWiersz.ToArray();

                Jpk.Forms.JPK_MAG_1.JPKPZPZCtrl ctrlPZ = new Jpk.Forms.JPK_MAG_1.JPKPZPZCtrl();
                // The schema field is text, so the decimal count is converted to a string, e.g. 3
                // gives "3".
                ctrlPZ.LiczbaPZ = iloscZapisow.ToString();
                ctrlPZ.SumaPZ = sumaZapisow;

                jpk.PZ.PZCtrl = ctrlPZ;
            }

        }

        private void DajDokumentyRW(Jpk.Forms.JPK_MAG_1.JPK jpk)
        {
            // Same gross/net switch as for PZ: only "T" keeps the stored gross values.
            bool jpkMagazynBrutto = Parametry.DajParametr(Module1.podmiot, "JPKMagazynBrutto") == "T";

            List<Jpk.Forms.JPK_MAG_1.JPKRWRWWartosc> lstWartosc = new List<Jpk.Forms.JPK_MAG_1.JPKRWRWWartosc>();
            List<Jpk.Forms.JPK_MAG_1.JPKRWRWWiersz> lstWiersz = new List<Jpk.Forms.JPK_MAG_1.JPKRWRWWiersz>();

            DataSet ds = new DataSet();
            // DajWydaniaZaOkres fills a table named "Wydanie" into ds, and the loop below reads it
            // by that name.
            Wydanie.DajWydaniaZaOkres(Module1.podmiot, dataOd, dataDo, ds);

            decimal sumaZapisow;
            decimal iloscZapisow;
            iloscZapisow = 0;
            sumaZapisow = 0;

            for (int i = 0; i < ds.Tables["Wydanie"].Rows.Count; i++)
            {
                Wydanie w = Wydanie.DataRow2Wydanie(ds.Tables["Wydanie"].Rows[i]);
                // Each issue is tied to its source delivery, which supplies the product and the
                // unit price.
                Dostawy d = Dostawy.DajObiekt(Module1.podmiot, w.idDostawy.Value);
                Produkty p = Produkty.DajObiekt(Module1.podmiot, d.idProduktu.Value);

                Dostawcy dostawca = null;
                if (d.idDostawcy != "0BRAK")
                    Dostawcy.DajObiekt(Module1.podmiot, d.idDostawcy);

                if (dostawca == null)
                {
                    dostawca = new Dostawcy();
                    dostawca.nazwa = "brak";
                }

                // The document number is "RW" + yyMMdd meal date + meal type, so all issues for
                // one meal date and type make up one RW document.
                string numerRW = "RW" + w.dataPosilku.Value.ToString("yyMMdd") + w.typ.Value.ToString();

                Jpk.Forms.JPK_MAG_1.JPKRWRWWiersz jk = new Jpk.Forms.JPK_MAG_1.JPKRWRWWiersz
                {
                    CenaJednRW = d.cenaJedn.Value,
                    JednostkaMiaryRW = p.jedn,
                    IloscWydanaRW = w.ilosc.Value,
                    KodTowaruRW = p.idProduktu.Value.ToString(),
                    NazwaTowaruRW = p.nazwa,
                    Numer2RW = numerRW,
                    WartoscPozycjiRW = w.wartoscP.Value,
                };

                if(!jpkMagazynBrutto)
                {
                    // In net mode the price is the delivery's net value over its quantity, rounded
                    // to 2 places. The line value is the issued quantity times that rounded price,
                    // also rounded. For example 3.33 × 1.5 = 4.995 gives 5.00.
                    jk.CenaJednRW = Math.Round(d.wartoscNetto.Value / d.ilosc.Value, 2, MidpointRounding.AwayFromZero);
                    jk.WartoscPozycjiRW = Math.Round(w.ilosc.Value * jk.CenaJednRW, 2, MidpointRounding.AwayFromZero);
                }

                // Adds the final line value in whichever mode applies, so SumaRW equals the total
                // of all RWWartosc values.
                sumaZapisow += jk.WartoscPozycjiRW;

                //--------------------------------------------------
                lstWiersz.Add(jk);
                //--------------------------------------------------

                //--------------------------------------------------
                Jpk.Forms.JPK_MAG_1.JPKRWRWWartosc jw =
                    lstWartosc.FirstOrDefault(s => s.NumerRW == numerRW);

                // The first issue with a new number creates the header with value 0. Every line
                // then adds its WartoscPozycjiRW to it, so each header equals the sum of its
                // lines.
                if (jw == null)
                {
                    jw = new Jpk.Forms.JPK_MAG_1.JPKRWRWWartosc
                    {
                        DataRW = w.dataPosilku.Value,
                        DataWydaniaRW = w.dataPosilku.Value,
                        DokadRW = "posiłek",
                        NumerRW = numerRW,
                        SkadRW = "magazyn",
                        WartoscRW = 0,
                    };

                    lstWartosc.Add(jw);
                    iloscZapisow++;
                }
                //--------------------------------------------------
                jw.WartoscRW += jk.WartoscPozycjiRW;
                //--------------------------------------------------
            }
            //--------------------------------------------------
            if (lstWartosc.Count > 0)
            {
                // Attached only when at least one issue exists in the period; otherwise jpk.RW
                // stays unset.
                jpk.RW = new Jpk.Forms.JPK_MAG_1.JPKRW();
                jpk.RW.RWWartosc = lstWartosc.ToArray();
                jpk.RW.RWWiersz = lstWiersz.ToArray();

                Jpk.Forms.JPK_MAG_1.JPKRWRWCtrl ctrlRW = new Jpk.Forms.JPK_MAG_1.JPKRWRWCtrl();
                ctrlRW.LiczbaRW = iloscZapisow.ToString();
                ctrlRW.SumaRW = sumaZapisow;

                jpk.RW.RWCtrl = ctrlRW;
            }
            //--------------------------------------------------
        }
    }
}
