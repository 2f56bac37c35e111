using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Obiadek43 {
    public partial class ZnajdzProduktFrm : Form {
        #region Tworzenie obiektu okna

        //Właściwości przekazane do okna w konstruktorze
        private ProduktyCntrl cntrl;
        private TreeView magTree;

        #region Konstruktor okna

        /// <summary>
        /// pPokazStanZerowy chooses the search: true searches the whole product database, false
        /// searches only stocked products in pMagTree.
        /// </summary>
        internal ZnajdzProduktFrm(TreeView pMagTree, ProduktyCntrl pCntrl, bool pPokazStanZerowy) {
            InitializeComponent();

            //Przekazanie obiektu kontrolki edycji produktów
            cntrl = pCntrl;
            magTree = pMagTree;

            pokazStanZerowy = pPokazStanZerowy;
        }

        #endregion
        #endregion

        #region Właściwości obiektu

        //Dostęp do ID wybranego produktu
        public int idProduktu = 0;

        #endregion

        #region Prywatne zmienne obiektu

        /// <summary>
        /// These four lists run in parallel: entry licznik of each describes the same match, so
        /// they are always cleared and filled together.
        /// </summary>
        private ArrayList znalezione = new ArrayList(); //Lista znalezionych produktów otrzymanych w wyniku przeszukiwania 
                                                        //pliku przepisów a w przypadku dostępnych produktów bazy magazynu
        private ArrayList znalezioneNazwa = new ArrayList(); //Lista nazw znalezionych produktów, wspólny klucz listy ”znalezione”
        private ArrayList znalezioneKlucz = new ArrayList(); //Lista kluczy węzłów drzewa magazynu (dot. dostępnych produktów)
        private ArrayList znalezioneParentKlucz = new ArrayList(); //Lista kluczy węzłów-kartotek ”rodziców” drzewa magazynu, k. proj. kuch. (j.w.)
        private int licznik; //Licznik aktualnie wyświetlonego na liście znalezionych produktów
        private bool pokazStanZerowy = false; //Flaga - przy jej wystąpienu wyszukiwany jest produkt w całej bazie danych 
                                              //lub jej do tworzenia planu posiłku, z pominięciem magazynu albo przy planowaniu diety z pominięciem magazynu)

        #endregion

        #region Zdarzenia obiektu

        //Zamknięcie bez wyboru produktu
        private void ZamknijBtn_Click(object sender, System.EventArgs e) {
            // -1 marks closing without a choice. 0 stays when no choice was made or the id did not
            // parse.
            idProduktu = -1;
            Close();
        }

        //Wybór produktu
        private void WybierzBtn_Click(object sender, System.EventArgs e) {
            if (znalezione.Count > 0) {
                try {
                    //Ustawienie zaznaczenia na odpowiednim węźle magazynu
                    magTree.SelectedNode = magTree.Nodes["ROOT"].Nodes[znalezioneParentKlucz[licznik].ToString()].Nodes[znalezioneKlucz[licznik].ToString()];
                } catch { }

                // znalezione holds strings from the database search and ints from the stock
                // search, so both go through ToString and TryParse.
                int.TryParse(znalezione[licznik].ToString(), out idProduktu);
                Close();
            } //Komunikat o braku produktu w podaną nazwą
            else MessageBox.Show("Wybierz produkt", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        //Przycisk wyszukania produktu o podanej nazwie
        private void btnSzukaj_Click(object sender, System.EventArgs e) {
            //Brak wyszykiwanego tekstu
            if (string.IsNullOrWhiteSpace(ZnajdzTxt.Text)) {
                MessageBox.Show("Wprowadź część szukanej nazwy produktu", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ZnajdzTxt.Focus();
                return;
            }

            //Wyzerowanie tablic pomocniczych
            znalezione.Clear();
            znalezioneKlucz.Clear();
            znalezioneNazwa.Clear();
            znalezioneParentKlucz.Clear();

            if (pokazStanZerowy || Module1.nextPosilek) {
                DataSet dsProd = new DataSet();
                Produkty.DajProduktyZCzesciaNazwa(Module1.podmiot, ZnajdzTxt.Text, rbnDowolny.Checked, dsProd);

                // Walking the rows backwards lists matches in reverse of the order the query
                // returned them.
                for (int i = dsProd.Tables["Produkty"].Rows.Count - 1; i >= 0; i--) {
                    var r = dsProd.Tables["Produkty"].Rows[i];
                    var stan = 0.0m;
                    try { stan = Module1.MagObj.DajStan("p" + r["IdProduktu"]); } catch { stan = 0; }

                    //Dodanie produktu do drzewa znalezionych
                    znalezione.Add(dsProd.Tables["Produkty"].Rows[i]["IdProduktu"].ToString()); //Dodanie produktu do drzewa
                    // Database matches have no tree node, so both keys stay empty.
                    znalezioneKlucz.Add(""); //Dodanie klucza produktu
                    znalezioneNazwa.Add(dsProd.Tables["Produkty"].Rows[i]["Nazwa"].ToString()); //Dodanie nazwy produktu
                    znalezioneParentKlucz.Add(""); //Dodanie klucza zespołu potraw
                }

                //Komunikat o braku znalezionych produktów
                if (dsProd.Tables["Produkty"].Rows.Count <= 0) {
                    MessageBox.Show("Brak produktów z podaną frazą w nazwie", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ZnajdzTxt.Focus();
                    return;
                }

                licznik = 0;
                ProduktTxt.Text = znalezioneNazwa[licznik].ToString();
            } else { //Wyszukiwanie potraw z zakładki ”Zespoły potraw” (na bazie wczytanego magazynu

                foreach (TreeNode zesp in magTree.Nodes["ROOT"].Nodes) {
                    foreach (TreeNode pot in magTree.Nodes["ROOT"].Nodes[zesp.Name].Nodes) {
                        var nazwaPotrawy = pot.Text.ToUpper();
                        // Both sides are upper-cased, so matching ignores case. A match at
                        // position 0 is accepted in either mode.
                        if ((rbnDowolny.Checked && nazwaPotrawy.IndexOf(ZnajdzTxt.Text.ToUpper()) >= 0) || nazwaPotrawy.IndexOf(ZnajdzTxt.Text.ToUpper()) == 0) {
                            int idProd = 0;
                            var sIDProd = pot.Name;

                            // The id is read from the node name between its first character and
                            // the first "k". A name that does not parse leaves idProd at 0 and is
                            // skipped.
                            sIDProd = sIDProd.Substr(1, sIDProd.IndexOf("k") - 1, false);
                            int.TryParse(sIDProd, out idProd);

                            //Sprawdzenie czy produkt jest na stanie magazynu
                            if (idProd > 0 && !znalezione.Contains(idProd)) {
                                var stan = 0.0m;
                                try { stan = Module1.MagObj.DajStan("p" + sIDProd); } catch { }
                                // A failed stock read counts as zero, so the product is left out.
                                if (stan > 0) {
                                    znalezione.Add(idProd); //Dodanie produktu do drzewa
                                    znalezioneKlucz.Add(pot.Name); //Dodanie klucza produktu
                                    znalezioneNazwa.Add(pot.Text); //Dodanie nazwy produktu
                                    // The parent key is needed later to reselect this node in the
                                    // tree.
                                    znalezioneParentKlucz.Add(pot.Parent.Name); //Dodanie klucza zespołu potraw
                                }
                            }
                        }
                    }
                }

                //Komunikat o braku znalezionych produktów
                if (znalezione.Count <= 0) {
                    MessageBox.Show("Brak produktów z podaną frazą w nazwie", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ZnajdzTxt.Focus();
                    return;
                }

                licznik = 0;
                ProduktTxt.Text = znalezioneNazwa[licznik].ToString();
            }

            // Switches to browse mode with the first match shown, so Previous starts disabled.
            UstawVisible(true);
            LewoBtn.Enabled = false;
        }

        private void LewoBtn_Click(object sender, System.EventArgs e) {
            if (licznik > 0) {
                licznik--;
                ProduktTxt.Text = znalezioneNazwa[licznik].ToString();
                PrawoBtn.Enabled = true;

                LewoBtn.Enabled = licznik > 0;
            }
        }

        private void PrawoBtn_Click(object sender, System.EventArgs e) {
            if (licznik < znalezione.Count - 1) {
                licznik++;
                ProduktTxt.Text = znalezioneNazwa[licznik].ToString();
                LewoBtn.Enabled = true;

                PrawoBtn.Enabled = licznik < znalezione.Count - 1;
            }
        }
        #endregion
        #region Metody obiektu

        private void UstawVisible(bool pJestSzukanyTekst) {
            LewoBtn.Visible = pJestSzukanyTekst;
            PrawoBtn.Visible = pJestSzukanyTekst;

            btnSzukaj.Visible = !pJestSzukanyTekst;
            WybierzBtn.Visible = pJestSzukanyTekst;

            // Next is enabled only when there is a second match to step to.
            PrawoBtn.Enabled = (pJestSzukanyTekst && znalezione.Count > 1);
            if (!pJestSzukanyTekst) ProduktTxt.Text = "";
        }

        #endregion
    }
}
