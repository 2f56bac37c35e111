/*
 * These tests generate the JPK_MAG file for one month with CntrlJPKMagazyn and check its contents
 * against the delivery and the issue in the database. The export reads the unit's address and tax
 * office code from administrator settings, which ZapiszAdres stores. Without those settings, or
 * with an unknown office code, GenerujJPKMagazyn returns false, shows a message and writes no
 * file. A second group of tests edits settings through FrmParametryAdministratora's private table
 * and checks what Parametry.DajParametr and Module1 read back.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Obiadek43.Administracja;
using Xunit;

namespace Obiadek43.Tests
{
    /// <summary>
    /// The JPK_MAG export through CntrlJPKMagazyn and the administrator's settings it reads, saved
    /// through FrmParametryAdministratora as the main window's menu opens it.
    /// </summary>
    [Collection("Baza")]
    public class JpkTesty
    {
        /// <summary>
        /// This is the namespace of the generated document's elements. Tekst and Liczba query under
        /// it.
        /// </summary>
        private const string NS = "http://jpk.mf.gov.pl/wzor/2016/03/09/03093/";
        /// <summary>
        /// Every test writes to the same file in the temp folder, so the constructor deletes any
        /// copy left behind.
        /// </summary>
        private readonly string plik = Path.Combine(Path.GetTempPath(), "ObiadekTestJpk.xml");

        public JpkTesty()
        {
            BazaTestowa.Nowa("ObiadekTestJpk");
            DaneTestowe.Kuchnia();
            // An issue of 4 l of the March milk for the dinner of the test day, and a delivery in
            // April that the March file must leave out.
            new Posilki { podmiot = 0, dataPosilku = DaneTestowe.Dzien, typ = 2, iloscDzieci = 15, iloscPersonelu = 2, iloscPozost = 0, rozkladOsob = "", menu = "", oper = "" }.Dopisz();
            new Wydanie(0, DaneTestowe.Dzien, 2, DaneTestowe.DostawaMleka.idDostawy, 4, 1, 14, "", DateTime.Now).Dopisz();
            // This delivery is dated in the month after the one exported, so it must not appear in
            // the March file.
            new Dostawy(0, null, DaneTestowe.Mleko.idProduktu, "HURT", new DateTime(2026, 4, 1), 2, 4m, false, "F/1", 2, 8, 7.62m, 0.38m, 5, "5%", false, null, "", "", DateTime.Now).Dopisz();
            // The file is deleted first, so the File.Exists checks in the refusal tests prove that
            // nothing was written.
            if (File.Exists(plik)) File.Delete(plik);
        }

        private static void ZapiszAdres()
        {
            string[,] dane = {
                { "JPKNazwaPełna", "Przedszkole nr 1" }, { "JPKNIP", "123-456-32-18" }, { "JPKREGON", "123456785" },
                { "JPKKodUS", "1471" }, { "JPKWojewództwo", "mazowieckie" }, { "JPKPowiat", "Warszawa" },
                { "JPKGmina", "Warszawa" }, { "JPKMiejscowość", "Warszawa" }, { "JPKUlica", "Polna" },
                { "JPKNrDomu", "1" }, { "JPKKodPocztowy", "00-001" }, { "JPKPoczta", "Warszawa" } };
            // GetLength(0) is the number of setting pairs, which is twelve here. Column 0 holds
            // the symbol and column 1 the value.
            for (int i = 0; i < dane.GetLength(0); i++)
                Parametry.ZapiszWartoscParametru(0, dane[i, 0], dane[i, 1]);
        }

        private static string Tekst(XmlDocument doc, string sciezka)
        {
            XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("j", NS);
            ns.AddNamespace("etd", "http://crd.gov.pl/xml/schematy/dziedzinowe/mf/2016/01/25/eD/DefinicjeTypy/");
            // SelectSingleNode returns null when the path finds nothing, so a missing element
            // makes the test fail with a NullReferenceException.
            return doc.SelectSingleNode(sciezka, ns).InnerText;
        }

        private static int Liczba(XmlDocument doc, string nazwa)
        {
            // Counts elements with this local name in the JPK namespace at any depth.
            return doc.GetElementsByTagName(nazwa, NS).Count;
        }

        [Fact]
        public void JpkMagZaMiesiacMaDokumentyPZiRWZSumami()
        {
            ZapiszAdres();
            // The arguments select month 3 of the year given.
            Assert.True(new CntrlJPKMagazyn(plik, 3, 2026).GenerujJPKMagazyn());

            XmlDocument doc = new XmlDocument();
            doc.Load(plik);
            Assert.Equal("1471", Tekst(doc, "/j:JPK/j:Naglowek/j:KodUrzedu"));
            Assert.Equal("2026-03-31", Tekst(doc, "/j:JPK/j:Naglowek/j:DataDo"));
            // The tax number is written with its dashes taken out.
            Assert.Equal("1234563218", Tekst(doc, "/j:JPK/j:Podmiot1/j:IdentyfikatorPodmiotu/etd:NIP"));

            // Net values: 33.33 for the 10 l delivery, unit price 3.33, so the 4 l issue is 13.32.
            Assert.Equal(1, Liczba(doc, "PZWartosc"));
            Assert.Equal(1, Liczba(doc, "PZWiersz"));
            Assert.Equal("PZ260309HURTF/1", Tekst(doc, "//j:PZWartosc/j:NumerPZ"));
            Assert.Equal("Hurtownia Smak", Tekst(doc, "//j:PZWartosc/j:Dostawca"));
            Assert.Equal("2026-03-09", Tekst(doc, "//j:PZWartosc/j:DataFaPZ"));
            Assert.Equal("3.33", Tekst(doc, "//j:PZWiersz/j:CenaJednPZ"));
            Assert.Equal("33.33", Tekst(doc, "//j:PZWiersz/j:WartoscPozycjiPZ"));
            Assert.Equal("1", Tekst(doc, "//j:PZCtrl/j:LiczbaPZ"));
            Assert.Equal("33.33", Tekst(doc, "//j:PZCtrl/j:SumaPZ"));

            Assert.Equal(1, Liczba(doc, "RWWiersz"));
            Assert.Equal("RW2603102", Tekst(doc, "//j:RWWartosc/j:NumerRW"));
            Assert.Equal("13.32", Tekst(doc, "//j:RWWartosc/j:WartoscRW"));
            Assert.Equal("Mleko", Tekst(doc, "//j:RWWiersz/j:NazwaTowaruRW"));
            Assert.Equal("1", Tekst(doc, "//j:RWCtrl/j:LiczbaRW"));
            Assert.Equal("13.32", Tekst(doc, "//j:RWCtrl/j:SumaRW"));

            // The document follows the element names, order and namespaces of the JPK classes.
            XmlSchemas schematy = new XmlSchemas();
            // The schema is built by reflection from the XmlSerializer mapping of the JPK classes,
            // not loaded from a file.
            new XmlSchemaExporter(schematy).ExportTypeMapping(new XmlReflectionImporter().ImportTypeMapping(typeof(Jpk.Forms.JPK_MAG_1.JPK)));
            foreach (XmlSchema s in schematy) doc.Schemas.Add(s);
            string bledy = "";
            doc.Validate((s, e) => bledy += e.Message + "\n");
            // Validate reports each schema error through the callback, so an empty string means
            // the document fits the JPK classes' schema.
            Assert.Equal("", bledy);
        }

        [Fact]
        public void JpkMagBruttoBierzeWartosciBrutto()
        {
            ZapiszAdres();
            Parametry.ZapiszWartoscParametru(0, "JPKMagazynBrutto", "T");
            Assert.True(new CntrlJPKMagazyn(plik, 3, 2026).GenerujJPKMagazyn());

            XmlDocument doc = new XmlDocument();
            doc.Load(plik);
            // With gross values, the 10 l delivery counts at 35.00, which is 3.50 a litre, so the
            // 4 l issue counts at 4 × 3.50 = 14.00.
            Assert.Equal("35.00", Tekst(doc, "//j:PZCtrl/j:SumaPZ"));
            Assert.Equal("14.00", Tekst(doc, "//j:RWCtrl/j:SumaRW"));
        }

        [Fact]
        public void JpkMagBezAdresuOdmawiaINieZapisujePliku()
        {
            bool wynik = true;
            // The lambda stores the return value while Komunikat captures the message that was
            // shown.
            string komunikat = BazaTestowa.Komunikat(() => wynik = new CntrlJPKMagazyn(plik, 3, 2026).GenerujJPKMagazyn());

            Assert.False(wynik);
            Assert.StartsWith("Brak informacji o województwie, powiecie, gminie lub miejcowości", komunikat);
            Assert.False(File.Exists(plik));
        }

        [Fact]
        public void JpkMagZNieznanymKodemUrzeduOdmawia()
        {
            ZapiszAdres();
            Parametry.ZapiszWartoscParametru(0, "JPKKodUS", "9999");
            bool wynik = true;
            string komunikat = BazaTestowa.Komunikat(() => wynik = new CntrlJPKMagazyn(plik, 3, 2026).GenerujJPKMagazyn());

            Assert.False(wynik);
            // An unknown code is refused. The message quotes the code with an Item prefix.
            Assert.Equal("Błędny kod urzędu skarbowego: Item9999 - zdefiniuj w parametrach Administratora", komunikat);
            Assert.False(File.Exists(plik));
        }

        private static DataRow Wiersz(DataTable dt, string symbol)
        {
            // Takes the first row with this symbol for unit 0. If there is none, indexing [0]
            // throws and the test fails.
            return dt.Select("Podmiot=0 AND Symbol='" + symbol + "'")[0];
        }

        [Fact]
        public void ParametrZapisanyFormularzemCzytaDajParametr()
        {
            using (FrmParametryAdministratora frm = new FrmParametryAdministratora())
            {
                // dtParametry is the form's private table of settings. Editing its rows here does
                // what typing into the grid would do.
                DataTable dt = (DataTable)typeof(FrmParametryAdministratora).GetField("dtParametry", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);
                Assert.Equal("", Wiersz(dt, "JPKKodUS")["Wartosc"]);
                Wiersz(dt, "JPKKodUS")["Wartosc"] = "1471";
                Wiersz(dt, "KwotaCPV")["Wartosc"] = "50000";
                BazaTestowa.Wywolaj(frm, "btnZapisz_Click");
            }

            Assert.Equal("1471", Parametry.DajParametr(0, "JPKKodUS"));
            Assert.Equal("50000", Parametry.DajParametr(0, "KwotaCPV"));
            // Saving also updates Module1.KwotaCPV, converted to a decimal.
            Assert.Equal(50000m, Module1.KwotaCPV);
        }

        [Fact]
        public void FormularzNieZapisujeNieliczbowejKwotyCPV()
        {
            string komunikat;
            using (FrmParametryAdministratora frm = new FrmParametryAdministratora())
            {
                DataTable dt = (DataTable)typeof(FrmParametryAdministratora).GetField("dtParametry", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);
                Wiersz(dt, "KwotaCPV")["Wartosc"] = "sto";
                komunikat = BazaTestowa.Komunikat(() => BazaTestowa.Wywolaj(frm, "btnZapisz_Click"));
            }

            Assert.Equal("Wartość parametru KwotaCPV musi być liczbą", komunikat);
            // When the amount is not a number the whole save is refused, so KwotaCPV stays empty.
            Assert.Equal("", Parametry.DajParametr(0, "KwotaCPV"));
        }
    }
}
