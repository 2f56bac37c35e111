using System;
using System.Windows.Forms;
using System.Data;
using C1.Win.C1Report;
using C1.Win.C1Preview;
using MiniExcelLibs;

namespace Obiadek43
{
    /// <summary>
    /// The report window. It has the report's data built by CtrlRaporty (which shows the report's
    /// options first), lays out the report's title, its header values and its tables, shows the
    /// page and writes it to a file on request. Report 6 with "Export do Excel-a" writes its stock
    /// rows to a spreadsheet instead.
    /// </summary>
    internal class RaportyFrm : Form
    {
        private const string N2 = "n2";
        private const string N3 = "n3";
        private const string DATA = "dd-MM-yyyy";

        private C1PrintPreviewControl podglad;
        private Panel pnlPrzyciski;
        private Button btnZapisz;
        private Button btnZamknij;

        private CtrlRaporty ctrl;
        internal DSRaporty dsRaporty = new DSRaporty();
        internal DSFakturyDostawy dsFakturyDostawy = new DSFakturyDostawy();
        internal C1Report raport;

        public RaportyFrm(CtrlRaporty ctrl)
        {
            InitializeComponent();
            this.ctrl = ctrl;
        }

        private void InitializeComponent()
        {
            this.podglad = new C1.Win.C1Preview.C1PrintPreviewControl();
            this.pnlPrzyciski = new System.Windows.Forms.Panel();
            this.btnZapisz = new System.Windows.Forms.Button();
            this.btnZamknij = new System.Windows.Forms.Button();
            this.pnlPrzyciski.SuspendLayout();
            this.SuspendLayout();
            // 
            // podglad
            // 
            this.podglad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.podglad.Name = "podglad";
            this.podglad.TabIndex = 0;
            // 
            // pnlPrzyciski
            // 
            this.pnlPrzyciski.Controls.Add(this.btnZapisz);
            this.pnlPrzyciski.Controls.Add(this.btnZamknij);
            this.pnlPrzyciski.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlPrzyciski.Name = "pnlPrzyciski";
            this.pnlPrzyciski.Size = new System.Drawing.Size(984, 44);
            this.pnlPrzyciski.TabIndex = 1;
            // 
            // btnZapisz
            // 
            this.btnZapisz.Location = new System.Drawing.Point(12, 7);
            this.btnZapisz.Name = "btnZapisz";
            this.btnZapisz.Size = new System.Drawing.Size(160, 30);
            this.btnZapisz.TabIndex = 0;
            this.btnZapisz.Text = "Zapisz do pliku...";
            this.btnZapisz.Click += new System.EventHandler(this.btnZapisz_Click);
            // 
            // btnZamknij
            // 
            this.btnZamknij.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnZamknij.Location = new System.Drawing.Point(184, 7);
            this.btnZamknij.Name = "btnZamknij";
            this.btnZamknij.Size = new System.Drawing.Size(120, 30);
            this.btnZamknij.TabIndex = 1;
            this.btnZamknij.Text = "Zamknij";
            // 
            // RaportyFrm
            // 
            this.CancelButton = this.btnZamknij;
            this.ClientSize = new System.Drawing.Size(984, 640);
            this.Controls.Add(this.podglad);
            this.Controls.Add(this.pnlPrzyciski);
            this.Name = "RaportyFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Raport";
            this.Load += new System.EventHandler(this.RaportyFrm_Load);
            this.pnlPrzyciski.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public void Pokaz(IWin32Window oknoRodzica)
        {
            if (!Przygotuj())
                return;
            if (ctrl.typRaportu == CtrlRaporty.BIEZACY_STAN_MAGAZYNU && ctrl.excel)
            {
                using (SaveFileDialog sfd = new SaveFileDialog { Filter = "Arkusz Excel (*.xlsx)|*.xlsx", FileName = "StanMagazynu_" + ctrl.vData.ToString("yyyy_MM_dd") + ".xlsx" })
                {
                    if (sfd.ShowDialog(oknoRodzica) != DialogResult.OK)
                        return;
                    ZapiszExcel(sfd.FileName);
                    MessageBox.Show("Zapisano plik " + sfd.FileName, "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                return;
            }
            ShowDialog(oknoRodzica);
        }

        public void PokazNowy(C1Report raport, DataSet ds, string tablicaZDanymi, IWin32Window oknoRodzica)
        {
            this.raport = raport;
            if (raport.ReportName.Length == 0)
                raport.ReportName = ctrl.vRaportNazwa;
            raport.DataSource.Recordset = ds.Tables[tablicaZDanymi];
            ShowDialog(oknoRodzica);
        }

        /// <summary>
        /// Builds the report's data and its layout; false when the options were cancelled or the
        /// PZ document has no lines. The stocktaking protocol (21) has no builder in CtrlRaporty:
        /// its options were shown before, and its data is read here.
        /// </summary>
        internal bool Przygotuj()
        {
            if (ctrl.typRaportu == CtrlRaporty.INWENTARYZACJA_PROTOKOL)
            {
                Produkty.AktualnyStanMagazynu(Module1.podmiot, ctrl.vData, false, dsRaporty);
                if (ctrl.opcja)
                    Wydanie.WydanieInwentZaOkres(Module1.podmiot, ctrl.vData, ctrl.vData, dsRaporty);
            }
            else if (ctrl.typRaportu == CtrlRaporty.SPRAWDZENIE_FAKTUR_I_DOSTAW)
                ctrl.UtworzRaport(dsFakturyDostawy);
            else
                ctrl.UtworzRaport(dsRaporty);
            if (ctrl.anuluj || (ctrl.typRaportu == CtrlRaporty.DOKUMENT_PZ && ctrl.pusty))
                return false;
            Uloz();
            return true;
        }

        /// <summary>Writes the stock rows of report 6 to an .xlsx file.</summary>
        internal void ZapiszExcel(string plik)
        {
            DataTable dt = dsRaporty.StanMag.DefaultView.ToTable(false, "Nazwa", "DataDostawy", "CenaJedn", "Stan", "Jedn", "JednPrzelicz", "WartoscP");
            MiniExcel.SaveAs(plik, dt, sheetName: "Stan magazynu", overwriteFile: true);
        }

        /// <summary>A report of one table for the period screens: the columns as "Kolumna|Nagłówek|format".</summary>
        internal static C1Report NowyRaport(string tytul, params string[] kolumny)
        {
            C1Report r = new C1Report { ReportName = tytul };
            foreach (string k in kolumny)
            {
                string[] c = k.Split('|');
                Field f = r.Fields.Add(c[1], c[0]);
                f.Calculated = true;
                if (c.Length > 2)
                    f.Format = c[2];
            }
            return r;
        }

        internal static decimal Suma(DataTable dt, string kolumna, string filtr = "")
        {
            object s = dt.Compute("Sum(" + kolumna + ")", filtr);
            return s is DBNull ? 0 : Convert.ToDecimal(s);
        }

        private void Pole(string tekst)
        {
            raport.Fields.Add("Pole" + raport.Fields.Count, tekst);
        }

        private void Tabela(string tytul, DataTable dt, params string[] kolumny)
        {
            C1Report pod = NowyRaport(tytul, kolumny);
            pod.DataSource.Recordset = dt;
            raport.Fields.Add("Tabela" + raport.Fields.Count, tytul).Subreport = pod;
        }

        private string Okres()
        {
            return "Okres: od " + ctrl.vDataOd.ToString(DATA) + " do " + ctrl.vDataDo.ToString(DATA);
        }

        private string Grupa()
        {
            GrupyPosilkow g = ctrl.wybranaGrupa == 0 ? null : GrupyPosilkow.DajObiekt(Module1.podmiot, ctrl.wybranaGrupa);
            return "Grupa posiłków: " + (g == null ? "wszystkie" : g.nazwaGrupy);
        }

        /// <summary>The layout of each report: its header values and the tables and fields it shows.</summary>
        private void Uloz()
        {
            raport = new C1Report { ReportName = ctrl.nazwaRaportu };
            DSRaporty ds = dsRaporty;
            switch (ctrl.typRaportu)
            {
                case CtrlRaporty.RAPORT_DZIENNY_ZBIORCZY:
                case CtrlRaporty.RAPORT_DZIENNY_SZCZEGOLOWY:
                    Pole("Dzień: " + ctrl.vData.ToString(DATA));
                    Pole(Grupa());
                    Pole("Wartość wydanych produktów: " + Suma(ds.WydanieDoRaportu, "Wartosc").ToString(N2));
                    Pole("Stawka dzienna na osobę: " + Suma(ds.Posilki, "StawkaDzienna").ToString(N2));
                    Tabela("Posiłki", ds.Posilki, "NazwaPosilku|Posiłek", "IloscDzieci|Dzieci", "IloscPersonelu|Personel", "IloscPozost|Pozostali",
                        "Wartosc|Wartość|n2", "StawkaDzienna|Na osobę|n2", "procentStawki|% stawki|n3");
                    if (ctrl.typRaportu == CtrlRaporty.RAPORT_DZIENNY_ZBIORCZY)
                        Tabela("Wydane produkty", ds.WydanieDoRaportu, "Symbol|Symbol", "Nazwa|Produkt", "SIlosc|Ilość|n3", "Jedn|Jm", "CenaJ|Cena|n2",
                            "Wartosc|Wartość|n2", "Masa|Masa kg|n3", "Kal|kcal na osobę|n1");
                    else
                        Tabela("Wydane produkty", ds.WydanieDoRaportu, "NazwaPosilku|Posiłek", "Symbol|Symbol", "Nazwa|Produkt", "SIlosc|Ilość|n3", "Jedn|Jm",
                            "CenaJ|Cena|n2", "Wartosc|Wartość|n2", "Masa|Masa kg|n3", "Kal|kcal na osobę|n1");
                    break;
                case CtrlRaporty.RAPORT_SPRAWDZAJACY_JADLOSPIS_DZIENNY:
                    Pole("Dzień: " + ctrl.vData.ToString(DATA));
                    Pole(Grupa());
                    Tabela("Posiłki", ds.Posilki, "NazwaPosilku|Posiłek", "IloscDzieci|Dzieci", "IloscPersonelu|Personel", "IloscPozost|Pozostali",
                        "KalOsoba|kcal na osobę|n1", "Menu|Jadłospis");
                    Tabela("Składniki na osobę", ds.Skladniki, "Skladnik|Składnik", "WydanieKuchnia|Wydano z kuchni|n3", "DoWykonania|Norma|n3",
                        "Spozycie|Spożycie|n3", "ProcRealizacji|Realizacja|p1");
                    Tabela("Normy kategorii produktów", ds.VNormyKategorii, "Nr|Nr", "Nazwa|Kategoria", "Norma|Norma g|n2", "SIloscGramow|g na osobę|n3",
                        "OgolemGramow|Ogółem g|n3", "ProcNormy|% normy|n2");
                    break;
                case CtrlRaporty.KARTA_MATERIALOWA:
                    Produkty p = Produkty.DajObiekt(Module1.podmiot, ctrl.idProduktu);
                    Pole("Produkt: " + p.nazwa + " (" + p.jedn + ")");
                    Pole(Okres());
                    Pole("Kategorie: " + ctrl.tekst);
                    Pole("Przychód: " + ctrl.il1.ToString(N3) + " " + p.jedn + ", wartość " + ctrl.wart1.ToString(N2));
                    Pole("Rozchód: " + ctrl.il2.ToString(N3) + " " + p.jedn + ", wartość " + ctrl.wart2.ToString(N2));
                    Pole("Stan końcowy: " + ctrl.il3.ToString(N3) + " " + p.jedn + ", wartość " + ctrl.wart3.ToString(N2));
                    Tabela("Dostawy", ds.Dostawy, "DataDostawy|Data|" + DATA, "IdDostawcy|Dostawca", "Faktura|Dokument", "Ilosc|Ilość|n3",
                        "CenaJedn|Cena|n2", "Wartosc|Wartość|n2", "StanPrzed|Stan przed|n3", "StanPo|Stan po|n3", "WartPo|Wartość po|n2");
                    Tabela("Wydania", ds.Wydanie, "DataPosilku|Data|" + DATA, "Posilek|Posiłek", "IdDostawy|Dostawa", "Ilosc|Ilość|n3",
                        "WartoscP|Wartość|n2", "StanPrzed|Stan przed|n3", "StanPo|Stan po|n3", "WartPo|Wartość po|n2");
                    break;
                case CtrlRaporty.WYKAZ_MIESIECZNY_WARTOSCIOWY:
                    Pole(Okres());
                    Pole(Grupa());
                    if (Module1.zywnosc)
                    {
                        ctrl.DajDaneDla1Wiersz(ds);
                        int osoby = ctrl.DajIleOsob(ds);
                        decimal wartosc = Suma(ds.PosilkiSuma, "Wartosc");
                        Pole("Liczba dni żywienia: " + ctrl.il1.ToString("n0"));
                        Pole("Liczba osób we wszystkich posiłkach: " + osoby);
                        Pole("Wartość razem: " + wartosc.ToString(N2));
                        Pole("Średnio na osobę: " + (osoby == 0 ? 0 : wartosc / osoby).ToString(N2));
                        Tabela("Posiłki razem", ds.PosilkiSuma, "NazwaPosilku|Posiłek", "IloscDzieci|Dzieci", "IloscPersonelu|Personel",
                            "IloscPozost|Pozostali", "Wartosc|Wartość|n2");
                        int kolumn = Math.Min(6, ctrl.DajIlePosilkow());
                        string[] kolumny = new string[kolumn * 3 + 3];
                        kolumny[0] = "DataPosilku|Dzień|" + DATA;
                        for (int i = 1; i <= kolumn; i++)
                        {
                            kolumny[i * 3 - 2] = "IloscDzieci" + i + "|Dzieci " + i;
                            kolumny[i * 3 - 1] = "IloscPersonelu" + i + "|Personel " + i;
                            kolumny[i * 3] = "IloscPozost" + i + "|Pozostali " + i;
                        }
                        kolumny[kolumn * 3 + 1] = "Wartosc|Wartość|n2";
                        kolumny[kolumn * 3 + 2] = "Srednio|Na osobę|n2";
                        Tabela("Dni (posiłki grupy w kolumnach 1-" + kolumn + ")", ds.Posilki1, kolumny);
                    }
                    else
                    {
                        Pole("Wartość razem: " + Suma(ds.WydanieDoRaportu, "Wartosc").ToString(N2));
                        Tabela("Wydane artykuły", ds.WydanieDoRaportu, "DataPosilku|Dzień|" + DATA, "NazwaPosilku|Posiłek", "Nazwa|Artykuł",
                            "SIlosc|Ilość|n3", "Jedn|Jm", "Wartosc|Wartość|n2");
                    }
                    break;
                case CtrlRaporty.BIEZACY_STAN_MAGAZYNU:
                    if (ctrl.opcja)
                        raport.ReportName += " - arkusz spisu z natury";
                    Pole("Stan na dzień: " + ctrl.vData.ToString(DATA));
                    Pole("Wartość razem: " + Suma(ds.StanMag, "WartoscP").ToString(N2));
                    if (ctrl.opcja)
                        Tabela("Stan magazynu", ds.StanMag, "Nazwa|Produkt", "DataDostawy|Dostawa|" + DATA, "CenaJedn|Cena|n2", "Stan|Stan|n3",
                            "Jedn|Jm", "WartoscP|Wartość|n2", "|Ilość z natury", "|Wartość z natury");
                    else
                        Tabela("Stan magazynu", ds.StanMag, "Nazwa|Produkt", "DataDostawy|Dostawa|" + DATA, "CenaJedn|Cena|n2", "Stan|Stan|n3",
                            "Jedn|Jm", "JednPrzelicz|Przelicznik", "WartoscP|Wartość|n2");
                    if (ctrl.opcja)
                        Pole("Podpisy komisji: ..............................................");
                    break;
                case CtrlRaporty.NIEZAFAKTUROWANE_DOSTAWY:
                    Pole(ctrl.opcja ? "Okres: całość" : Okres());
                    Pole("Dostawca: " + (ctrl.idDostawcy == "%" ? "wszyscy" : ctrl.idDostawcy));
                    Pole("Wartość razem: " + Suma(ds.DostawyNiezafakturowane, "Wartosc").ToString(N2));
                    Tabela("Dostawy", ds.DostawyNiezafakturowane, "IdDostawcy|Dostawca", "NazwaDostawcy|Nazwa", "Faktura|Dokument",
                        "DataDostawy|Data|" + DATA, "NazwaProduktu|Produkt", "Ilosc|Ilość|n3", "Jedn|Jm", "CenaJedn|Cena|n2", "Wartosc|Wartość|n2");
                    break;
                case CtrlRaporty.BILANS_ZYWIENIOWY:
                    Pole(Okres());
                    Pole("Stan początkowy (na dzień " + ctrl.vDataOd.AddDays(-1).ToString(DATA) + "): " + ctrl.wart1.ToString(N2));
                    Pole("Bilans otwarcia z inwentaryzacji (INWENT(0)): " + ctrl.wart2.ToString(N2));
                    Pole("Zakupy: " + ctrl.wart3.ToString(N2));
                    Pole("Nadwyżki inwentaryzacyjne (INWENT+): " + ctrl.wart4.ToString(N2));
                    Pole("Rozchód na posiłki: " + ctrl.wart5.ToString(N2));
                    Pole("Rozchód inwentaryzacyjny: " + ctrl.wart6.ToString(N2));
                    Pole("Stan końcowy (na dzień " + ctrl.vDataDo.ToString(DATA) + "): " + ctrl.wart7.ToString(N2));
                    if (ctrl.opcja)
                        Tabela("Produkty", ds.StanMagPoczKonc, "Nazwa|Produkt", "IloscBO|Ilość BO|n3", "WartoscBO|Wartość BO|n2",
                            "IloscPRZ|Przychód|n3", "WartoscPRZ|Wartość przych.|n2", "IloscROZ|Rozchód|n3", "WartoscROZ|Wartość rozch.|n2",
                            "IloscBZ|Ilość BZ|n3", "WartoscBZ|Wartość BZ|n2");
                    break;
                case CtrlRaporty.OBROTY_WG_KATEGORII_CPV:
                    Pole(Okres());
                    Pole(ctrl.tekst.Trim());
                    DataTable cpv = ds.ObrotyKategoriiCPV.DefaultView.ToTable(true, "NrCPV", "Nazwa");
                    cpv.Columns.Add("WartoscNetto", typeof(decimal));
                    cpv.Columns.Add("Wartosc", typeof(decimal));
                    foreach (DataRow r in cpv.Rows)
                    {
                        string filtr = "NrCPV = '" + r["NrCPV"].ToString().Replace("'", "''") + "'";
                        r["WartoscNetto"] = Suma(ds.ObrotyKategoriiCPV, "WartoscNetto", filtr);
                        r["Wartosc"] = Suma(ds.ObrotyKategoriiCPV, "Wartosc", filtr);
                    }
                    cpv.DefaultView.Sort = "NrCPV";
                    Pole("Razem netto: " + Suma(cpv, "WartoscNetto").ToString(N2) + ", brutto: " + Suma(cpv, "Wartosc").ToString(N2));
                    Tabela("Kategorie CPV", cpv, "NrCPV|Kod CPV", "Nazwa|Nazwa", "WartoscNetto|Netto|n2", "Wartosc|Brutto|n2");
                    break;
                case CtrlRaporty.OBROTY_WG_DOSTAWCOW:
                    Pole(Okres());
                    Pole("Razem netto: " + Suma(ds.ObrotyKategoriiCPV, "WartoscNetto").ToString(N2) + ", brutto: " + Suma(ds.ObrotyKategoriiCPV, "Wartosc").ToString(N2));
                    Tabela("Dokumenty dostaw", ds.ObrotyKategoriiCPV, "NrCPV|Dostawca", "Nazwa|Nazwa", "Faktura|Dokument", "DataDostawy|Data dostawy|" + DATA,
                        "WartoscNetto|Netto|n2", "Wartosc|Brutto|n2");
                    break;
                case CtrlRaporty.SPRAWDZENIE_FAKTUR_I_DOSTAW:
                    Pole(Okres());
                    Tabela("Faktury z dostawami w innym miesiącu", dsFakturyDostawy.Faktury, "IdDostawcy|Dostawca", "Faktura|Faktura",
                        "DataWystawienia|Wystawiona|" + DATA, "DataDostawy|Data dostawy|" + DATA, "Wartosc|Wartość|n2");
                    Tabela("Dostawy bez faktury z tego miesiąca", dsFakturyDostawy.Dostawy, "IdDostawcy|Dostawca", "Faktura|Faktura",
                        "DataDostawy|Data dostawy|" + DATA, "Nazwa|Produkt", "DataWystawienia|Faktura wystawiona|" + DATA, "Wartosc|Wartość faktury|n2");
                    break;
                case CtrlRaporty.INWENTARYZACJA_PROTOKOL:
                    raport.ReportName = "Protokół inwentaryzacji";
                    Pole("Dzień spisu: " + ctrl.vData.ToString(DATA));
                    Pole("Komisja inwentaryzacyjna: " + string.Join(", ", Array.FindAll(new[] { ctrl.tekst1, ctrl.tekst2, ctrl.tekst3, ctrl.tekst4 }, t => t.Length > 0)));
                    Pole("Wartość księgowa razem: " + Suma(ds.StanMag, "WartoscP").ToString(N2));
                    Tabela("Stan księgowy", ds.StanMag, "Nazwa|Produkt", "DataDostawy|Dostawa|" + DATA, "CenaJedn|Cena|n2", "Stan|Stan|n3",
                        "Jedn|Jm", "WartoscP|Wartość|n2", "|Ilość z natury");
                    if (ctrl.opcja)
                        Tabela("Rozchody inwentaryzacyjne", ds.Tables["WydanieDoInwet"], "Nazwa|Produkt", "DataDostawy|Dostawa|" + DATA,
                            "CenaJedn|Cena|n2", "IleWydano|Ilość|n3", "Jedn|Jm", "WartoscWyd|Wartość|n2");
                    Pole("Podpisy komisji: ..............................................");
                    break;
                case CtrlRaporty.DOKUMENT_PZ:
                    Dostawcy d = Dostawcy.DajObiekt(Module1.podmiot, ctrl.idDostawcy);
                    raport.ReportName = "Przyjęcie z zewnątrz PZ";
                    Pole("Dostawca: " + ctrl.idDostawcy + (d == null ? "" : " " + d.nazwa));
                    Pole("Dokument: " + ctrl.faktura);
                    Pole("Razem netto: " + Suma(ds.Dostawy, "WartoscNetto").ToString(N2) + ", VAT: " + Suma(ds.Dostawy, "WartoscVAT").ToString(N2)
                        + ", brutto: " + Suma(ds.Dostawy, "Wartosc").ToString(N2));
                    Tabela("Pozycje", ds.Dostawy, "LpFaktury|Lp", "Nazwa|Produkt", "Ilosc|Ilość|n3", "Jm|Jm", "CenaJedn|Cena|n2",
                        "WartoscNetto|Netto|n2", "VATNazwa|VAT", "WartoscVAT|Kwota VAT|n2", "Wartosc|Brutto|n2");
                    break;
            }
        }

        private void RaportyFrm_Load(object sender, EventArgs e)
        {
            if (raport == null)
                Przygotuj();
            Text = raport == null ? Text : raport.ReportName;
            podglad.Document = raport;
        }

        private void btnZapisz_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog sfd = new SaveFileDialog { Filter = "Plik tekstowy (*.txt)|*.txt", FileName = "Raport.txt" })
            {
                if (sfd.ShowDialog(this) == DialogResult.OK)
                    raport.RenderToFile(sfd.FileName, FileFormatEnum.Text);
            }
        }
    }
}
