/*
 * Imports the checked rows of the DefProdInstZywZyw table as products assigned to the category
 * chosen in the combo box. Load fills that table and the category list and unchecks every row. The
 * Import button first checks whether any row is checked, then handles each checked row: it inserts
 * a new product with its category assignment, updates an existing product's nutrition values, or
 * lets the user pick among similar products in ImportWybierzProduktFrm. The field aktKategoria is
 * shared by all these steps and changes whenever the combo selection changes.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Obiadek43
{
    public partial class ImportFrm : Form
    {
        private ProduktyCntrl cntrl;
        /// <summary>
        /// Target category id. It starts as the constructor argument, is replaced by each combo
        /// selection, and is used both to check existing assignments and to create new ones.
        /// </summary>
        private int aktKategoria;
        /// <summary>
        /// Set to true by the first click that finds a checked row. Nothing in this form sets it
        /// back to false.
        /// </summary>
        public bool aktualizowano = false;

        #region ImportFrm

        /// <summary>
        /// import produktów IZZ i BAZA
        /// </summary>
        /// <param name="pCntrl"></param>
        internal ImportFrm(ProduktyCntrl pCntrl, int pKategoria)
        {
            InitializeComponent();
            cntrl = pCntrl;
            aktKategoria = pKategoria;
        }

        private void ImportFrm_Load(object sender, EventArgs e)
        {
            // Clearing first makes the table hold only the rows returned by DajWszystko.
            ds.DefProdInstZywZyw.Clear();
            DefProdInstZywZyw.DajWszystko(ds);
            // Every row starts unchecked, whatever Wybrano value the loaded data had.
            foreach (DSProdukty.DefProdInstZywZywRow r in ds.DefProdInstZywZyw.Rows)
            {
                r.Wybrano = false;
            }
            ds.Kategorie.Clear();
            Kategorie.DajWszystko(Module1.podmiot, ds, "Kategorie");
            // If no category has this id, SelectedIndex stays negative and the next line selects
            // the first category.
            cbxKategorie.SelectedValue = aktKategoria;
            if(cbxKategorie.SelectedIndex < 0) cbxKategorie.SelectedIndex = 0;
        }

        private void ZamknijBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Import: Produkty w BAZA
        /// </summary>
        private void ImportujBtn_Click(object sender, EventArgs e)
        {
            // This pass only detects whether any row is checked. The import itself is a second
            // pass in ImportujBazaIZZ.
            foreach (DSProdukty.DefProdInstZywZywRow r in ds.DefProdInstZywZyw.Rows)
            {
                if (r.Wybrano) aktualizowano = true;
            }
            if (aktualizowano)
                ImportujBazaIZZ();
            
            // Because aktualizowano is never reset, this warning appears only while no earlier
            // click has found a checked row.
            if(!aktualizowano)
                MessageBox.Show("Nie zaznaczono żadnego produktu!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        private void ImportujBazaIZZ()
        {
            foreach (DSProdukty.DefProdInstZywZywRow r in ds.DefProdInstZywZyw.Rows)
            {
                if (r.Wybrano)
                {
                    ImportujBazaIZZJedenProdukt(r);
                    // The row is unchecked after it is handled, whether it was inserted, updated,
                    // rejected or failed, so a later click does not process it again.
                    r.Wybrano = false;
                }
            }
        }

        /// <summary>
        /// Import: Produkty w BAZA
        /// </summary>
        /// <param name="w"></param>
        private void ImportujBazaIZZJedenProdukt(DSProdukty.DefProdInstZywZywRow w)
        {
            DataTable dtP = new DataTable();
            // Candidate products from the name lookup. An empty result means a new product is
            // inserted.
            dtP = Produkty.DajProduktyZCzesciaNazwaWybrano(Module1.podmiot, w.Nazwa, dtP);
            if (dtP.Rows.Count == 0)
            {
                //nie ma o podanej nazwie - dopisuję produkt
                DopiszProduktIZZ(w);
            }
            else
            {
                //są w bazie produkty o takiej nazwie
                Produkty prdkt = Produkty.DajNazwa(Module1.podmiot, w.Nazwa);
                // An exact name match is updated only if it is already assigned to the current
                // category. Otherwise the user sees a message and nothing is written.
                if (prdkt != null)
                {
                    //jest identyczna nazwa produktu - decyduję
                    if (PrzydzialKategorii.CzyIstnieje(Module1.podmiot, prdkt.idProduktu, aktKategoria))
                    {
                        //uzupełniam produkt danymi z BAZA
                        ZmienDefProduktu(w, prdkt);
                    }
                    else
                        MessageBox.Show("Produkt o nazwie " + prdkt.nazwa + " jest już dopisany do innej kategorii " + Environment.NewLine +
                                        "Import do kategorii '" + cbxKategorie.Text + "' niemożliwy.", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    //są produkty o nazwie podobnej - wybieram tylko przydzielone do tej samej kategorii
                    for (int i = dtP.Rows.Count - 1; i >= 0; i--)
                    {
                        // The loop runs from the last row down, so removing row i leaves the
                        // indexes of the rows still to check unchanged.
                        if (!PrzydzialKategorii.CzyIstnieje(Module1.podmiot, int.Parse(dtP.Rows[i]["IdProduktu"].ToString()), aktKategoria))
                        {
                            dtP.Rows.Remove(dtP.Rows[i]);
                        } 
                    }
                    // Only candidates already assigned to this category are offered for choice. If
                    // none remain, the row is inserted as a new product.
                    if (dtP.Rows.Count > 0)
                        IZZBrakNazwyIdentycznej(w, dtP);
                    else
                        DopiszProduktIZZ(w);
                }
            }
        }

        /// <summary>
        /// Produkt IZZ nie istnieje w BAZIE. 
        /// PYTAM CZY CHCE:
        /// Wybrac spośród łanuchów (2 i wiecej)
        /// Dopisać jako nowy (jezeli łańcuchy to odpowiedz nie)
        /// </summary>
        /// <param name="w"></param>
        /// <param name="dtP"></param>
        private void IZZBrakNazwyIdentycznej(DSProdukty.DefProdInstZywZywRow w, DataTable dtP)
        {
            using (ImportWybierzProduktFrm frm = new ImportWybierzProduktFrm(w, cbxKategorie.Text, dtP))
            {
                frm.ShowDialog();
                // A value of 0 inserts a new product and a positive value updates that product. A
                // negative value leaves the row without any action.
                if (frm.wybranyIdProduktu == 0)
                    DopiszProduktIZZ(w);
                else if (frm.wybranyIdProduktu > 0)
                {
                    Produkty p = Produkty.DajObiekt(Module1.podmiot, frm.wybranyIdProduktu);
                    ZmienDefProduktu(w, p);
                }
            }
        }

        private void cbxKategorie_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // If SelectedValue is not a boxed int, for example null while the list is being
                // bound, the exception is ignored and aktKategoria keeps its previous value.
                aktKategoria = (int)cbxKategorie.SelectedValue;
            }
            catch
            {
            }
        }
        #endregion

        #region metody

        /// <summary>
        /// Dopisuję produkt z bazy IZZ do produktu w BAZA
        /// </summary>
        /// <param name="w"></param>
        private void DopiszProduktIZZ(DSProdukty.DefProdInstZywZywRow w)
        {
            // The same value 1 becomes the product's przelicz and the procent of its category
            // assignment.
            int przelicz = 1;
            int vat = 0;
            try
            {
                // If the parameter cannot be read or parsed, the VAT falls back to 23 and its name
                // to "23%".
                vat = int.Parse(Parametry.DajParametr(Module1.podmiot, "VATCPV"));
            }
            catch
            {
                vat = 23;
            }
            string vatNazwa = "";
            try
            {
                vatNazwa = Parametry.DajParametr(Module1.podmiot, "VATNazwa");
            }
            catch
            {
                vatNazwa = "23%";
            }

            try
            {
                // The product and its category assignment are inserted in one transaction. przk
                // takes prdkt.idProduktu as read after prdkt.Dopisz().
                Module1.db.OtworzPolaczenie();
                Module1.db.OtworzTransakcje();
                Produkty prdkt = new Produkty
                {
                    podmiot = Module1.podmiot,
                    nazwa = w.Nazwa,
                    kalorie = w.Kalorie,
                    bialkaR = w.Bialka,
                    bialkaRosl = 0,
                    bialkaZw = 0,
                    tluszcze = w.Tluszcze,
                    weglowodany = w.Weglowodany,
                    ca = w.Ca,
                    p = w.P,
                    fe = w.Fe,
                    mg = w.Mg,
                    witA = w.WitA,
                    witB1 = w.WitB1,
                    witB2 = w.WitB2,
                    witC = w.WitC,
                    odpad = w.Odpad,
                    blonnik = w.Blonnik,
                    cenaUmowna = 0,
                    dataCzas = DateTime.Now,
                    idCPVWZZ = "",
                    jedn = "kg",
                    nrCPV = null,
                    oper = "Obiadek",
                    przelicz = przelicz,
                    sol = w.Sol,
                    symbol = "",
                    tluszczeNasycone = w.TluszczeNasycone,
                    vATNazwa = vatNazwa,
                    vATProcent = vat,
                    weglowodanyCukry = w.WeglowodanyCukry,
                    zlozony = false
                };
                prdkt.Dopisz();
                PrzydzialKategorii przk = new PrzydzialKategorii
                {
                    dataCzas = DateTime.Now,
                    oper = "",
                    podmiot = Module1.podmiot,
                    idProduktu = prdkt.idProduktu,
                    idKategorii = aktKategoria,
                    procent = przelicz
                };
                przk.Dopisz();
                
                Module1.db.ZamknijTransakcje(true);
                Module1.db.ZamknijPolaczenie();
            }
            catch (Exception e)
            {
                // Any exception rolls back both inserts and closes the connection. The caller
                // still unchecks the row afterwards.
                Module1.db.ZamknijTransakcje(false);
                Module1.db.ZamknijPolaczenie();
                MessageBox.Show("Dopisanie nie powiodło się." + Environment.NewLine + e.Message);
            }
        }

        /// <summary>
        /// aktualizuję produkt w BAZA danymi z IZZ
        /// </summary>
        /// <param name="w"></param>
        /// <param name="produkt"></param>
        private void ZmienDefProduktu(DSProdukty.DefProdInstZywZywRow w, Produkty produkt)
        {
            // Only the nutrition values and odpad are copied from the row. The name, unit, price,
            // VAT and category assignments keep their stored values, and Modyfikuj saves the
            // object without the explicit transaction used for inserts.
            Produkty p = produkt;
            p.kalorie = w.Kalorie;
            p.bialkaR = w.Bialka;
            p.tluszcze = w.Tluszcze;
            p.weglowodany = w.Weglowodany;
            p.ca = w.Ca;
            p.p = w.P;
            p.fe = w.Fe;
            p.mg = w.Mg;
            p.witA = w.WitA;
            p.witB1 = w.WitB1;
            p.witB2 = w.WitB2;
            p.witC = w.WitC;
            p.sol = w.Sol;
            p.blonnik = w.Blonnik;
            p.tluszczeNasycone = w.TluszczeNasycone;
            p.weglowodanyCukry = w.WeglowodanyCukry;
            p.odpad = w.Odpad;
            p.Modyfikuj();
        }
        #endregion
    }
}
