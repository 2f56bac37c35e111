/*
 * Opens the product, CPV, framework-agreement and product-search windows as modal dialogs, handing
 * each this controller, and fills TreeView controls from database tables. Nodes are found later by
 * key: "ROOT" is the top of the product tree, "k" plus a category id or CPV number marks a
 * category, and "p" plus a product id marks a product. The add, remove and turnover methods look
 * nodes up by these keys, so the matching fill method must run first. Both turnover methods
 * rewrite node text into fixed-width columns and colour nodes by percentage thresholds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Obiadek43 {
    class ProduktyCntrl {
        /// <summary>
        /// Starts at -1 and is overwritten only by SzukajProduktu, with whatever id the search
        /// dialog holds when it closes.
        /// </summary>
        public int idProduktu = -1;

        public void PokazProdukty( IWin32Window okno ) {
            using (BazaProduktowFrm frmProdukty = new BazaProduktowFrm( this ) ) {
                frmProdukty.ShowDialog( okno );
            }
        }

        public void PokazCPV(IWin32Window okno)
        {
            using (CPVFrm frmCPV = new CPVFrm(this))
            {
                frmCPV.ShowDialog(okno);
            }
        }

        /// <summary>
        /// Otwiera okno z zestawieniem umów ramowych
        /// </summary>
        public void PokazUmowyRamowe(IWin32Window okno)
        {
            using (UmowyRamoweFrm frmUmowyRamowe = new UmowyRamoweFrm(this))
            {
                frmUmowyRamowe.ShowDialog(okno);
            }
        }

        public void SzukajProduktu(TreeView MagTree, bool pPokazStanZerowy, IWin32Window okno)
        {
            using (ZnajdzProduktFrm frmSzukaj = new ZnajdzProduktFrm(MagTree, this, pPokazStanZerowy))
            {
                frmSzukaj.ShowDialog(okno);
                // Read inside the using block, before the form is disposed, whatever way the
                // dialog was closed.
                this.idProduktu = frmSzukaj.idProduktu;
            }
        }

        /// <summary>
        /// Uzupełnia drzewo produktów kategoriami i produktami z bazy danych
        /// </summary>
        public bool PokazDrzewoProdukty(TreeView MagTree)
        {
            try
            {
                string keyk = "";

                // wyczyść drzewo
                MagTree.Nodes.Clear();

                //Utwórz główny element drzewa
                TreeNode rootNode = MagTree.Nodes.Add("ROOT", "", null);
                rootNode.NodeFont = new System.Drawing.Font(MagTree.Font, System.Drawing.FontStyle.Bold);
                rootNode.Text = "Baza produktów     ";

                //Odczytaj kategorie
                DataSet ds = new DataSet();
                // Categories are added in Nr order. MagTree.Sort at the end re-sorts by text, but
                // because the number is formatted "00" the order holds below 100: Nr 3 becomes
                // "(03) …", which sorts before "(10) …".
                Kategorie.DajWszystko( Module1.podmiot, ds, "Kategorie" );
                DataView dv = new DataView(ds.Tables[0]);
                dv.Sort = "Nr";

                // One bold font object is shared by every category node.
                System.Drawing.Font pogrubiona = new System.Drawing.Font(MagTree.Font, System.Drawing.FontStyle.Bold);
                for (int i = 0; i < dv.Count; i++)
                {
                    DataRow dr = dv[i].Row;
                    Kategorie KategoriaTmp = Kategorie.DataRow2Kategorie(dr);

                    // This "k" plus id key is the one the product loop below and
                    // DodajProduktDoDrzewa use to find the parent category.
                    keyk = "k" + KategoriaTmp.idKategorii.Value.ToString();
                    TreeNode hodRoot = MagTree.Nodes["ROOT"].Nodes.Add(keyk, "(" + KategoriaTmp.nr.Value.ToString("00") + ") " + KategoriaTmp.nazwa.ToUpper());
                    hodRoot.NodeFont = pogrubiona;
                }

                //Odczytaj produkty
                ds.Clear();
                Produkty.DajProduktyWgKategorii( Module1.podmiot, ds);

                foreach (DataRow dr in ds.Tables["Produkty"].Rows)
                {
                    keyk = "k" + dr["IdKategorii"].ToString();
                    // The product key joins the product and category keys: product 12 in category
                    // 3 gets "p12k3". If a product's category has no node, the indexer returns
                    // null and Add throws, which the catch below turns into a message and a false
                    // result.
                    TreeNode magNode = MagTree.Nodes["ROOT"].Nodes[keyk].Nodes.Add("p" + dr["IdProduktu"].ToString() + keyk, dr["Nazwa"].ToString());
                    // Zlozony must render as "True" or "False". Any other text, including an empty
                    // value, makes bool.Parse throw into the catch.
                    if (bool.Parse(dr["Zlozony"].ToString()))
                    {
                        // Composite products use the "zlozony" image from the tree's ImageList.
                        // Other products keep the default image.
                        magNode.ImageKey = "zlozony";
                        magNode.SelectedImageKey = "zlozony";
                    }
                }

                MagTree.SelectedNode = MagTree.Nodes["ROOT"];
                MagTree.Nodes["ROOT"].Expand();
                MagTree.Sort();
                MagTree.Focus();
            }
            catch (Exception exc)
            {
                // Any failure leaves the tree partly filled and returns false.
                MessageBox.Show("Nieprzewidziany błąd! " + exc.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Do podanego drzewa dodaje produkt do podanej kategorii. Jeżeli istnieje to zostaje usunięty
        /// </summary>
        public void DodajProduktDoDrzewa(TreeView BazaTree, string pProdukt, string pKategoria, string pNazwa, bool zl)
        {
            // Removing first keeps one node per product. pProdukt must be the same key the fill
            // used, such as "p12k3".
            this.UsunProduktZDrzewa(BazaTree, pProdukt, pKategoria);
            // A category key with no node is not caught here, so Add on the null result throws to
            // the caller.
            TreeNode tn = BazaTree.Nodes["ROOT"].Nodes[pKategoria].Nodes.Add(pProdukt, pNazwa);
            if (zl)
            {
                tn.ImageKey = "zlozony";
                tn.SelectedImageKey = "zlozony";
            }
            else
            {
                tn.ImageIndex = 0;
            }
        }

        /// <summary>
        /// W podanym drzewie usuwa produkt z podanej kategorii
        /// </summary>
        public void UsunProduktZDrzewa(TreeView BazaTree, string pProdukt, string pKategoria)
        {
            try
            {
                // The search covers the whole subtree of the category, and only the first match is
                // removed. A missing ROOT or category is swallowed, so the call then does nothing.
                TreeNode[] tn = BazaTree.Nodes["ROOT"].Nodes[pKategoria].Nodes.Find(pProdukt, true);
                if (tn.Length > 0) tn[0].Remove();
            }
            catch { }
        }

        /// <summary>
        /// Pobiera wszystkie kategorie z bazy danych i uzupełnia nimi podane drzewo
        /// </summary>
        public void PobierzDaneCPV(ProgressBar prgLaduj, TreeView treeCPV)
        {
            string keyk = "";

            // The progress bar is shown only while loading. It counts categories first, then
            // products, and is hidden after the product loop.
            prgLaduj.Visible = true;
            int cnt;

            //Odczytaj kategorie
            DataSet ds = new DataSet();
            ds = KategorieCPV.DajWszystko(Module1.podmiot, ds);
            cnt = ds.Tables[0].Rows.Count;
            prgLaduj.Maximum = cnt;
            prgLaduj.Value = 0;
            treeCPV.Nodes.Clear();

            System.Drawing.Font pogrubiona = new System.Drawing.Font(treeCPV.Font, System.Drawing.FontStyle.Bold);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
               KategorieCPV KategoriaTmp = KategorieCPV.DataRow2KategorieCPV(dr);
                // The CPV tree has no ROOT node. Categories sit at the top level under "k" plus
                // the CPV number.
                keyk = "k" + KategoriaTmp.nrCPV;
                TreeNode hodRoot = treeCPV.Nodes.Add(keyk, "(" + KategoriaTmp.nrCPV + ") " + KategoriaTmp.nazwa.ToUpper());
                hodRoot.NodeFont = pogrubiona;
                prgLaduj.Value = prgLaduj.Value + 1;
            }

            treeCPV.Sorted = true;

            //Odczytaj produkty
            ds = new DataSet();
            Produkty.DajProduktyZCPV(Module1.podmiot, ds);
            // The bar is reset only when products exist. Otherwise the loop below does not run.
            if (ds.Tables["Produkty"].Rows.Count > 0)
            {
                cnt = ds.Tables["Produkty"].Rows.Count;
                prgLaduj.Maximum = cnt;
                prgLaduj.Value = 0;
            }

            foreach (DataRow dr in ds.Tables["Produkty"].Rows)
            {
                Produkty ProduktTmp = Produkty.DataRow2Produkty(dr);
                keyk = "p" + ProduktTmp.idProduktu.Value.ToString();
                // Products without a CPV number are skipped but still advance the bar.
                if (ProduktTmp.nrCPV != null)
                {
                    // If the product's CPV number has no category node, the indexer returns null
                    // and Add throws. Nothing here catches it.
                    TreeNode magNode = treeCPV.Nodes["k" + ProduktTmp.nrCPV].Nodes.Add(keyk, ProduktTmp.nazwa);
                }
                prgLaduj.Value = prgLaduj.Value + 1;
            }
            prgLaduj.Visible = false;

            // Selects the first top-level node when the tree is not empty.
            if (treeCPV.GetNodeCount(true) > 0)
            {
                TreeNode node = treeCPV.Nodes[0];
                treeCPV.SelectedNode = node;
            }
        }

        /// <summary>
        /// Aktualizuje wyświetlane obroty dla kategorii w drzewie ramowych umów
        /// </summary>
        /// <param name="tree">Drzewo, w którym chcemy zaktualizować obroty</param>
        public void ZaktualizujObroty(TreeView tree, DateTime pDatOD, DateTime pDatDO)
        {
            string temp = "";
            string wartoscDostaw;
            decimal totalWartKat, totalWartDos;
            int idx;
            string keyk = "";
            TreeNode node = new TreeNode();

            if (tree.GetNodeCount(true) == 0) return;

            // Only top-level nodes are visited. The text after the leading "k" is the key passed
            // to UmowyRamowe.DajObiekt and Umowy_CPVWZZ. A node with an empty name makes Substring
            // throw.
            for (idx = 0; idx < tree.GetNodeCount(false); idx++)
            {
                keyk = tree.Nodes[idx].Name;
                if (keyk.Substring(0, 1) == "k")
                {
                    keyk = keyk.Substring(1);
                    node = tree.Nodes[idx];
                    UmowyRamowe umowa = UmowyRamowe.DajObiekt(Module1.podmiot, keyk);
                    // If no agreement is found, its value counts as 0, so the node shows 0,00% and
                    // stays black.
                    if (umowa == null) totalWartKat = 0; else totalWartKat = umowa.wartBrutto.Value;
                    DataSet ds = new DataSet();
                    Umowy_CPVWZZ.DajWszystkoDlaUmowy( Module1.podmiot, keyk, ds);

                    //Policz dostawy w poszczególnych kategoriach
                    totalWartDos = 0;
                    // Delivery value is summed over every product linked to each CPVWZZ row of the
                    // agreement, within pDatOD to pDatDO.
                    foreach (DataRow drk in ds.Tables[0].Rows)
                    {
                        Umowy_CPVWZZ CPVWZZTmp = Umowy_CPVWZZ.DataRow2Umowy_CPVWZZ(drk);

                        DataSet dsp = new DataSet();
                        Produkty.DajProduktyIdCPVWZZ( Module1.podmiot, CPVWZZTmp.idCPVWZZ, dsp);
                        foreach (DataRow drp in dsp.Tables[0].Rows)
                        {
                            Produkty ProduktTmp = Produkty.DataRow2Produkty(drp);
                            totalWartDos += Dostawy.WartoscCPVWZZ( Module1.podmiot, ProduktTmp.idProduktu.Value, pDatOD, pDatDO);
                        }
                    }
                    // Padding to 96 and keeping 94 characters drops any columns written by an
                    // earlier call, so the call can repeat. The value then starts at column 96,
                    // padded to 15, followed by the percentage.
                    node.Text = node.Text.PadRight(96, ' ');
                    temp = node.Text.Substring(0, 94);
                    wartoscDostaw = totalWartDos.ToString("n2");
                    if (totalWartKat == 0) temp = temp.PadRight(96, ' ') + wartoscDostaw.PadRight(15, ' ') + "(0,00%)";
                    else temp = temp.PadRight(96, ' ') + wartoscDostaw.PadRight(15, ' ') + "(" + (totalWartDos * 100 / totalWartKat).ToString("n2") + "%)";
                    node.Text = temp;

                    // Example: deliveries of 9,000 against an agreement of 10,000 give 90%, which
                    // is orange with image 0. At 10,000 or more the ratio reaches 100 or higher,
                    // so the node turns red with image 2.
                    if (totalWartKat == 0)
                    {
                        node.ImageIndex = 0;
                        node.ForeColor = System.Drawing.Color.Black;
                        node.SelectedImageIndex = 0;
                    }
                    else if (totalWartDos * 100 / totalWartKat >= 100)
                    {
                        node.ImageIndex = 2;
                        node.ForeColor = System.Drawing.Color.Red;
                        node.SelectedImageIndex =2;
                    }
                    else if (totalWartDos * 100 / totalWartKat > 85)
                    {
                        node.ImageIndex = 0;
                        node.ForeColor = System.Drawing.Color.Orange;
                        node.SelectedImageIndex = 0;
                    }
                    else
                    {
                        node.ImageIndex = 0;
                        node.ForeColor = System.Drawing.Color.Black;
                        node.SelectedImageIndex = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Aktualizuje wyświetlane obroty dla kategorii w drzewie CPV
        /// </summary>
        /// <param name="treeCPV">Drzewo, w którym chcemy zaktualizować obroty</param>
        public void ZaktualizujObrotyCPV(TreeView treeCPV, bool netto, DateTime pDatOD, DateTime pDatDO)
        {
            string temp, txt;
            string nrCPV;
            decimal wartosc;
            TreeNode node = new TreeNode();

            if (treeCPV.GetNodeCount(true) == 0) return;
            node = treeCPV.Nodes[0];

            // The top level is walked through NextNode, and each text is cut or padded to exactly
            // 80 characters. This guarantees the Substring(0, 62) below never runs past the end.
            while (node != null)
            {
                if (node.Text.Length <= 80) node.Text = node.Text.PadRight(80);
                else node.Text = node.Text.Substring(0, 80);
                node = node.NextNode;
            }

            DataTable dt = KategorieCPV.WartosciWgKategorii( Module1.podmiot, pDatOD, pDatDO);
            // A missing amount is replaced for the rest of the session by 50,000 in
            // Module1.KwotaCPV. ProcentCPV is left unchanged.
            if (Module1.KwotaCPV <= 0)
            {
                MessageBox.Show("Kwota CPV i procent ostrzeżenia nie zostały zdefiniowane." + Environment.NewLine + " Przyjęto kwotę 50.000,00 zł i 0%",
                    "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Module1.KwotaCPV = 50000;
            }

            foreach (DataRow dr in dt.Rows)
            {
                nrCPV = dr["NrCPV"].ToString();
                // The lookup is not recursive. If a returned CPV number has no category node, tr
                // is empty and tr[0] throws.
                TreeNode[] tr = treeCPV.Nodes.Find("k" + nrCPV, false);
                // Everything past column 62 is replaced, so the category name is cut to 62
                // characters, followed by the value and the percentage.
                temp = tr[0].Text.Substring(0, 62);
                if (!netto)
                {
                    // decimal.Parse reads the column's text in the current culture. The netto flag
                    // chooses between gross "Wartosc" and net "WartoscNetto".
                    wartosc = decimal.Parse(dr["Wartosc"].ToString());
                }
                else
                {
                    wartosc = decimal.Parse(dr["WartoscNetto"].ToString());
                }
                txt = wartosc.ToString("n2") +  " PLN";
                temp = temp + txt.PadRight(15) + "(" + ((wartosc * 100) / Module1.KwotaCPV).ToString("n2") + "%)";
                tr[0].Text = temp;
                // Example: 45,000 against a KwotaCPV of 50,000 gives 90.00%. With ProcentCPV set
                // to 85, the node turns red with image 2. Categories with no row in the table keep
                // only their 80-character text.
                if (((wartosc * 100) / Module1.KwotaCPV) > Module1.ProcentCPV)
                {
                    tr[0].ImageIndex = 2;
                    tr[0].ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    tr[0].ImageIndex = 0;
                    tr[0].ForeColor = System.Drawing.Color.Black;
                }
            }
        }
    }
}
