namespace Obiadek43
{
    partial class ObiadekGlowna
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ObiadekGlowna));
            this.mnuGlowne = new System.Windows.Forms.MenuStrip();
            this.pnlLewy = new System.Windows.Forms.Panel();
            this.lblData = new System.Windows.Forms.Label();
            this.dtpData = new System.Windows.Forms.DateTimePicker();
            this.grpPosilki = new System.Windows.Forms.GroupBox();
            this.rbPosilek1 = new System.Windows.Forms.RadioButton();
            this.rbPosilek2 = new System.Windows.Forms.RadioButton();
            this.rbPosilek3 = new System.Windows.Forms.RadioButton();
            this.rbPosilek4 = new System.Windows.Forms.RadioButton();
            this.rbPosilek5 = new System.Windows.Forms.RadioButton();
            this.btnUtworzPosilek = new System.Windows.Forms.Button();
            this.chkPlanowanie = new System.Windows.Forms.CheckBox();
            this.rbZywnosc = new System.Windows.Forms.RadioButton();
            this.rbNieZywnosc = new System.Windows.Forms.RadioButton();
            this.chkAlfabetycznie = new System.Windows.Forms.CheckBox();
            this.btnSzukaj = new System.Windows.Forms.Button();
            this.lblSzczegoly = new System.Windows.Forms.Label();
            this.lblSlad = new System.Windows.Forms.Label();
            this.MagTree = new System.Windows.Forms.TreeView();
            this.rbInwentaryzacja = new System.Windows.Forms.RadioButton();
            this.btnWydaj = new System.Windows.Forms.Button();
            this.btnCofnij = new System.Windows.Forms.Button();
            this.btnOsoby = new System.Windows.Forms.Button();
            this.btnZPlanu = new System.Windows.Forms.Button();
            this.lblPodsumowanie = new System.Windows.Forms.Label();
            this.pnlDolny = new System.Windows.Forms.Panel();
            this.dgvJadlospis = new System.Windows.Forms.DataGridView();
            this.dgvKategorie = new System.Windows.Forms.DataGridView();
            this.dsKategorie = new Obiadek43.DSKategorie();
            this.imgDrzewo = new System.Windows.Forms.ImageList(this.components);
            this.mnuKartoteki = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGrupyPosilkow = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNormy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBazaProduktow = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCPV = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUmowyRamowe = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDostawcy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRaporty = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRaport1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRaport2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRaport3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRaport4 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRaport5 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRaport6 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRaport7 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRaport8 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRaport9 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRaport10 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRaport11 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRaport21 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRaportySep12 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuJadlospisOkresowy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuObrotyWgArtykulow = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDokumentyDostaw = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuObrotyDostawcowFaktur = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuJPK = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuJPKMagazyn = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSerwis = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuParametryAdministratora = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuKopiaDoTekstu = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWczytanieKopii = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImport42 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSerwisSep3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuZaokragleniaWydan = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuZaokragleniaDostaw = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWydaniaDostawy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGlowne.SuspendLayout();
            this.pnlLewy.SuspendLayout();
            this.grpPosilki.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnuGlowne
            // 
            this.mnuGlowne.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuKartoteki,
            this.mnuRaporty,
            this.mnuJPK,
            this.mnuSerwis});
            this.mnuGlowne.Location = new System.Drawing.Point(0, 0);
            this.mnuGlowne.Name = "mnuGlowne";
            this.mnuGlowne.Size = new System.Drawing.Size(1000, 24);
            this.mnuGlowne.TabIndex = 0;
            // 
            // mnuKartoteki
            // 
            this.mnuKartoteki.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuGrupyPosilkow,
            this.mnuNormy,
            this.mnuBazaProduktow,
            this.mnuCPV,
            this.mnuUmowyRamowe,
            this.mnuDostawcy});
            this.mnuKartoteki.Name = "mnuKartoteki";
            this.mnuKartoteki.Text = "Kartoteki";
            // 
            // mnuGrupyPosilkow
            // 
            this.mnuGrupyPosilkow.Name = "mnuGrupyPosilkow";
            this.mnuGrupyPosilkow.Text = "Grupy posiłków";
            this.mnuGrupyPosilkow.Click += new System.EventHandler(this.mnuGrupyPosilkow_Click);
            // 
            // mnuNormy
            // 
            this.mnuNormy.Name = "mnuNormy";
            this.mnuNormy.Text = "Normy żywienia";
            this.mnuNormy.Click += new System.EventHandler(this.mnuNormy_Click);
            // 
            // mnuBazaProduktow
            // 
            this.mnuBazaProduktow.Name = "mnuBazaProduktow";
            this.mnuBazaProduktow.Text = "Baza produktów";
            this.mnuBazaProduktow.Click += new System.EventHandler(this.mnuBazaProduktow_Click);
            // 
            // mnuCPV
            // 
            this.mnuCPV.Name = "mnuCPV";
            this.mnuCPV.Text = "Kategorie CPV";
            this.mnuCPV.Click += new System.EventHandler(this.mnuCPV_Click);
            // 
            // mnuUmowyRamowe
            // 
            this.mnuUmowyRamowe.Name = "mnuUmowyRamowe";
            this.mnuUmowyRamowe.Text = "Umowy ramowe";
            this.mnuUmowyRamowe.Click += new System.EventHandler(this.mnuUmowyRamowe_Click);
            // 
            // mnuDostawcy
            // 
            this.mnuDostawcy.Name = "mnuDostawcy";
            this.mnuDostawcy.Text = "Dostawcy i dokumenty dostaw";
            this.mnuDostawcy.Click += new System.EventHandler(this.mnuDostawcy_Click);
            // 
            // mnuRaporty
            // 
            this.mnuRaporty.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuRaport1,
            this.mnuRaport2,
            this.mnuRaport3,
            this.mnuRaport4,
            this.mnuRaport5,
            this.mnuRaport6,
            this.mnuRaport7,
            this.mnuRaport8,
            this.mnuRaport9,
            this.mnuRaport10,
            this.mnuRaport11,
            this.mnuRaport21,
            this.mnuRaportySep12,
            this.mnuJadlospisOkresowy,
            this.mnuObrotyWgArtykulow,
            this.mnuDokumentyDostaw,
            this.mnuObrotyDostawcowFaktur});
            this.mnuRaporty.Name = "mnuRaporty";
            this.mnuRaporty.Text = "Raporty";
            // 
            // mnuRaport1
            // 
            this.mnuRaport1.Name = "mnuRaport1";
            this.mnuRaport1.Tag = 1;
            this.mnuRaport1.Text = "Raport dzienny (zbiorczy)";
            this.mnuRaport1.Click += new System.EventHandler(this.mnuRaport_Click);
            // 
            // mnuRaport2
            // 
            this.mnuRaport2.Name = "mnuRaport2";
            this.mnuRaport2.Tag = 2;
            this.mnuRaport2.Text = "Raport dzienny (szczegółowy)";
            this.mnuRaport2.Click += new System.EventHandler(this.mnuRaport_Click);
            // 
            // mnuRaport3
            // 
            this.mnuRaport3.Name = "mnuRaport3";
            this.mnuRaport3.Tag = 3;
            this.mnuRaport3.Text = "Raport sprawdzający jadłospis dzienny";
            this.mnuRaport3.Click += new System.EventHandler(this.mnuRaport_Click);
            // 
            // mnuRaport4
            // 
            this.mnuRaport4.Name = "mnuRaport4";
            this.mnuRaport4.Tag = 4;
            this.mnuRaport4.Text = "Karta materiałowa";
            this.mnuRaport4.Click += new System.EventHandler(this.mnuRaport_Click);
            // 
            // mnuRaport5
            // 
            this.mnuRaport5.Name = "mnuRaport5";
            this.mnuRaport5.Tag = 5;
            this.mnuRaport5.Text = "Wykaz zużycia żywności wartościowy";
            this.mnuRaport5.Click += new System.EventHandler(this.mnuRaport_Click);
            // 
            // mnuRaport6
            // 
            this.mnuRaport6.Name = "mnuRaport6";
            this.mnuRaport6.Tag = 6;
            this.mnuRaport6.Text = "Bieżący stan magazynu";
            this.mnuRaport6.Click += new System.EventHandler(this.mnuRaport_Click);
            // 
            // mnuRaport7
            // 
            this.mnuRaport7.Name = "mnuRaport7";
            this.mnuRaport7.Tag = 7;
            this.mnuRaport7.Text = "Niezafakturowane dostawy";
            this.mnuRaport7.Click += new System.EventHandler(this.mnuRaport_Click);
            // 
            // mnuRaport8
            // 
            this.mnuRaport8.Name = "mnuRaport8";
            this.mnuRaport8.Tag = 8;
            this.mnuRaport8.Text = "Zestawienie przychodów i rozchodów";
            this.mnuRaport8.Click += new System.EventHandler(this.mnuRaport_Click);
            // 
            // mnuRaport9
            // 
            this.mnuRaport9.Name = "mnuRaport9";
            this.mnuRaport9.Tag = 9;
            this.mnuRaport9.Text = "Obroty wg kategorii CPV";
            this.mnuRaport9.Click += new System.EventHandler(this.mnuRaport_Click);
            // 
            // mnuRaport10
            // 
            this.mnuRaport10.Name = "mnuRaport10";
            this.mnuRaport10.Tag = 10;
            this.mnuRaport10.Text = "Obroty wg dostawców i dokumentów dostaw";
            this.mnuRaport10.Click += new System.EventHandler(this.mnuRaport_Click);
            // 
            // mnuRaport11
            // 
            this.mnuRaport11.Name = "mnuRaport11";
            this.mnuRaport11.Tag = 11;
            this.mnuRaport11.Text = "Sprawdzenie faktur i dostaw za okres";
            this.mnuRaport11.Click += new System.EventHandler(this.mnuRaport_Click);
            // 
            // mnuRaport21
            // 
            this.mnuRaport21.Name = "mnuRaport21";
            this.mnuRaport21.Tag = 21;
            this.mnuRaport21.Text = "Protokół inwentaryzacji";
            this.mnuRaport21.Click += new System.EventHandler(this.mnuRaport_Click);
            // 
            // mnuRaportySep12
            // 
            this.mnuRaportySep12.Name = "mnuRaportySep12";
            // 
            // mnuJadlospisOkresowy
            // 
            this.mnuJadlospisOkresowy.Name = "mnuJadlospisOkresowy";
            this.mnuJadlospisOkresowy.Text = "Jadłospis za okres";
            this.mnuJadlospisOkresowy.Click += new System.EventHandler(this.mnuJadlospisOkresowy_Click);
            // 
            // mnuObrotyWgArtykulow
            // 
            this.mnuObrotyWgArtykulow.Name = "mnuObrotyWgArtykulow";
            this.mnuObrotyWgArtykulow.Text = "Obroty wg artykułów za okres";
            this.mnuObrotyWgArtykulow.Click += new System.EventHandler(this.mnuObrotyWgArtykulow_Click);
            // 
            // mnuDokumentyDostaw
            // 
            this.mnuDokumentyDostaw.Name = "mnuDokumentyDostaw";
            this.mnuDokumentyDostaw.Text = "Dokumenty dostaw za okres";
            this.mnuDokumentyDostaw.Click += new System.EventHandler(this.mnuDokumentyDostaw_Click);
            // 
            // mnuObrotyDostawcowFaktur
            // 
            this.mnuObrotyDostawcowFaktur.Name = "mnuObrotyDostawcowFaktur";
            this.mnuObrotyDostawcowFaktur.Text = "Obroty wg dostawców i faktur zbiorczych";
            this.mnuObrotyDostawcowFaktur.Click += new System.EventHandler(this.mnuObrotyDostawcowFaktur_Click);
            // 
            // mnuJPK
            // 
            this.mnuJPK.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuJPKMagazyn});
            this.mnuJPK.Name = "mnuJPK";
            this.mnuJPK.Text = "JPK";
            // 
            // mnuJPKMagazyn
            // 
            this.mnuJPKMagazyn.Name = "mnuJPKMagazyn";
            this.mnuJPKMagazyn.Text = "Plik JPK_MAG za miesiąc...";
            this.mnuJPKMagazyn.Click += new System.EventHandler(this.mnuJPKMagazyn_Click);
            // 
            // mnuSerwis
            // 
            this.mnuSerwis.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuParametryAdministratora,
            this.mnuKopiaDoTekstu,
            this.mnuWczytanieKopii,
            this.mnuImport42,
            this.mnuSerwisSep3,
            this.mnuZaokragleniaWydan,
            this.mnuZaokragleniaDostaw,
            this.mnuWydaniaDostawy});
            this.mnuSerwis.Name = "mnuSerwis";
            this.mnuSerwis.Text = "Serwis";
            // 
            // mnuParametryAdministratora
            // 
            this.mnuParametryAdministratora.Name = "mnuParametryAdministratora";
            this.mnuParametryAdministratora.Text = "Parametry Administratora...";
            this.mnuParametryAdministratora.Click += new System.EventHandler(this.mnuParametryAdministratora_Click);
            // 
            // mnuKopiaDoTekstu
            // 
            this.mnuKopiaDoTekstu.Name = "mnuKopiaDoTekstu";
            this.mnuKopiaDoTekstu.Text = "Kopia bazy do plików tekstowych";
            this.mnuKopiaDoTekstu.Click += new System.EventHandler(this.mnuKopiaDoTekstu_Click);
            // 
            // mnuWczytanieKopii
            // 
            this.mnuWczytanieKopii.Name = "mnuWczytanieKopii";
            this.mnuWczytanieKopii.Text = "Wczytanie kopii z plików tekstowych";
            this.mnuWczytanieKopii.Click += new System.EventHandler(this.mnuWczytanieKopii_Click);
            // 
            // mnuImport42
            // 
            this.mnuImport42.Name = "mnuImport42";
            this.mnuImport42.Text = "Import danych z wersji 4.2";
            this.mnuImport42.Click += new System.EventHandler(this.mnuImport42_Click);
            // 
            // mnuSerwisSep3
            // 
            this.mnuSerwisSep3.Name = "mnuSerwisSep3";
            // 
            // mnuZaokragleniaWydan
            // 
            this.mnuZaokragleniaWydan.Name = "mnuZaokragleniaWydan";
            this.mnuZaokragleniaWydan.Text = "Popraw zaokrąglenia wydań";
            this.mnuZaokragleniaWydan.Click += new System.EventHandler(this.mnuZaokragleniaWydan_Click);
            // 
            // mnuZaokragleniaDostaw
            // 
            this.mnuZaokragleniaDostaw.Name = "mnuZaokragleniaDostaw";
            this.mnuZaokragleniaDostaw.Text = "Popraw zaokrąglenia dostaw";
            this.mnuZaokragleniaDostaw.Click += new System.EventHandler(this.mnuZaokragleniaDostaw_Click);
            // 
            // mnuWydaniaDostawy
            // 
            this.mnuWydaniaDostawy.Name = "mnuWydaniaDostawy";
            this.mnuWydaniaDostawy.Text = "Sprawdź wydania dostawy";
            this.mnuWydaniaDostawy.Click += new System.EventHandler(this.mnuWydaniaDostawy_Click);
            // 
            // pnlLewy
            // 
            this.pnlLewy.Controls.Add(this.lblData);
            this.pnlLewy.Controls.Add(this.dtpData);
            this.pnlLewy.Controls.Add(this.grpPosilki);
            this.pnlLewy.Controls.Add(this.btnUtworzPosilek);
            this.pnlLewy.Controls.Add(this.chkPlanowanie);
            this.pnlLewy.Controls.Add(this.rbZywnosc);
            this.pnlLewy.Controls.Add(this.rbNieZywnosc);
            this.pnlLewy.Controls.Add(this.chkAlfabetycznie);
            this.pnlLewy.Controls.Add(this.btnSzukaj);
            this.pnlLewy.Controls.Add(this.lblSzczegoly);
            this.pnlLewy.Controls.Add(this.lblSlad);
            this.pnlLewy.Controls.Add(this.btnWydaj);
            this.pnlLewy.Controls.Add(this.btnCofnij);
            this.pnlLewy.Controls.Add(this.btnOsoby);
            this.pnlLewy.Controls.Add(this.btnZPlanu);
            this.pnlLewy.Controls.Add(this.lblPodsumowanie);
            this.pnlLewy.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLewy.Location = new System.Drawing.Point(0, 24);
            this.pnlLewy.Name = "pnlLewy";
            this.pnlLewy.Size = new System.Drawing.Size(400, 700);
            this.pnlLewy.TabIndex = 1;
            // 
            // lblData
            // 
            this.lblData.AutoSize = true;
            this.lblData.Location = new System.Drawing.Point(10, 14);
            this.lblData.Name = "lblData";
            this.lblData.Size = new System.Drawing.Size(40, 16);
            this.lblData.TabIndex = 0;
            this.lblData.Text = "Dzień:";
            // 
            // dtpData
            // 
            this.dtpData.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpData.Location = new System.Drawing.Point(70, 10);
            this.dtpData.Name = "dtpData";
            this.dtpData.Size = new System.Drawing.Size(130, 22);
            this.dtpData.TabIndex = 1;
            this.dtpData.ValueChanged += new System.EventHandler(this.dtpData_ValueChanged);
            // 
            // grpPosilki
            // 
            this.grpPosilki.Controls.Add(this.rbPosilek1);
            this.grpPosilki.Controls.Add(this.rbPosilek2);
            this.grpPosilki.Controls.Add(this.rbPosilek3);
            this.grpPosilki.Controls.Add(this.rbPosilek4);
            this.grpPosilki.Controls.Add(this.rbPosilek5);
            this.grpPosilki.Controls.Add(this.rbInwentaryzacja);
            this.grpPosilki.Location = new System.Drawing.Point(10, 42);
            this.grpPosilki.Name = "grpPosilki";
            this.grpPosilki.Size = new System.Drawing.Size(380, 185);
            this.grpPosilki.TabIndex = 2;
            this.grpPosilki.TabStop = false;
            this.grpPosilki.Text = "Posiłki dnia";
            // 
            // rbPosilek1
            // 
            this.rbPosilek1.Location = new System.Drawing.Point(10, 20);
            this.rbPosilek1.Name = "rbPosilek1";
            this.rbPosilek1.Size = new System.Drawing.Size(360, 24);
            this.rbPosilek1.TabIndex = 0;
            this.rbPosilek1.Tag = 1;
            this.rbPosilek1.CheckedChanged += new System.EventHandler(this.rbPosilek_CheckedChanged);
            // 
            // rbPosilek2
            // 
            this.rbPosilek2.Location = new System.Drawing.Point(10, 47);
            this.rbPosilek2.Name = "rbPosilek2";
            this.rbPosilek2.Size = new System.Drawing.Size(360, 24);
            this.rbPosilek2.TabIndex = 1;
            this.rbPosilek2.Tag = 2;
            this.rbPosilek2.CheckedChanged += new System.EventHandler(this.rbPosilek_CheckedChanged);
            // 
            // rbPosilek3
            // 
            this.rbPosilek3.Location = new System.Drawing.Point(10, 74);
            this.rbPosilek3.Name = "rbPosilek3";
            this.rbPosilek3.Size = new System.Drawing.Size(360, 24);
            this.rbPosilek3.TabIndex = 2;
            this.rbPosilek3.Tag = 3;
            this.rbPosilek3.CheckedChanged += new System.EventHandler(this.rbPosilek_CheckedChanged);
            // 
            // rbPosilek4
            // 
            this.rbPosilek4.Location = new System.Drawing.Point(10, 101);
            this.rbPosilek4.Name = "rbPosilek4";
            this.rbPosilek4.Size = new System.Drawing.Size(360, 24);
            this.rbPosilek4.TabIndex = 3;
            this.rbPosilek4.Tag = 4;
            this.rbPosilek4.CheckedChanged += new System.EventHandler(this.rbPosilek_CheckedChanged);
            // 
            // rbPosilek5
            // 
            this.rbPosilek5.Location = new System.Drawing.Point(10, 128);
            this.rbPosilek5.Name = "rbPosilek5";
            this.rbPosilek5.Size = new System.Drawing.Size(360, 24);
            this.rbPosilek5.TabIndex = 4;
            this.rbPosilek5.Tag = 5;
            this.rbPosilek5.CheckedChanged += new System.EventHandler(this.rbPosilek_CheckedChanged);
            // 
            // rbInwentaryzacja
            // 
            this.rbInwentaryzacja.Location = new System.Drawing.Point(10, 155);
            this.rbInwentaryzacja.Name = "rbInwentaryzacja";
            this.rbInwentaryzacja.Size = new System.Drawing.Size(360, 24);
            this.rbInwentaryzacja.TabIndex = 5;
            this.rbInwentaryzacja.Tag = -1;
            this.rbInwentaryzacja.Text = "Inwentaryzacja (niedobory)";
            this.rbInwentaryzacja.CheckedChanged += new System.EventHandler(this.rbPosilek_CheckedChanged);
            // 
            // btnUtworzPosilek
            // 
            this.btnUtworzPosilek.Location = new System.Drawing.Point(10, 245);
            this.btnUtworzPosilek.Name = "btnUtworzPosilek";
            this.btnUtworzPosilek.Size = new System.Drawing.Size(380, 30);
            this.btnUtworzPosilek.TabIndex = 3;
            this.btnUtworzPosilek.Text = "Utwórz posiłek";
            this.btnUtworzPosilek.UseVisualStyleBackColor = true;
            this.btnUtworzPosilek.Click += new System.EventHandler(this.btnUtworzPosilek_Click);
            // 
            // chkPlanowanie
            // 
            this.chkPlanowanie.Location = new System.Drawing.Point(10, 295);
            this.chkPlanowanie.Name = "chkPlanowanie";
            this.chkPlanowanie.Size = new System.Drawing.Size(380, 24);
            this.chkPlanowanie.TabIndex = 4;
            this.chkPlanowanie.Text = "Planowanie posiłków (propozycja)";
            this.chkPlanowanie.CheckedChanged += new System.EventHandler(this.chkPlanowanie_CheckedChanged);
            // 
            // rbZywnosc
            // 
            this.rbZywnosc.Checked = true;
            this.rbZywnosc.Location = new System.Drawing.Point(10, 325);
            this.rbZywnosc.Name = "rbZywnosc";
            this.rbZywnosc.Size = new System.Drawing.Size(380, 24);
            this.rbZywnosc.TabIndex = 5;
            this.rbZywnosc.TabStop = true;
            this.rbZywnosc.Text = "Artykuły żywnościowe";
            this.rbZywnosc.CheckedChanged += new System.EventHandler(this.rbZywnosc_CheckedChanged);
            // 
            // rbNieZywnosc
            // 
            this.rbNieZywnosc.Location = new System.Drawing.Point(10, 350);
            this.rbNieZywnosc.Name = "rbNieZywnosc";
            this.rbNieZywnosc.Size = new System.Drawing.Size(380, 24);
            this.rbNieZywnosc.TabIndex = 6;
            this.rbNieZywnosc.Text = "Artykuły nieżywnościowe";
            // 
            // chkAlfabetycznie
            // 
            this.chkAlfabetycznie.Location = new System.Drawing.Point(10, 380);
            this.chkAlfabetycznie.Name = "chkAlfabetycznie";
            this.chkAlfabetycznie.Size = new System.Drawing.Size(380, 24);
            this.chkAlfabetycznie.TabIndex = 7;
            this.chkAlfabetycznie.Text = "Produkty alfabetycznie";
            this.chkAlfabetycznie.CheckedChanged += new System.EventHandler(this.chkAlfabetycznie_CheckedChanged);
            // 
            // btnSzukaj
            // 
            this.btnSzukaj.Location = new System.Drawing.Point(10, 410);
            this.btnSzukaj.Name = "btnSzukaj";
            this.btnSzukaj.Size = new System.Drawing.Size(380, 30);
            this.btnSzukaj.TabIndex = 8;
            this.btnSzukaj.Text = "Szukaj produktu";
            this.btnSzukaj.UseVisualStyleBackColor = true;
            this.btnSzukaj.Click += new System.EventHandler(this.btnSzukaj_Click);
            // 
            // lblSzczegoly
            // 
            this.lblSzczegoly.Location = new System.Drawing.Point(10, 450);
            this.lblSzczegoly.Name = "lblSzczegoly";
            this.lblSzczegoly.Size = new System.Drawing.Size(380, 24);
            this.lblSzczegoly.TabIndex = 9;
            // 
            // lblSlad
            // 
            this.lblSlad.Location = new System.Drawing.Point(10, 480);
            this.lblSlad.Name = "lblSlad";
            this.lblSlad.Size = new System.Drawing.Size(380, 48);
            this.lblSlad.TabIndex = 10;
            this.lblSlad.Visible = false;
            // 
            // btnWydaj
            // 
            this.btnWydaj.Location = new System.Drawing.Point(10, 560);
            this.btnWydaj.Name = "btnWydaj";
            this.btnWydaj.Size = new System.Drawing.Size(380, 30);
            this.btnWydaj.TabIndex = 11;
            this.btnWydaj.Text = "Wydaj produkt do posiłku";
            this.btnWydaj.UseVisualStyleBackColor = true;
            this.btnWydaj.Click += new System.EventHandler(this.btnWydaj_Click);
            // 
            // btnCofnij
            // 
            this.btnCofnij.Location = new System.Drawing.Point(10, 595);
            this.btnCofnij.Name = "btnCofnij";
            this.btnCofnij.Size = new System.Drawing.Size(380, 30);
            this.btnCofnij.TabIndex = 12;
            this.btnCofnij.Text = "Cofnij wydanie produktu";
            this.btnCofnij.UseVisualStyleBackColor = true;
            this.btnCofnij.Click += new System.EventHandler(this.btnCofnij_Click);
            // 
            // btnOsoby
            // 
            this.btnOsoby.Location = new System.Drawing.Point(10, 630);
            this.btnOsoby.Name = "btnOsoby";
            this.btnOsoby.Size = new System.Drawing.Size(380, 30);
            this.btnOsoby.TabIndex = 13;
            this.btnOsoby.Text = "Osoby i jadłospis posiłku";
            this.btnOsoby.UseVisualStyleBackColor = true;
            this.btnOsoby.Click += new System.EventHandler(this.btnOsoby_Click);
            // 
            // btnZPlanu
            // 
            this.btnZPlanu.Location = new System.Drawing.Point(10, 665);
            this.btnZPlanu.Name = "btnZPlanu";
            this.btnZPlanu.Size = new System.Drawing.Size(380, 30);
            this.btnZPlanu.TabIndex = 14;
            this.btnZPlanu.Text = "Utwórz posiłki z planu";
            this.btnZPlanu.UseVisualStyleBackColor = true;
            this.btnZPlanu.Click += new System.EventHandler(this.btnZPlanu_Click);
            // 
            // lblPodsumowanie
            // 
            this.lblPodsumowanie.Location = new System.Drawing.Point(10, 700);
            this.lblPodsumowanie.Name = "lblPodsumowanie";
            this.lblPodsumowanie.Size = new System.Drawing.Size(380, 40);
            this.lblPodsumowanie.TabIndex = 15;
            // 
            // pnlDolny
            // 
            this.pnlDolny.Controls.Add(this.dgvJadlospis);
            this.pnlDolny.Controls.Add(this.dgvKategorie);
            this.pnlDolny.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDolny.Name = "pnlDolny";
            this.pnlDolny.Size = new System.Drawing.Size(700, 260);
            this.pnlDolny.TabIndex = 3;
            // 
            // dgvJadlospis
            // 
            this.dgvJadlospis.AllowUserToAddRows = false;
            this.dgvJadlospis.AllowUserToDeleteRows = false;
            this.dgvJadlospis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvJadlospis.Name = "dgvJadlospis";
            this.dgvJadlospis.ReadOnly = true;
            this.dgvJadlospis.RowHeadersVisible = false;
            this.dgvJadlospis.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvJadlospis.TabIndex = 0;
            // 
            // dgvKategorie
            // 
            this.dgvKategorie.AllowUserToAddRows = false;
            this.dgvKategorie.AllowUserToDeleteRows = false;
            this.dgvKategorie.DataMember = "Kategorie";
            this.dgvKategorie.DataSource = this.dsKategorie;
            this.dgvKategorie.Dock = System.Windows.Forms.DockStyle.Right;
            this.dgvKategorie.Name = "dgvKategorie";
            this.dgvKategorie.ReadOnly = true;
            this.dgvKategorie.RowHeadersVisible = false;
            this.dgvKategorie.Size = new System.Drawing.Size(420, 260);
            this.dgvKategorie.TabIndex = 1;
            // 
            // dsKategorie
            // 
            this.dsKategorie.DataSetName = "DSKategorie";
            // 
            // MagTree
            // 
            this.MagTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MagTree.HideSelection = false;
            this.MagTree.ImageList = this.imgDrzewo;
            this.MagTree.Location = new System.Drawing.Point(400, 24);
            this.MagTree.Name = "MagTree";
            this.MagTree.Size = new System.Drawing.Size(700, 676);
            this.MagTree.TabIndex = 2;
            this.MagTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.MagTree_AfterSelect);
            // 
            // imgDrzewo
            // 
            this.imgDrzewo.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imgDrzewo.ImageSize = new System.Drawing.Size(16, 16);
            this.imgDrzewo.Images.Add("zlozony", ((System.Drawing.Image)(resources.GetObject("imgDrzewo.zlozony"))));
            // 
            // ObiadekGlowna
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1200, 760);
            this.Controls.Add(this.MagTree);
            this.Controls.Add(this.pnlDolny);
            this.Controls.Add(this.pnlLewy);
            this.Controls.Add(this.mnuGlowne);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.MainMenuStrip = this.mnuGlowne;
            this.Name = "ObiadekGlowna";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Obiadek";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ObiadekGlowna_FormClosing);
            this.Load += new System.EventHandler(this.ObiadekGlowna_Load);
            this.mnuGlowne.ResumeLayout(false);
            this.mnuGlowne.PerformLayout();
            this.pnlLewy.ResumeLayout(false);
            this.pnlLewy.PerformLayout();
            this.grpPosilki.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip mnuGlowne;
        private System.Windows.Forms.Panel pnlLewy;
        private System.Windows.Forms.Label lblData;
        private System.Windows.Forms.DateTimePicker dtpData;
        private System.Windows.Forms.GroupBox grpPosilki;
        private System.Windows.Forms.RadioButton rbPosilek1;
        private System.Windows.Forms.RadioButton rbPosilek2;
        private System.Windows.Forms.RadioButton rbPosilek3;
        private System.Windows.Forms.RadioButton rbPosilek4;
        private System.Windows.Forms.RadioButton rbPosilek5;
        private System.Windows.Forms.Button btnUtworzPosilek;
        private System.Windows.Forms.CheckBox chkPlanowanie;
        private System.Windows.Forms.RadioButton rbZywnosc;
        private System.Windows.Forms.RadioButton rbNieZywnosc;
        private System.Windows.Forms.CheckBox chkAlfabetycznie;
        private System.Windows.Forms.Button btnSzukaj;
        private System.Windows.Forms.Label lblSzczegoly;
        private System.Windows.Forms.Label lblSlad;
        internal System.Windows.Forms.TreeView MagTree;
        private System.Windows.Forms.RadioButton rbInwentaryzacja;
        private System.Windows.Forms.Button btnWydaj;
        private System.Windows.Forms.Button btnCofnij;
        private System.Windows.Forms.Button btnOsoby;
        private System.Windows.Forms.Button btnZPlanu;
        private System.Windows.Forms.Label lblPodsumowanie;
        private System.Windows.Forms.Panel pnlDolny;
        private System.Windows.Forms.DataGridView dgvJadlospis;
        private System.Windows.Forms.DataGridView dgvKategorie;
        private Obiadek43.DSKategorie dsKategorie;
        private System.Windows.Forms.ImageList imgDrzewo;
        private System.Windows.Forms.ToolStripMenuItem mnuKartoteki;
        private System.Windows.Forms.ToolStripMenuItem mnuGrupyPosilkow;
        private System.Windows.Forms.ToolStripMenuItem mnuNormy;
        private System.Windows.Forms.ToolStripMenuItem mnuBazaProduktow;
        private System.Windows.Forms.ToolStripMenuItem mnuCPV;
        private System.Windows.Forms.ToolStripMenuItem mnuUmowyRamowe;
        private System.Windows.Forms.ToolStripMenuItem mnuDostawcy;
        private System.Windows.Forms.ToolStripMenuItem mnuRaporty;
        private System.Windows.Forms.ToolStripMenuItem mnuRaport1;
        private System.Windows.Forms.ToolStripMenuItem mnuRaport2;
        private System.Windows.Forms.ToolStripMenuItem mnuRaport3;
        private System.Windows.Forms.ToolStripMenuItem mnuRaport4;
        private System.Windows.Forms.ToolStripMenuItem mnuRaport5;
        private System.Windows.Forms.ToolStripMenuItem mnuRaport6;
        private System.Windows.Forms.ToolStripMenuItem mnuRaport7;
        private System.Windows.Forms.ToolStripMenuItem mnuRaport8;
        private System.Windows.Forms.ToolStripMenuItem mnuRaport9;
        private System.Windows.Forms.ToolStripMenuItem mnuRaport10;
        private System.Windows.Forms.ToolStripMenuItem mnuRaport11;
        private System.Windows.Forms.ToolStripMenuItem mnuRaport21;
        private System.Windows.Forms.ToolStripSeparator mnuRaportySep12;
        private System.Windows.Forms.ToolStripMenuItem mnuJadlospisOkresowy;
        private System.Windows.Forms.ToolStripMenuItem mnuObrotyWgArtykulow;
        private System.Windows.Forms.ToolStripMenuItem mnuDokumentyDostaw;
        private System.Windows.Forms.ToolStripMenuItem mnuObrotyDostawcowFaktur;
        private System.Windows.Forms.ToolStripMenuItem mnuJPK;
        private System.Windows.Forms.ToolStripMenuItem mnuJPKMagazyn;
        private System.Windows.Forms.ToolStripMenuItem mnuSerwis;
        private System.Windows.Forms.ToolStripMenuItem mnuParametryAdministratora;
        private System.Windows.Forms.ToolStripMenuItem mnuKopiaDoTekstu;
        private System.Windows.Forms.ToolStripMenuItem mnuWczytanieKopii;
        private System.Windows.Forms.ToolStripMenuItem mnuImport42;
        private System.Windows.Forms.ToolStripSeparator mnuSerwisSep3;
        private System.Windows.Forms.ToolStripMenuItem mnuZaokragleniaWydan;
        private System.Windows.Forms.ToolStripMenuItem mnuZaokragleniaDostaw;
        private System.Windows.Forms.ToolStripMenuItem mnuWydaniaDostawy;
    }
}
