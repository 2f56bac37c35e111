/*
 * Holds the program's shared static state and helpers: the database access object, the current
 * podmiot, working dates, meal slots, norm indices, VAT settings and the in-memory stock map.
 * InicjacjaBazy creates a fresh MagazynCls and reads the VAT and CPV parameters for the current
 * podmiot, so podmiot must be set before it runs. WyliczNormyKategorii rebuilds the category table
 * from the daily norm query and works out how far each category's norm was met. The
 * VNormyKategorii queries return per-person grams by category and meal type. ZapiszRozniceOdPlanu
 * and WyswietlRozniceOdPlanu share the otwartoPlikRoznicOdPlanu flag, which lets them write and
 * then show one shortage report at a time.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using Infra.Bazy;


namespace Obiadek43
{
    public class Module1
    {
        //baza
        public const string ConnectionString = "Data Source=dbserver.example\\SQLEXPRESS;Integrated Security=SSPI;Persist Security Info=False;Initial Catalog=";
        /// <summary>
        /// Used by every query here and by the stock issue in MagazynCls, which opens a connection
        /// and transaction on it.
        /// </summary>
        public static DostepBd db;

        //uruchomienie biezace
       
        public static Obiadek obiadek = null;
        public static bool INFRA = false;
        public static string OperINFRA = "";
        public static DateTime startINFRA = DateTime.Now;
        /// <summary>
        /// Entity id passed to every parameter read and query here; it must be set before
        /// InicjacjaBazy or the norm queries run.
        /// </summary>
        public static int podmiot = 0;


        public static string WERSJA_PROGRAMU = "4.3";

        //My stale
        public const int LNORM = 16;
        /// <summary>
        /// Multiplier that turns a fraction into a percent, used for ProcentNormy and
        /// ProcentWykonania.
        /// </summary>
        public const int LNORMK = 100;
        public const int WYKR_W = 3000;
        public const int WYKR_H = 225;
        

        public const string BRAK_DF = "0BRAK";
        public const string INWENT0 = "INWENT(0)";
        public const string INWENTP = "INWENT+";

        public const int LPOSILKOW = 5;
        public const int OZN_INWENT = -1;

        public static bool zywnosc = true;
        public static bool nieZywnosc = false;
        public static bool wybranoZywnosc = true;

        public static GrupyPosilkow aktGrupaPosilkow = null;

        public static decimal OdpTalerzowy;
        public const decimal PCALJUL = 4.1868M;

        public static decimal KwotaCPV;
        public static decimal ProcentCPV;
        public static decimal VatCPV;
        public static string VatCPVNazwa;

        public static int Rejestracja;
        public static DateTime dataRej;
        public static DateTime dataWersji;

        public static DateTime DZISIAJ_DATA;
        public static DateTime BIEZACA_DATA;
        public static DateTime MIN_DATA;
        public static string JEDN_STAND;

        //magazyn
        public static MagazynCls MagObj;

        /// <summary>
        /// Meal type stamped on each issue record written by the stock issue.
        /// </summary>
        public static int TypPosilku;

        public static bool wykonaj;

        /// <summary>
        /// True once the current shortage report has its header written; while it is false, the
        /// next write deletes the old file first.
        /// </summary>
        public static bool otwartoPlikRoznicOdPlanu = false;

        public static bool nextPosilek = false;
        public static DanePosilku[] posilki = new DanePosilku[LPOSILKOW + 1];

        // normy - indeks od 1  !!!!
        public static decimal[] Normy = new decimal[LNORM + 1];

        public static string[] PlecKat = new string[] { "NIEMOWLĘTA", "DZIECI", "CHŁOPCY", "DZIEWCZYNKI", "KOBIETY", "MĘŻCZYŹNI", "KOBIETY CIĘŻARNE" };
        public static string[] AktywnoscKat = new string[] { "Mała", "Umiarkowana", "Duża" };

        /// <summary>
        /// Positions of each nutrient in Normy, numbered 1 to 16 in declaration order.
        /// </summary>
        public static int KALORIE_1 = 1;
        public static int BIALKA = 2;
        public static int TLUSZCZE_4 = 3;
        public static int TLUSZCZENASYCONE = 4;
        public static int WEGLOWODANY_5 = 5;
        public static int WEGLOWODANYCUKRY = 6;
        public static int SOL = 7;
        public static int BLONNIK = 8;
        public static int CA_6 = 9;
        public static int P_7 = 10;
        public static int FE_8 = 11;
        public static int MG_9 = 12;
        public static int WITA_10 = 13;
        public static int WITB1_11 = 14;
        public static int WITB2_12 = 15;
        public static int WITC_13 = 16;

        public static bool InicjacjaBazy()
        {
            MagObj = new MagazynCls();

            //przeczytaj VAT i KWOTE CPV
            string kwotaCPV = Parametry.DajParametr(podmiot, "KwotaCPV");
            // An empty parameter falls back to a default. decimal.Parse reads the text with the
            // current culture's separators and throws on text it cannot read.
            if (kwotaCPV.Length == 0) kwotaCPV="100000";
            KwotaCPV=decimal.Parse(kwotaCPV);

            //procent cpv
            string procentCPV = Parametry.DajParametr(podmiot, "ProcentCPV");
            if (procentCPV.Length == 0) procentCPV = "100";
            ProcentCPV = decimal.Parse(procentCPV);

            string vatCPV = Parametry.DajParametr(podmiot, "VATCPV");
            if (vatCPV.Length == 0) vatCPV="23";
            VatCPV=decimal.Parse(vatCPV);
            VatCPVNazwa = Parametry.DajParametr(podmiot, "VATNazwa");
            // The name defaults to "23%" only when it is blank and the rate is exactly 23; for any
            // other rate a blank name stays as read.
            if (string.IsNullOrWhiteSpace(VatCPVNazwa) && VatCPV == 23M)
                VatCPVNazwa = "23%";
            return true;
        }

        /// <summary>
        /// Extracts the number after the leading character of a key. Example: "p12" gives 12, and
        /// when ObiadekGlowna.produktyAlfabet is false, "p12k3" also gives 12 because parsing stops
        /// at the first "k". Text other than digits in that span makes int.Parse throw.
        /// </summary>
        public static int IndeksProd(string k)
        {
            int indeks_skladnika = 0;
            int konIndeksu;
            if (ObiadekGlowna.produktyAlfabet)
            {
                konIndeksu = k.Length;
            }
            else
            {
                konIndeksu = k.IndexOf("k");
            }
            if (konIndeksu < 0)
                konIndeksu = k.Length;
            indeks_skladnika = int.Parse(k.Substring(1, konIndeksu - 1));

            return indeks_skladnika;
        }

        public static int DajProcentZVATNazwa(string s)
        {

            // Unknown labels fall through to 0, as do "0%", "np" and "zw".
            int movat = 0;
            if (s == "23%")
            {
                movat = 23;
            }
            else if (s == "8%")
            {
                movat = 8;
            }
            else if (s == "5%")
            {
                movat = 5;
            }
            else if (s == "0%")
            {
                movat = 0;
            }
            else if (s == "np")
            {
                movat = 0;
            }
            else if (s == "zw")
            {
                movat = 0;
            }

            return movat;
        }

        public static void WpiszStawkiVAT(ComboBox VATCombo)
        {
            // Clearing first keeps repeated calls from stacking entries; the six labels are the
            // ones DajProcentZVATNazwa recognises.
            VATCombo.Items.Clear();
            VATCombo.Items.Insert(0, "23%");
            VATCombo.Items.Insert(1, "8%");
            VATCombo.Items.Insert(2, "5%");
            VATCombo.Items.Insert(3, "0%");
            VATCombo.Items.Insert(4, "np");
            VATCombo.Items.Insert(5, "zw");
        }

        public static void WyliczNormyKategorii(DSKategorie dsKategorie)
        {
            DSRaporty dsn = new DSRaporty();

            // Both variants dereference aktGrupaPosilkow, so a meal group must be selected before
            // this runs.
            if (nextPosilek)
            {
                ProcFun.DajNormyPosilkowNaDzienNext(podmiot, BIEZACA_DATA, aktGrupaPosilkow.idGrupy.Value, dsn);
            }
            else
            {
                ProcFun.DajNormyPosilkowNaDzien(podmiot, BIEZACA_DATA, aktGrupaPosilkow.idGrupy.Value, dsn);
            }
            // Empties the whole dataset before Kategorie1 is reloaded and Kategorie is rebuilt.
            dsKategorie.Clear();
            Kategorie.DajWszystko(Module1.podmiot, dsKategorie, "Kategorie1");

            foreach (DSKategorie.Kategorie1Row r in dsKategorie.Kategorie1.Rows)
            {
                // The target passed is Norma times ProcentNormy rounded to three places. Example:
                // norm 200 at 0.75 gives 150, and the last argument shows that share as 75.
                dsKategorie.Kategorie.AddKategorieRow(r.IdKategorii, r.Nazwa, 0, Math.Round(r.Norma * r.ProcentNormy, 3, System.MidpointRounding.AwayFromZero), 0, r.Nr, r.ProcentNormy * LNORMK);
            }

            foreach (DataRow dr in dsn.Tables["NormyKat"].Rows)
            {
                // The category row is looked up using the query row's Nr value as the IdKategorii
                // key.
                int idK = int.Parse(dr["Nr"].ToString());
                decimal wyd;
                // TryParse leaves wyd at 0 when SIloscGramow is empty or unreadable, so such rows
                // add nothing.
                decimal.TryParse(dr["SIloscGramow"].ToString(), out wyd);
                DSKategorie.KategorieRow r = dsKategorie.Kategorie.FindByIdKategorii(idK);
                // Rows for the same category accumulate. Example: 120 issued against a target of
                // 150 gives a ProcentWykonania of 80.00.
                r.Wydano += wyd;
                // A target of zero leaves the percent at 0.
                if (r.DoWykonania != 0)
                    r.ProcentWykonania = Math.Round(r.Wydano / r.DoWykonania * LNORMK, 2, System.MidpointRounding.AwayFromZero);
            }
        }

        public static DataSet VNormyKategorii(int pPodmiot, DateTime pData, string pFiltr, DataSet ds)
        {
            // Qualifies Typ because Posilki and Wydanie both have that column; Replace changes
            // every occurrence of the text in the filter.
            pFiltr = pFiltr.Replace("Typ", "Posilki.Typ");
            // SIloscGramow is grams per person: quantity times 1000, category share, Przelicz and
            // eaten share, divided by the meal's head count. A meal with no people adds 0 instead
            // of dividing. Example: 2 with share 1, Przelicz 1 and 0.9 eaten for 30 people gives
            // 60. OgolemGramow is the same total without the division.
            string q = @"
                SELECT
                    CONVERT(int,Kategorie.IdKategorii) AS IdKategorii,
                    CONVERT(varchar(50),Kategorie.Nazwa) AS Nazwa,
                    CONVERT(smallint,Posilki.Typ) AS Typ,
                    CONVERT(decimal(6,2),Kategorie.Norma) AS Norma,
                    CONVERT(decimal(16,3),
                        SUM((CASE WHEN Posilki.IloscDzieci+Posilki.IloscPersonelu+Posilki.IloscPozost>0 THEN (Wydanie.Ilosc * 1000 * PrzydzialKategorii.Procent * Produkty.Przelicz * Wydanie.ProcSpozycia) / 
                            (Posilki.IloscDzieci + Posilki.IloscPersonelu + Posilki.IloscPozost) ELSE 0 END))) AS SIloscGramow,
                    CONVERT(decimal(16,3),SUM((Wydanie.Ilosc * 1000 * PrzydzialKategorii.Procent * Produkty.Przelicz * Wydanie.ProcSpozycia))) AS OgolemGramow,
                    CONVERT(decimal(3,2),Kategorie.ProcentNormy) AS ProcNormy,
                    CONVERT(int,Kategorie.Nr) AS Nr
                FROM Produkty 
                            INNER JOIN (Posilki 
                                INNER JOIN (Kategorie 
                                    INNER JOIN ((Dostawy INNER JOIN 
                                        PrzydzialKategorii 
                                            ON Dostawy.IdProduktu = PrzydzialKategorii.IdProduktu AND Dostawy.Podmiot=PrzydzialKategorii.Podmiot) 
                                        INNER JOIN Wydanie 
                                            ON Dostawy.IdDostawy = Wydanie.IdDostawy AND Dostawy.Podmiot=Wydanie.Podmiot) 
                                        ON Kategorie.IdKategorii = PrzydzialKategorii.IdKategorii AND Kategorie.Podmiot=PrzydzialKategorii.Podmiot) 
                                    ON Posilki.Typ = Wydanie.Typ 
                                    AND Posilki.DataPosilku = Wydanie.DataPosilku AND Posilki.Podmiot=Wydanie.Podmiot) 
                                ON Produkty.IdProduktu = PrzydzialKategorii.IdProduktu AND Produkty.Podmiot=PrzydzialKategorii.Podmiot

                  WHERE Wydanie.Typ>=0 AND PRODUKTY.Podmiot=@1 AND Wydanie.DataPosilku=@0 " + (string.IsNullOrEmpty(pFiltr) ? "" : " AND " + pFiltr) + @"

                  GROUP BY Kategorie.IdKategorii, Kategorie.Norma, Posilki.Typ, Kategorie.Nazwa, Kategorie.ProcentNormy, Kategorie.Nr
                  ORDER BY Kategorie.Nr                            
            ";
            // Rows from an earlier call are dropped before the fill; the parameter triples are
            // passed in @0, @1 order, so the date comes first here.
            ds.Tables["VnormyKategorii"].Clear();
            ds = db.PolDajDS_DA(q, "VNormyKategorii", ds
                                    , pData, DbType.Date, 10
                                    , pPodmiot, DbType.Int32, 32
                                    );
            return ds;
        }


        /// <summary>
        /// Built from WydanieNext and PosilkiNext, joined to products by IdProduktu rather than
        /// through deliveries. Only Typ above 0 is counted, and the query is bound to the static
        /// podmiot and BIEZACA_DATA.
        /// </summary>
        public static DataSet VNormyKategoriiNext(int pPodmiot, DataSet ds)
        {
            string q = @"
                SELECT
                    CONVERT(int,Kategorie.IdKategorii) AS IdKategorii,
                    CONVERT(varchar(50),Kategorie.Nazwa) AS Nazwa,
                    CONVERT(smallint,PosilkiNext.Typ) AS Typ,
                    CONVERT(decimal(6,2),Kategorie.Norma) AS Norma,
                    CONVERT(decimal(16,3),
                        SUM((WydanieNext.Ilosc * 1000 * PrzydzialKategorii.Procent * Produkty.Przelicz * WydanieNext.ProcSpozycia) / 
                            (PosilkiNext.IloscDzieci + PosilkiNext.IloscPersonelu + PosilkiNext.IloscPozost))) AS SIloscGramow,
                    CONVERT(decimal(16,3),SUM((WydanieNext.Ilosc * 1000 * PrzydzialKategorii.Procent * Produkty.Przelicz * WydanieNext.ProcSpozycia))) AS OgolemGramow,
                    CONVERT(decimal(3,2),Kategorie.ProcentNormy) AS ProcNormy,
                    CONVERT(int,Kategorie.Nr) AS Nr
                FROM Produkty 
                    INNER JOIN PrzydzialKategorii ON Produkty.IdProduktu = PrzydzialKategorii.IdProduktu AND PRZYDZIALKATEGORII.Podmiot=PRODUKTY.Podmiot
                    INNER JOIN WydanieNext ON WydanieNext.IdProduktu=Produkty.IdProduktu AND WYDANIENEXT.Podmiot=PRODUKTY.Podmiot
                    INNER JOIN PosilkiNext ON PosilkiNext.Podmiot=WydanieNext.Podmiot AND PosilkiNext.DataPosilku=WydanieNext.DataPosilku AND PosilkiNext.Typ=WydanieNext.Typ AND POSILKINEXT.Podmiot=PRODUKTY.Podmiot
                    INNER JOIN Kategorie ON Kategorie.IdKategorii=PrzydzialKategorii.IdKategorii AND KATEGORIE.Podmiot=PRODUKTY.Podmiot

                  WHERE PRODUKTY.Podmiot=@0 AND WydanieNext.Typ>0 AND WydanieNext.DataPosilku=@1

                  GROUP BY Kategorie.IdKategorii, Kategorie.Norma, PosilkiNext.Typ, Kategorie.Nazwa, Kategorie.ProcentNormy, Kategorie.Nr
                  ORDER BY Kategorie.Nr                            
            ";
            ds.Tables["VnormyKategorii"].Clear();
            ds = db.PolDajDS_DA(q, "VNormyKategorii", ds
                                    , podmiot, DbType.Int32, 32
                                    , BIEZACA_DATA, DbType.Date, 10
                                    );
            return ds;
        }       



        public static void ZapiszRozniceOdPlanu(string pProdukt, string pPosilek, decimal pZaplanowano, decimal pWydano, string pJM)
        {
            // The report always lives at RaportRoznic.txt in the user's temp folder, so one report
            // file is shared across calls.
            System.IO.FileInfo fiPlik = new System.IO.FileInfo(System.IO.Path.GetTempPath() + "RaportRoznic.txt");
            if (fiPlik.Exists && otwartoPlikRoznicOdPlanu == false)
            {
                fiPlik.Delete();
            }
            System.IO.FileStream fs = new System.IO.FileStream(fiPlik.FullName, System.IO.FileMode.Append);
            System.IO.StreamWriter sw = new System.IO.StreamWriter(fs, System.Text.Encoding.UTF8);
            // Only the first entry of a report writes the header with BIEZACA_DATA; setting the
            // flag then makes later calls just append.
            if (!otwartoPlikRoznicOdPlanu)
            {
                sw.WriteLine();
                sw.WriteLine(@"     RAPORT BRAKÓW PRZY TWORZENIU MENU NA PODSTAWIE ZAPLANOWANYCH POSIŁKÓW");
                sw.WriteLine(@"                                 NA DZIEŃ " + BIEZACA_DATA.ToString("dd-MM-yyyy"));
                sw.WriteLine();
                sw.WriteLine();
                otwartoPlikRoznicOdPlanu = true;

            }
            sw.WriteLine(@"Posilek: " + pPosilek.PadRight(30) + pProdukt);
            // Example: planned 2 and issued 1.5 with unit kg writes "Zaplanowano 2.000kg   Wydano
            // 1.500kg   Zabrakło 0.500kg", formatted with the current culture's n3.
            sw.WriteLine(" ".PadRight(20) + "Zaplanowano " + pZaplanowano.ToString("n3") + pJM +
                            "   Wydano " + pWydano.ToString("n3") + pJM +
                            "   Zabrakło " + (pZaplanowano - pWydano).ToString("n3") + pJM);
            sw.WriteLine();


            // Closing the writer also closes the underlying file stream, so each call reopens the
            // file in Append mode.
            sw.Close();
        }

        /// <summary>
        /// Closes the report with a dashed line and opens it with the program associated with .txt.
        /// Nothing happens when no shortage was written; the next run starts a new report.
        /// </summary>
        public static void WyswietlRozniceOdPlanu()
        {
            System.IO.FileInfo fiPlik = new System.IO.FileInfo(System.IO.Path.GetTempPath() + "RaportRoznic.txt");
            if (fiPlik.Exists == false || !otwartoPlikRoznicOdPlanu)
            {
                return;
            }
            // Clearing the flag before appending the closing line means the next
            // ZapiszRozniceOdPlanu call deletes this file and writes a fresh header.
            otwartoPlikRoznicOdPlanu = false;
            System.IO.FileStream fs = new System.IO.FileStream(fiPlik.FullName, System.IO.FileMode.Append);
            System.IO.StreamWriter sw = new System.IO.StreamWriter(fs, System.Text.Encoding.UTF8);
            sw.WriteLine("-".PadRight(80, '-'));
            sw.WriteLine();
            sw.Close();
            System.Diagnostics.Process.Start(fiPlik.FullName);
        }       

    }
}
