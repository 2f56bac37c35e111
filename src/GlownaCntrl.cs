/*
 * Coordinates the main window's work on shared state held in Module1. It creates meal records for
 * the current date and type, and turns planned meals and planned issues into real ones by drawing
 * stock from deliveries. It also rebuilds the stock tree and computes nutrient targets. Most
 * methods read and write static fields of Module1 (podmiot, BIEZACA_DATA, TypPosilku, posilki,
 * MagObj, Normy, db) instead of taking parameters, so callers must set those first. The second
 * half copies the database to and from folders of per-table text files, one SQL value list per
 * line, and also imports files in the older layout. Exportuj and Importuj share one text encoding
 * of line breaks, doubled commas and quotes, so changing one side means changing the other.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Narzedzia;
using Obiadek43.Administracja;

namespace Obiadek43
{

    /// <summary>
    /// Has no fields: every method works through Module1's static state, so calls from different
    /// instances see and change the same data.
    /// </summary>
    class GlownaCntrl
    {
        /// <summary>
        /// Makes sure a record exists for the current podmiot, BIEZACA_DATA and TypPosilku, filled
        /// with the current meal group's default counts, and then marks that type as created in
        /// Module1.posilki. Module1.nextPosilek picks the table: Posilki when false, PosilkiNext
        /// when true. Returns an empty string on success and the exception message on any failure,
        /// so callers test the length instead of catching.
        /// </summary>
        public string UtworzPosilek()
        {
            try
            {
                // The flag is read on every call, so the same date and type can have a record in
                // each table depending on when the method ran.
                if (!Module1.nextPosilek)
                {
                    // An existing record is left untouched, so calling again for the same date and
                    // type keeps earlier edits; the created flag further down is still set.
                    if (!Posilki.CzyIstnieje(Module1.podmiot, Module1.BIEZACA_DATA, Module1.TypPosilku))
                    {
                        Posilki p = new Posilki();
                        p.dataPosilku = Module1.BIEZACA_DATA;
                        p.typ = Module1.TypPosilku;
                        // Reading .Value on a null default count throws, and the catch turns that
                        // into the returned message before any record is written.
                        p.iloscDzieci = Module1.aktGrupaPosilkow.domyslnaIloscDzieci.Value;
                        p.iloscPersonelu = Module1.aktGrupaPosilkow.domyslnaIloscPersonelu.Value;
                        p.iloscPozost = Module1.aktGrupaPosilkow.domyslnaIloscPozost.Value;
                        p.rozkladOsob = Module1.aktGrupaPosilkow.domyslnyRozklad;
                        // New records start with zero in iloscStraconych and an empty menu; the
                        // PosilkiNext branch sets no iloscStraconych at all.
                        p.iloscStraconych = 0;
                        p.menu = "";
                        p.podmiot = Module1.podmiot;
                        p.Dopisz();
                    }
                }
                else
                {
                    // Same existence check and defaults as above, but against the planning table.
                    if (!PosilkiNext.CzyIstnieje(Module1.podmiot, Module1.BIEZACA_DATA, Module1.TypPosilku))
                    {
                        PosilkiNext p = new PosilkiNext();
                        p.dataPosilku = Module1.BIEZACA_DATA;
                        p.typ = Module1.TypPosilku;
                        p.iloscDzieci = Module1.aktGrupaPosilkow.domyslnaIloscDzieci.Value;
                        p.iloscPersonelu = Module1.aktGrupaPosilkow.domyslnaIloscPersonelu.Value;
                        p.iloscPozost = Module1.aktGrupaPosilkow.domyslnaIloscPozost.Value;
                        p.rozkladOsob = Module1.aktGrupaPosilkow.domyslnyRozklad;
                        p.menu = "";
                        p.podmiot = Module1.podmiot;
                        p.Dopisz();
                    }
                }

                // Finds the first of the five slots in Module1.posilki whose Typ equals TypPosilku
                // and flags it as created. Slots beyond the fifth are not checked, and if no slot
                // matches, no flag changes. ObliczNormy only counts flagged slots, so a missed
                // flag leaves this meal out of the targets.
                if (Module1.posilki[1].Typ == Module1.TypPosilku) Module1.posilki[1].Utworzony = true;
                else
                    if (Module1.posilki[2].Typ == Module1.TypPosilku) Module1.posilki[2].Utworzony = true;
                    else
                        if (Module1.posilki[3].Typ == Module1.TypPosilku) Module1.posilki[3].Utworzony = true;
                        else
                            if (Module1.posilki[4].Typ == Module1.TypPosilku) Module1.posilki[4].Utworzony = true;
                            else
                                if (Module1.posilki[5].Typ == Module1.TypPosilku) Module1.posilki[5].Utworzony = true;

                return "";
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }

        /// <summary>
        /// Turns the planned meals for BIEZACA_DATA into real ones. For each PosilkiNext row it
        /// creates or finds the meal and copies the planned counts, menu and distribution onto it.
        /// It then converts each planned issue into Wydanie rows drawn from deliveries. A planned
        /// quantity above the stock on hand is cut to that stock, and the shortfall goes to
        /// Module1.ZapiszRozniceOdPlanu.
        /// </summary>
        public void UtworzPosilkiZPropozycji()
        {
            DataSet ds = new DataSet();
            // NaDzien fills table PosilkiNext of this DataSet; the same DataSet later also
            // receives WydanieNext and SWyd, so the table names keep the loads apart.
            PosilkiNext.NaDzien(Module1.podmiot, Module1.BIEZACA_DATA, ds);
            foreach (DataRow dr in ds.Tables["PosilkiNext"].Rows)
            {
                PosilkiNext pn = PosilkiNext.DataRow2PosilkiNext(dr);
                // TypPosilku is global, and UtworzPosilek, DajIndeksAktualnegoPosilku and the
                // lookups below all read it. It is therefore set for each row, and it keeps the
                // last planned type after the method returns.
                Module1.TypPosilku = pn.typ.Value;
                string blad = UtworzPosilek();
                // A failed creation shows the message and ends the whole run. Meals handled in
                // earlier passes keep their changes, and the plans are not deleted.
                if (blad.Length > 0)
                {
                    MessageBox.Show(blad, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Relies on UtworzPosilek having written a Posilki record, which it does while
                // Module1.nextPosilek is false.
                Posilki p = Posilki.DajObiekt(Module1.podmiot, Module1.BIEZACA_DATA, Module1.TypPosilku);
                // Planned values overwrite the defaults UtworzPosilek used, or whatever an
                // existing meal already held.
                p.iloscDzieci = pn.iloscDzieci.Value;
                p.iloscPersonelu = pn.iloscPersonelu.Value;
                p.iloscPozost = pn.iloscPozost.Value;
                p.menu = pn.menu;
                p.rozkladOsob = pn.rozkladOsob;
                p.Modyfikuj();
                // The shared DataSet may still hold this table from the previous meal. It is
                // emptied first, so the loop below walks only the rows loaded for this meal type.
                if (ds.Tables["WydanieNext"] != null) ds.Tables["WydanieNext"].Clear();
                WydanieNext.DajWydaniaDoPosilku(Module1.podmiot, Module1.BIEZACA_DATA, p.typ.Value, ds);
                foreach (DataRow drw in ds.Tables["WydanieNext"].Rows)
                {
                    WydanieNext wp = WydanieNext.DataRow2WydanieNext(drw);
                    // stanmag is the sum of Stan over the delivery rows for this product and the
                    // planned item's meal date, as computed by DajStanAktualny.
                    decimal stanmag = DajStanAktualny(wp.idProduktu.Value, wp.dataPosilku.Value);
                    // Issues no more than is in stock: a plan of 12 with 8 on hand issues 8, and
                    // the comparison after the transaction reports the missing 4.
                    decimal iloscWydana = Math.Min(wp.ilosc.Value, stanmag);
                    Produkty prod = Produkty.DajObiekt(Module1.podmiot, wp.idProduktu.Value);
                    // Each planned item gets its own connection and transaction, so an error rolls
                    // back only that item's issues. The rethrow then ends the whole method, with
                    // earlier items already committed and the plans not deleted.
                    Module1.db.OtworzPolaczenie();
                    Module1.db.OtworzTransakcje();
                    try
                    {
                        if (ds.Tables["SWyd"] != null) ds.Tables["SWyd"].Clear();
                        // Loads the deliveries for this product and BIEZACA_DATA into table SWyd.
                        // The loop consumes them in the row order returned.
                        Wydanie.DajDostawyDoWydaniaProduktu(Module1.podmiot, wp.idProduktu.Value, Module1.BIEZACA_DATA, ds);
                        decimal ile = 0;
                        int indx = 0;
                        // Splits the quantity across delivery rows in order. With 5 to issue and
                        // rows holding 3 and 4, the first row gives 3 (2 left), the second gives
                        // 2, and the loop ends. indx only moves forward, so each delivery row is
                        // used at most once per planned item.
                        while (iloscWydana > 0)
                        {
                            DataRow drwd = ds.Tables["SWyd"].Rows[indx];
                            // Stan and the other columns are read as text and parsed, so values
                            // must parse in the current culture.
                            if (decimal.Parse(drwd["Stan"].ToString()) >= iloscWydana)
                            {
                                ile = iloscWydana;
                                iloscWydana = 0;
                            }
                            else
                            {
                                ile = decimal.Parse(drwd["Stan"].ToString());
                                iloscWydana = iloscWydana - ile;
                            }
                            Wydanie w = new Wydanie();
                            // dataCzas records when the issue was written, while dataPosilku ties
                            // it to the meal's date.
                            w.dataCzas = DateTime.Now;
                            w.dataPosilku = p.dataPosilku.Value;
                            w.idDostawy = int.Parse(drwd["IdDostawy"].ToString());
                            w.ilosc = ile;
                            w.oper = "Obiadek";
                            w.podmiot = Module1.podmiot;
                            w.procSpozycia = wp.procSpozycia.Value;
                            w.typ = p.typ.Value;
                            // The value is quantity times the delivery's unit price, rounded half
                            // away from zero to 2 places: 2.5 × 1.23 = 3.075 gives 3.08.
                            w.wartoscP = Math.Round(ile * decimal.Parse(drwd["CenaJedn"].ToString()), 2, MidpointRounding.AwayFromZero);
                            // The meal may already have an issue from this delivery: the plan adds to it.
                            Wydanie jest = Wydanie.DajObiekt(w.podmiot, w.dataPosilku, w.typ, w.idDostawy);
                            if (jest == null)
                                w.Dopisz();
                            else
                            {
                                // Both quantity and value are added, so the stored value stays the
                                // sum of each portion's rounded value.
                                jest.ilosc += ile;
                                jest.wartoscP += w.wartoscP;
                                jest.Modyfikuj();
                            }
                            indx++;
                        }
                        // Commits only after every portion is written, so a product's issues for
                        // this meal are stored all together or not at all.
                        Module1.db.ZamknijTransakcje(true);
                    }
                    catch (Exception)
                    {
                        // Rolls back this item's portions, including any additions to existing
                        // issues, before passing the error up.
                        Module1.db.ZamknijTransakcje(false);
                        throw;
                    }
                    finally
                    {
                        // Runs on both paths, so the connection is closed whether the item
                        // committed or failed.
                        Module1.db.ZamknijPolaczenie();
                    }
                    // Compares against the planned quantity before clipping. The meal name comes
                    // from the slot that DajIndeksAktualnegoPosilku finds for TypPosilku.
                    if (wp.ilosc.Value > stanmag)
                    {
                        Module1.ZapiszRozniceOdPlanu(prod.nazwa, Module1.posilki[DajIndeksAktualnegoPosilku()].Nazwa, wp.ilosc.Value, stanmag, prod.jedn);
                    }
                }
            }
            // Reached only when every planned meal went through. The plans are then removed
            // through UsunPrognozyDoDaty, and Module1.WyswietlRozniceOdPlanu is called to show the
            // recorded differences.
            PosilkiNext.UsunPrognozyDoDaty(0, Module1.BIEZACA_DATA);
            Module1.WyswietlRozniceOdPlanu();
        }

        /// <summary>
        /// Returns the stock of one product on a date as the sum of Stan over every delivery row
        /// that Wydanie.DajDostawyDoWydaniaProduktu returns. With no rows it returns 0, and a Stan
        /// value that does not parse throws from decimal.Parse. The DataSet is new, so the loaded
        /// table is the first one.
        /// </summary>
        public decimal DajStanAktualny(int pIdProduktu, DateTime pDataWydania)
        {
            decimal stanDzienny = 0;
            DataSet ds = new DataSet();
            Wydanie.DajDostawyDoWydaniaProduktu(Module1.podmiot, pIdProduktu, pDataWydania, ds);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                stanDzienny += decimal.Parse(dr["Stan"].ToString());
            }
            return stanDzienny;
        }

        /// <summary>
        /// Rebuilds the stock tree from scratch and refills Module1.MagObj alongside it. With
        /// produktyAlfabetycznie false, products hang under category nodes keyed "k"+id; with true,
        /// they sit directly under the root. Returns false only after filing an uncategorised
        /// product under category number 99 and stopping early, which leaves the tree half built.
        /// Every other path, including a caught exception, returns true.
        /// </summary>
        public bool PokazDrzewo(TreeView MagTree, bool produktyAlfabetycznie)
        {
            // Default norm and assignment quantity, used only when category number 99 has to be
            // created and the product assigned to it.
            int norma = 100;
            int przydzialIlosc = 1;
            try
            {
                string idkateg = "";
                string idprod = "";
                Module1.MagObj.Wyczysc();
                TreeNode prev = null;
                TreeNode next = null;
                TreeNode wybrany = null;
                // The selected node and its neighbours are saved before the tree is cleared, so
                // the selection can be restored by node name afterwards. With nothing selected,
                // SelectedNode is null and reading PrevNode throws. The empty catch then leaves
                // wybrany, prev and next null.
                try
                {
                    wybrany = MagTree.SelectedNode;
                    if (MagTree.SelectedNode.PrevNode != null)
                        prev = MagTree.SelectedNode.PrevNode;
                    if (MagTree.SelectedNode.NextNode != null)
                        next = MagTree.SelectedNode.NextNode;
                }
                catch
                {
                }
                // MagObj was emptied by Wyczysc just above, so the tree and MagObj start empty
                // together and are filled in step.
                MagTree.Nodes.Clear();
                // Every later lookup starts from the key "ROOT", not from the node's visible text,
                // which carries the date.
                TreeNode t = MagTree.Nodes.Add("ROOT", "", null);
                // Root and category nodes are drawn bold, while product nodes keep the tree's own
                // font.
                t.NodeFont = new System.Drawing.Font(MagTree.Font, System.Drawing.FontStyle.Bold);
                t.Text = "DOSTĘPNE PRODUKTY: " + Module1.BIEZACA_DATA.ToString("dd-MM-yyyy");

                DataSet ds = new DataSet();
                if (!produktyAlfabetycznie)
                {
                    Kategorie.DajWszystko(Module1.podmiot, ds, "Kategorie");
                    DataView dv = new DataView(ds.Tables[0]);
                    // Categories are added in ascending Nr order, which becomes their order in the
                    // tree. Products later find their parent through the "k"+IdKategorii key.
                    dv.Sort = "Nr";
                    for (int iRow = 0; iRow < dv.Count; iRow++)
                    {
                        DataRow drk = dv[iRow].Row;
                        Kategorie kat = Kategorie.DataRow2Kategorie(drk);
                        idkateg = "k" + kat.idKategorii;
                        TreeNode tn = MagTree.Nodes["ROOT"].Nodes.Add(idkateg, "(" + kat.nr.ToString() + ") " + kat.nazwa.ToUpper());
                        tn.NodeFont = new System.Drawing.Font(MagTree.Font, System.Drawing.FontStyle.Bold);
                    }
                }
                if (ds.Tables["StanMag"] != null) ds.Tables["StanMag"].Clear();
                Produkty.AktualnyStanMagazynu(Module1.podmiot, Module1.BIEZACA_DATA, true, ds); // pobierz stan magazynu do przed wydaniem posiłku najbliższego - dlatego data jest BIEZACA_DATA        
                // The same product can occur in several stock rows; the key lookup below decides
                // whether a row adds a node or only updates MagObj.
                for (int iRow = 0; iRow < ds.Tables["StanMag"].Rows.Count; iRow++)
                {
                    decimal stan = decimal.Parse(ds.Tables["StanMag"].Rows[iRow]["Stan"].ToString());
                    int idProduktu = int.Parse(ds.Tables["StanMag"].Rows[iRow]["IdProduktu"].ToString());
                    // Zlozony must parse as a .NET boolean ("True"/"False"), otherwise bool.Parse
                    // throws and the outer catch reports it.
                    bool iZl = bool.Parse(ds.Tables["StanMag"].Rows[iRow]["Zlozony"].ToString());
                    string iName = ds.Tables["StanMag"].Rows[iRow]["Nazwa"].ToString();
                    string jedn = ds.Tables["StanMag"].Rows[iRow]["Jedn"].ToString();
                    int idkat1 = int.Parse(ds.Tables["StanMag"].Rows[iRow]["IdKategorii"].ToString());

                    if (idkat1 < 0) // produkt bez kategorii
                    {
                        // When several products share this name, the user may let
                        // UsunZdublowaneNazwy remove the duplicates. Either way the loop continues
                        // without adding this product.
                        Kategorie k = Kategorie.DajKategorieProduktu(Module1.podmiot, idProduktu);
                        Produkty pr = Produkty.DajObiekt(Module1.podmiot, int.Parse(ds.Tables["StanMag"].Rows[iRow]["IdProduktu"].ToString()));
                        if (Produkty.DajProduktyNazwa(Module1.podmiot, pr.nazwa).Rows.Count > 1)
                        {
                            if (MessageBox.Show("Produkt '" + pr.nazwa + "' nie ma przydzielonej kategorii, najprawdopodobniej zdublowana pozycja."
                                + Environment.NewLine + "Wykonać próbę naprawy?",
                                "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                pr.UsunZdublowaneNazwy(Module1.podmiot);
                            }
                        }
                        else
                        {
                            // A lone product is filed under category number 99, created with the
                            // defaults above if it does not exist yet. The user is told to
                            // reassign it, and the method returns false at once.
                            Kategorie kn = Kategorie.DajObiektNr(Module1.podmiot, 99);
                            if (kn == null)
                            {
                                kn = new Kategorie(Module1.podmiot, 99, "Bez przydziału", norma, przydzialIlosc, "", 99, "", DateTime.Now);
                                kn.Dopisz();
                            }
                            PrzydzialKategorii pk = new PrzydzialKategorii(Module1.podmiot, pr.idProduktu.Value, kn.idKategorii.Value, przydzialIlosc, "", DateTime.Now);
                            pk.Dopisz();
                            MessageBox.Show("Tymczasowo produkt '" + pr.nazwa + "' został dopisany do kategorii 99 - " + kn.nazwa + Environment.NewLine + Environment.NewLine + "Teraz należy zmienić kategorię tego produktu na poprawną.", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return false;
                        }
                    }
                    else
                    {
                        // Node keys encode the layout. Product 12 in category 3 gets "p12k3" in
                        // category mode, so it can appear under each of its categories. In
                        // alphabetical mode it gets plain "p12", so a second row for that product
                        // finds the existing node.
                        idkateg = produktyAlfabetycznie ? "ROOT" : "k" + idkat1.ToString();
                        idprod = "p" + idProduktu.ToString() + (produktyAlfabetycznie ? "" : "k" + idkat1.ToString());
                        TreeNode ntn = new TreeNode();
                        // Find searches the whole tree. When the key already exists, this row's
                        // stock is only passed to MagObj.ZmienStan under "p"+id, and no second
                        // node is added.
                        TreeNode[] res = MagTree.Nodes.Find(idprod, true);
                        if (res.Length > 0)
                        {// produkt już był dodany
                            Module1.MagObj.ZmienStan("p" + idProduktu.ToString(), stan);
                        }
                        else
                        {
                            TreeNode ntn1 = null;
                            if (produktyAlfabetycznie)
                            {
                                ntn1 = MagTree.Nodes["ROOT"].Nodes.Add(idprod, iName);
                            }
                            else
                            {
                                // In category mode the parent must be one of the category nodes
                                // built above; its key is "k" plus the row's IdKategorii.
                                ntn1 = MagTree.Nodes["ROOT"].Nodes[idkateg].Nodes.Add(idprod, iName);
                            }
                            // Composite products get the "zlozony" image key for both normal and
                            // selected state; the TreeView's image list needs that key for an icon
                            // to appear.
                            if (iZl)
                            {
                                ntn1.ImageKey = "zlozony";
                                ntn1.SelectedImageKey = "zlozony";
                            }
                            // A new node is always paired with a MagObj entry. In category mode a
                            // product with two categories reaches this line twice, once per node.
                            Module1.MagObj.DodajProdukt(idProduktu, stan, jedn, iZl);
                        }
                    }
                }
                // The root is selected and the tree expanded first, so if none of the saved nodes
                // can be found again, the root stays selected.
                MagTree.SelectedNode = MagTree.Nodes["ROOT"];
                MagTree.ExpandAll();
                MagTree.Nodes["ROOT"].ExpandAll();
                // Restores by name: the previously selected node first, otherwise its next
                // sibling, otherwise its previous one. If the saved name no longer exists, Find
                // returns an empty array and indexing it throws. The catch then keeps the root
                // selected without trying the siblings.
                try
                {
                    if (wybrany != null)
                    {
                        MagTree.SelectedNode = MagTree.Nodes.Find(wybrany.Name, true)[0];
                    }
                    else if (next != null)
                    {
                        MagTree.SelectedNode = MagTree.Nodes.Find(next.Name, true)[0];
                    }
                    else
                        if (prev != null)
                            MagTree.SelectedNode = MagTree.Nodes.Find(prev.Name, true)[0];
                }
                catch
                {
                }

            }
            catch (Exception e)
            {
                // Any other failure while building is shown to the user, and the method still
                // returns true with whatever part of the tree was built.
                MessageBox.Show("Nieprzewidziany błąd! " + e.Message);
            }
            return true;
        }

        /// <summary>
        /// Adds one product to a tree built in category mode. idprod is the numeric product id as
        /// text, and non-numeric input returns silently. If MagObj already knows "p"+idprod,
        /// ZmienStan takes the new quantity and no node is added. Otherwise one node is created per
        /// category assignment and the product is registered with MagObj once. Ends by calling
        /// PokazSzczegoly and discards the text it returns.
        /// </summary>
        public void DodajProduktDoDrzewa(TreeView MagTree, string idprod, string nzw, decimal il, string Jedn, bool Zlozony)
        {
            int iD;
            try
            {
                iD = int.Parse(idprod);
            }
            catch
            {
                return;
            }
            // ZmienStan returning false is taken to mean MagObj has no entry for this product yet.
            if (!Module1.MagObj.ZmienStan("p" + idprod, il))
            {// produkt nowy - jeszcze go nie było w drzewie na magazynie

                string idprd = "";
                bool pierwszy = true;
                TreeNode ntn1 = null;
                // Each assignment row yields a node keyed "p"+id+"k"+IdKategorii under the
                // matching category node. A product with no assignments gets no node and is not
                // added to MagObj.
                DataTable kat = PrzydzialKategorii.DajDlaIdProdktu(Module1.podmiot, iD);
                foreach (DataRow drk in kat.Rows)
                {
                    idprd = "p" + idprod + "k" + drk["IdKategorii"].ToString();
                    // The category node must already exist under ROOT, which holds when
                    // PokazDrzewo last ran with produktyAlfabetycznie false.
                    ntn1 = MagTree.Nodes["ROOT"]
                           .Nodes["k" + drk["IdKategorii"].ToString()]
                           .Nodes.Add(idprd, nzw);
                    if (Zlozony)
                    {
                        ntn1.ImageKey = "zlozony";
                    }
                    if (pierwszy)
                    {
                        // pierwszy limits registration to the first category, so a product in
                        // three categories gets three nodes but one MagObj entry.
                        Module1.MagObj.DodajProdukt(iD, il, Jedn, Zlozony);
                    }
                    pierwszy = false;
                }
                // The last node added becomes selected, so the details shown next belong to the
                // new product.
                if (ntn1 != null) MagTree.SelectedNode = ntn1;
            }
            PokazSzczegoly(MagTree);
        }

        /// <summary>
        /// Returns the stock description MagObj holds for the selected product node, or an empty
        /// string when nothing is selected or the node is a category or the root.
        /// </summary>
        public string PokazSzczegoly(TreeView MagTree)
        {
            string sComm = "";
            if (MagTree.SelectedNode == null)
            {
                return "";
            }
            else
            {

                sComm = MagTree.SelectedNode.Name;
                // Only names starting with "p" are product nodes; "ROOT" and the "k" category keys
                // fall to the empty result.
                if (sComm.Substring(0, 1) == "p")
                {
                    // The result of Module1.IndeksProd on the node name gets a "p" prefix again,
                    // the same form passed to MagObj.ZmienStan in this class, before
                    // MagObj.DajStanP is asked.
                    sComm = "p" + Module1.IndeksProd(sComm).ToString();
                    sComm = Module1.MagObj.DajStanP(sComm);
                }
                else
                {
                    sComm = "";
                }
                return sComm;
            }
        }

        //================================ Normy ====================
        public void ObliczNormy()
        {
            // Fills Module1.Normy[1..LNORM] with per-head nutrient targets for the created meals,
            // and fills Module1.OdpTalerzowy with a per-head average. Each created slot's JRozklad
            // is a ';'-separated list of "normId:count" pairs, and counts are summed per norm id.
            // Each norm of the current group's grupaNorm adds count × nutrient value ×
            // procDziennegoSpoz, and the sums are divided by the total count. Example: "2:10" and
            // "3:30" with calories 1000 and 2000 and procDziennegoSpoz 0.25 give (10×1000×0.25 +
            // 30×2000×0.25) / 40 = 437.5.
            string sp = "";
            string[] wpoz;
            for (int i = 1; i <= Module1.LNORM; i++)
            {
                // Targets are reset first because every branch below adds to them.
                Module1.Normy[i] = 0;
            }
            sp = "";
            int ile = 0;
            for (int i = 1; i <= Module1.LPOSILKOW; i++)
            {
                // Only slots flagged by UtworzPosilek and carrying a distribution contribute. The
                // same norm id in two meals adds both counts, so a group present in two meals
                // weighs twice.
                if (Module1.posilki[i].JRozklad != "" && Module1.posilki[i].Utworzony)
                    sp = sp + Module1.posilki[i].JRozklad + ";";                
            }

            if (!String.IsNullOrEmpty(sp))
            {
                // Drops the ';' after the last pair, so Split yields no empty entry.
                sp = sp.Substring(0, (sp.Length - 1));
                wpoz = sp.Split(';');
                // rk is indexed directly by norm id, so ids must lie between 0 and 100; a larger
                // id throws IndexOutOfRangeException. Each pair must be "id:count" with integers
                // on both sides, or IndexOf, Substring or int.Parse fails, and nothing here
                // catches it.
                decimal[] rk = new decimal[101]; //rk - ilosc rodzajow klientow
                for (int i = 1; i <= 100; i++) rk[i] = 0;

                int pocz, k;
                int cc;
                for (int i = 0; i < wpoz.Length; i++)
                {
                    sp = wpoz[i];
                    pocz = sp.IndexOf(":");
                    k = int.Parse(sp.Substring(0, pocz));
                    cc = int.Parse(sp.Substring(pocz + 1, sp.Length - pocz - 1));
                    rk[k] = rk[k] + cc;
                    ile += cc;
                }
                Module1.OdpTalerzowy = 0;
                DataSet ds = new DataSet();
                // Only norms of the current meal group's grupaNorm take part; a distribution id
                // with no norm in that group adds nothing.
                ds = Normy.DajNormyGrupy(Module1.aktGrupaPosilkow.grupaNorm, ds);
                foreach (DataRow drn in ds.Tables["Normy"].Rows)
                {
                    Normy n = Normy.DataRow2Normy(drn);
                    if (n != null)
                    {
                        // Norms whose id has no count in any created meal are skipped.
                        if (rk[n.idNormy.Value] > 0)
                        {
                            Module1.Normy[Module1.KALORIE_1] = Module1.Normy[Module1.KALORIE_1] + rk[n.idNormy.Value] * n.kalorie.Value * Module1.aktGrupaPosilkow.procDziennegoSpoz.Value;
                            Module1.Normy[Module1.BIALKA] = Module1.Normy[Module1.BIALKA] + rk[n.idNormy.Value] * n.bialkaR.Value * Module1.aktGrupaPosilkow.procDziennegoSpoz.Value;
                            Module1.Normy[Module1.TLUSZCZE_4] = Module1.Normy[Module1.TLUSZCZE_4] + rk[n.idNormy.Value] * n.tluszcze.Value * Module1.aktGrupaPosilkow.procDziennegoSpoz.Value;
                            Module1.Normy[Module1.TLUSZCZENASYCONE] = Module1.Normy[Module1.TLUSZCZENASYCONE] + rk[n.idNormy.Value] * n.tluszczeNasycone.Value * Module1.aktGrupaPosilkow.procDziennegoSpoz.Value;

                            Module1.Normy[Module1.WEGLOWODANY_5] = Module1.Normy[Module1.WEGLOWODANY_5] + rk[n.idNormy.Value] * n.weglowodany.Value * Module1.aktGrupaPosilkow.procDziennegoSpoz.Value;
                            Module1.Normy[Module1.WEGLOWODANYCUKRY] = Module1.Normy[Module1.WEGLOWODANYCUKRY] + rk[n.idNormy.Value] * n.weglowodanyCukry.Value * Module1.aktGrupaPosilkow.procDziennegoSpoz.Value;

                            Module1.Normy[Module1.SOL] = Module1.Normy[Module1.SOL] + rk[n.idNormy.Value] * n.sol.Value * Module1.aktGrupaPosilkow.procDziennegoSpoz.Value;
                            Module1.Normy[Module1.BLONNIK] = Module1.Normy[Module1.BLONNIK] + rk[n.idNormy.Value] * n.blonnik.Value * Module1.aktGrupaPosilkow.procDziennegoSpoz.Value;

                            Module1.Normy[Module1.CA_6] = Module1.Normy[Module1.CA_6] + rk[n.idNormy.Value] * n.ca.Value * Module1.aktGrupaPosilkow.procDziennegoSpoz.Value;
                            Module1.Normy[Module1.P_7] = Module1.Normy[Module1.P_7] + rk[n.idNormy.Value] * n.p.Value * Module1.aktGrupaPosilkow.procDziennegoSpoz.Value;
                            Module1.Normy[Module1.FE_8] = Module1.Normy[Module1.FE_8] + rk[n.idNormy.Value] * n.fe.Value * Module1.aktGrupaPosilkow.procDziennegoSpoz.Value;
                            Module1.Normy[Module1.MG_9] = Module1.Normy[Module1.MG_9] + rk[n.idNormy.Value] * n.mg.Value * Module1.aktGrupaPosilkow.procDziennegoSpoz.Value;

                            Module1.Normy[Module1.WITA_10] = Module1.Normy[Module1.WITA_10] + rk[n.idNormy.Value] * n.a.Value * Module1.aktGrupaPosilkow.procDziennegoSpoz.Value;
                            Module1.Normy[Module1.WITB1_11] = Module1.Normy[Module1.WITB1_11] + rk[n.idNormy.Value] * n.b1.Value * Module1.aktGrupaPosilkow.procDziennegoSpoz.Value;
                            Module1.Normy[Module1.WITB2_12] = Module1.Normy[Module1.WITB2_12] + rk[n.idNormy.Value] * n.b2.Value * Module1.aktGrupaPosilkow.procDziennegoSpoz.Value;
                            Module1.Normy[Module1.WITC_13] = Module1.Normy[Module1.WITC_13] + rk[n.idNormy.Value] * n.c.Value * Module1.aktGrupaPosilkow.procDziennegoSpoz.Value;

                            // OdpTalerzowy is weighted by count only, without the
                            // procDziennegoSpoz factor.
                            Module1.OdpTalerzowy = Module1.OdpTalerzowy + n.odpTalerzowy.Value * rk[n.idNormy.Value];
                        }
                    }
                }
                // The average is rounded half away from zero to 3 places: values 0.5 for 10 and
                // 0.2 for 30 give (5 + 6) / 40 = 0.275.
                if (ile > 0)
                {
                    Module1.OdpTalerzowy = Math.Round(Module1.OdpTalerzowy / ile, 3, MidpointRounding.AwayFromZero);
                }
                else
                {
                    Module1.OdpTalerzowy = 0;
                }

                // With a positive total, every target becomes a per-head weighted average. If all
                // counts were zero, nothing is divided and the targets stay 0.
                if (ile > 0)
                {
                    for (int i = 1; i <= Module1.LNORM; i++)
                    {
                        Module1.Normy[i] = Module1.Normy[i] / ile;
                    }
                }
            }
            else
            {
                // With no created meal carrying a distribution, every target is set to 1 instead
                // of 0, and OdpTalerzowy to 0.
                Module1.OdpTalerzowy = 0;
                for (int i = 1; i <= Module1.LNORM; i++)
                {
                    Module1.Normy[i] = 1;
                }
            }
        }

        //============  ZAPIS ODCZYT KOPII BAZY SQL NA PLIKACH TEKSTOWYCH (wersja 42.4 -> 43) ==================

        public void importZWersji42(Label lblSlad)
        {
            // Loads a folder of text files in the older layout into the current podmiot, table by
            // table; cancelling the dialog does nothing. The fixed order decides which tables are
            // filled before the ones that refer to them, and a row whose reference is not loaded
            // yet raises the FOREIGN KEY prompt in ImportujZ42. With only the third argument set,
            // a Podmiot column and the current value are added. With both set, the file already
            // has that column, and its old value is cut from each line and replaced.
            FolderBrowserDialog fd = new FolderBrowserDialog();
            if (fd.ShowDialog() != DialogResult.OK) return;
            ImportujZ42(lblSlad, fd.SelectedPath, "Dostawcy", true, false);
            ImportujZ42(lblSlad, fd.SelectedPath, "FakturyZbiorcze", true, false);
            ImportujZ42(lblSlad, fd.SelectedPath, "Faktury", true, false);
            ImportujZ42(lblSlad, fd.SelectedPath, "Kategorie", true, false);
            ImportujZ42(lblSlad, fd.SelectedPath, "KategorieCPV", true, false);
            ImportujZ42(lblSlad, fd.SelectedPath, "Normy", true, true);
            ImportujZ42(lblSlad, fd.SelectedPath, "Parametry", true, false);
            ImportujZ42(lblSlad, fd.SelectedPath, "Posilki", true, true);
            ImportujZ42(lblSlad, fd.SelectedPath, "Produkty", true, false);
            ImportujZ42(lblSlad, fd.SelectedPath, "DefProdInstZywZyw", false, false);
            ImportujZ42(lblSlad, fd.SelectedPath, "PrzydzialKategorii", true, false);
            ImportujZ42(lblSlad, fd.SelectedPath, "Dostawy", true, false);
            ImportujZ42(lblSlad, fd.SelectedPath, "Wydanie", true, true);
            ImportujZ42(lblSlad, fd.SelectedPath, "UmowyRamowe", true, true);
            ImportujZ42(lblSlad, fd.SelectedPath, "Umowy_CPVWZZ", true, true);
            ImportujZ42(lblSlad, fd.SelectedPath, "PosilkiNext", true, true);
            ImportujZ42(lblSlad, fd.SelectedPath, "WydanieNext", true, true);

            Infra.Narzedzia.AnalizaBazySql analBazy = new Infra.Narzedzia.AnalizaBazySql(Module1.db);
            // After loading, rows of type 9 in Posilki and Wydanie are changed to -1 for the
            // current podmiot. The foreign keys between the two tables are dropped first and added
            // back from the saved list afterwards, so the two separate updates are not checked
            // against each other in between.
            ArrayList fkmt = analBazy.UsunFKMiedzyTabelami("Posilki","Wydanie");
            
            // The statements are built by concatenating the numeric podmiot, which keeps them
            // plain text with no parameters.
            Module1.db.PolBezW("update Posilki set typ=-1 where typ=9 and podmiot=" + Module1.podmiot.ToString());
            Module1.db.PolBezW("update Wydanie set typ=-1 where typ=9 and podmiot=" + Module1.podmiot.ToString());
            analBazy.DodajFK("Wydanie", fkmt);
        }

        /// <summary>
        /// Imports one table from selectedPath\tabela.txt in the older layout. The first line is
        /// the column list, and every further line is one row's values, each sent as its own insert
        /// inside one transaction. A missing or unreadable file is skipped silently. When no row
        /// failed, the file gets a .wczytano suffix, so a second run over the same folder skips it.
        /// </summary>
        private void ImportujZ42(Label lblSlad, string selectedPath, string tabela, bool dodajPodmiot, bool wymienStaryPodmiot)
        {
            lblSlad.Visible = true;
            lblSlad.Text = tabela;
            lblSlad.Refresh();
            AnalizaBazySql analBazy = new AnalizaBazySql(Module1.db);
            string zap, linia, sciezkaIn, lin;
            bool blad = false;
            sciezkaIn = selectedPath + "\\" + tabela + ".txt";

            // File.Exists being false is also what skips a file renamed by an earlier run.
            if (!System.IO.File.Exists(sciezkaIn)) return;

            System.IO.StreamReader sr = null;
            try
            {
                // Encoding.Default is the machine's ANSI code page, so text files must be in that
                // encoding for accented characters to load correctly.
                sr = new System.IO.StreamReader(sciezkaIn, System.Text.Encoding.Default);
            }
            catch
            {
                lblSlad.Visible = false;
                lblSlad.Text = "";
                return;
            }
            ArrayList al = analBazy.DajDefPolTabeli(tabela);
            ArrayList alpk = analBazy.DajPKTabeli(tabela);
            DajStringSQL dajStringSQL = new DajStringSQL(analBazy);

            int licznik = 0;
            int doLicz = 0;
            // If switching IDENTITY_INSERT on fails, ident becomes false: the inserts carry no
            // such setting, and it is not switched off at the end.
            bool ident = true;
            string ident0 = "";
            try
            {
                Module1.db.PolBezW("set IDENTITY_INSERT " + tabela + " on\r\n");
                // The setting is also put in front of every insert, so each statement's own batch
                // turns it on.
                ident0 = "set IDENTITY_INSERT " + tabela + " on\r\n; ";
            }
            catch
            {
                ident = false;
            }
            zap = "";
            linia = "";
            try
            {
                if ((zap = sr.ReadLine()) != null)
                {
                    // Older files name a column IloscPracKuchni, and the header is rewritten so
                    // its values load into IloscPozost.
                    zap = zap.Replace("IloscPracKuchni", "IloscPozost");
                    // Example with current podmiot 4 and header "Podmiot,Id,Nazwa": with both
                    // flags the prefix becomes "insert into [T] (Podmiot,Id,Nazwa) values (4,".
                    // For header "Id,Nazwa" with only dodajPodmiot, the prefix becomes "insert
                    // into [T] (Podmiot,Id,Nazwa) values (4,". Without dodajPodmiot, the values
                    // are taken from the line alone.
                    if (dodajPodmiot & wymienStaryPodmiot)
                    {
                        zap = ident0 + "insert into [" + tabela + "] (" + zap + ") values (" + Module1.podmiot.ToString() + ",";
                    }
                    else if (dodajPodmiot)
                    {
                        zap = ident0 + "insert into [" + tabela + "] (Podmiot," + zap + ") values (" + Module1.podmiot.ToString() + ",";
                    }
                    else
                    {
                        zap = ident0 + "insert into [" + tabela + "] (" + zap + ") values (";
                    }
                    Module1.db.OtworzPolaczenie();
                    Module1.db.OtworzTransakcje();
                    bool p = true;
                    while ((lin = sr.ReadLine()) != null & p)
                    {
                        if (tabela.ToLower() == "wydanie" || tabela.ToLower() == "posilki")
                        {
                            // In these two tables, a type value 9 that follows a closing
                            // parenthesis, such as the end of a CONVERT(...) date, becomes -1: "…,
                            // 121),9,3" turns into "…, 121),-1,3".
                            lin = lin.Replace("),9,", "),-1,");
                        }
                        if (wymienStaryPodmiot)
                        {
                            // Drops exactly two characters, which covers a one-character old value
                            // plus its comma: "1,7,'x'" becomes "7,'x'" and then follows the
                            // current podmiot in the prefix.
                            lin = lin.Substring(2);
                        }
                        doLicz++;
                        // DoEvents every 1000 lines keeps the window responsive during long files,
                        // and the label is refreshed every 100 rows.
                        if (doLicz > 1000)
                        {
                            doLicz = 0;
                            Application.DoEvents();
                        }
                        if ((++licznik % 100) == 0)
                        {
                            lblSlad.Text = tabela + " " + licznik.ToString();
                            lblSlad.Refresh();
                        }
                        if (lin.Length > 0)
                        {
                            // Undoes the export encoding in an order that matters. Empty fields
                            // become null first ("1,,3" turns into "1,null,3", and a trailing
                            // comma gets "null"). Only then is the "<%,%>" marker turned back into
                            // ",,", so doubled commas inside text are not read as empty fields.
                            lin = lin.Replace(",,", ",null,");
                            if (lin[lin.Length - 1] == ',') lin = lin + "null";
                            lin = lin.Replace("<%10%>", "\n");
                            lin = lin.Replace("<%13%>", "\r");
                            lin = lin.Replace("<%,%>", ",,");
                            // All double quotes are removed, and this layout has no marker that
                            // brings them back.
                            lin = lin.Replace("\"", "");
                            linia = zap + lin + ")";
                            // Each row's failure is handled here, so one bad row does not end the
                            // file. Duplicate-key failures are ignored silently, so rows already
                            // present are skipped. A FOREIGN KEY failure asks whether to go on,
                            // and any other error shows the statement and stops reading. Once blad
                            // is set, no further prompts appear.
                            try
                            {
                                Module1.db.PolBezW(linia);
                            }
                            catch (Exception e)
                            {
                                if (!blad)
                                {
                                    if (e.Message.Contains("FOREIGN KEY"))
                                    {
                                        if (MessageBox.Show(e.Message + "." + Environment.NewLine + linia + Environment.NewLine + "Kontynuować wczytywanie pliku?", "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                                        {
                                            p = false;
                                            blad = true;
                                        }
                                    }
                                    else if (!e.Message.Contains("duplicate key"))
                                    {
                                        blad = true;
                                        p = false;
                                        MessageBox.Show(e.Message + Environment.NewLine + "linia=" + linia);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Only failures outside the per-row handling land here. The transaction is rolled
                // back, so none of this table's rows stay, and the file keeps its name.
                Module1.db.ZamknijTransakcje(false);
                Module1.db.ZamknijPolaczenie();
                sr.Close();
                Cursor.Show();
                MessageBox.Show("Wczytanie nie powiodło się", "Błąd!",
                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                lblSlad.Visible = false;
                lblSlad.Text = "";
                if (ident) Module1.db.PolBezW("set IDENTITY_INSERT " + tabela + " off\r\n");
                return;
            }
            // Commits even when reading stopped on an error, so rows inserted before the stop are
            // kept. blad then keeps the file from being renamed, which leaves it for another run.
            Module1.db.ZamknijTransakcje(true);
            Module1.db.ZamknijPolaczenie();
            sr.Close();
            if (!blad)
            {
                // An earlier .wczytano copy is deleted first, because File.Move fails when the
                // target already exists.
                System.IO.File.Delete(sciezkaIn + ".wczytano");
                System.IO.File.Move(sciezkaIn, sciezkaIn + ".wczytano");
            }
            Cursor.Show();
            if (ident) Module1.db.PolBezW("set IDENTITY_INSERT " + tabela + " off\r\n");
            lblSlad.Text = "";
            lblSlad.Visible = false;

        }

        /// <summary>
        /// Hands over to ParametryCntrl.PokazGrupy. This method and the next ones through
        /// DostawcyDokumenty only create another controller and call it, passing the owner window
        /// where one is taken.
        /// </summary>
        public void GrupyPosilkow()
        {
            ParametryCntrl pc = new ParametryCntrl();
            pc.PokazGrupy();
        }

        public void GrupyNorm(IWin32Window parent)
        {
            NormyCntrl nc = new NormyCntrl();
            nc.PokazGrupy(parent);
        }

        public void BazaProduktow(IWin32Window okno)
        {
            ProduktyCntrl pc = new ProduktyCntrl();
            pc.PokazProdukty(okno);
        }

        public void CPV(IWin32Window okno)
        {
            ProduktyCntrl pc = new ProduktyCntrl();
            pc.PokazCPV(okno);
        }

        public void UmowyRamowe(IWin32Window okno)
        {
            ProduktyCntrl pc = new ProduktyCntrl();
            pc.PokazUmowyRamowe(okno);
        }

        public void DostawcyDokumenty(IWin32Window okno)
        {
            DostawcyCntrl dc = new DostawcyCntrl();
            dc.PokazDostawcyDokumenty(okno);
        }

        /// <summary>
        /// Looks up TypPosilku in the same five slots, in the same order as UtworzPosilek, and
        /// returns that slot's created flag; an unmatched type yields false.
        /// </summary>
        public bool CzyAktualnyPosilekUtworzony()
        {
            if (Module1.posilki[1].Typ == Module1.TypPosilku) return Module1.posilki[1].Utworzony;
            else
                if (Module1.posilki[2].Typ == Module1.TypPosilku) return Module1.posilki[2].Utworzony;
                else
                    if (Module1.posilki[3].Typ == Module1.TypPosilku) return Module1.posilki[3].Utworzony;
                    else
                        if (Module1.posilki[4].Typ == Module1.TypPosilku) return Module1.posilki[4].Utworzony;
                        else
                            if (Module1.posilki[5].Typ == Module1.TypPosilku) return Module1.posilki[5].Utworzony;
                            else return false;
        }

        /// <summary>
        /// Returns the slot index from 1 to 5 that holds TypPosilku, or 0 when none matches. Only
        /// the first five slots are checked.
        /// </summary>
        public int DajIndeksAktualnegoPosilku()
        {
            if (Module1.posilki[1].Typ == Module1.TypPosilku) return 1;
            else
                if (Module1.posilki[2].Typ == Module1.TypPosilku) return 2;
                else
                    if (Module1.posilki[3].Typ == Module1.TypPosilku) return 3;
                    else
                        if (Module1.posilki[4].Typ == Module1.TypPosilku) return 4;
                        else
                            if (Module1.posilki[5].Typ == Module1.TypPosilku) return 5;
                            else return 0;
        }
        //============  ZAPIS ODCZYT KOPII BAZY SQL NA PLIKACH TEKSTOWYCH ==================

        public void KopiaDoTekstu(Label slad)
        {
            // Writes every table that DajNazwyTabel lists to its own text file in the chosen
            // folder through Exportuj, overwriting existing files, and then reports completion.
            // The label shows each table's row count while running.
            FolderBrowserDialog fd = new FolderBrowserDialog();
            if (fd.ShowDialog() != DialogResult.OK) return;
            Infra.Narzedzia.AnalizaBazySql analBazy = new Infra.Narzedzia.AnalizaBazySql(Module1.db);
            System.Collections.ArrayList tab = analBazy.DajNazwyTabel();
            slad.Visible = true;
            for (int i = 0; i < tab.Count; i++)
            {
                Exportuj(analBazy, tab[i].ToString(), fd.SelectedPath, slad);
            }
            slad.Visible = false;
            MessageBox.Show("Funkcja została wykonana", "Informacja",
                     MessageBoxButtons.OK,
                     MessageBoxIcon.Information);

        }

        /// <summary>
        /// Restores a copy written by KopiaDoTekstu, replacing each listed table's rows through
        /// Importuj. The order decides which tables are filled before the ones that refer to them,
        /// and tables not listed are not restored even if a file exists. Normy appears twice: after
        /// a clean first pass its file has been renamed, so the second call finds nothing and
        /// returns.
        /// </summary>
        public void WczytanieKopiiZTekstu(Label slad)
        {
            FolderBrowserDialog fd = new FolderBrowserDialog();
            if (fd.ShowDialog() != DialogResult.OK) return;
            Infra.Narzedzia.AnalizaBazySql analBazy = new Infra.Narzedzia.AnalizaBazySql(Module1.db);
            slad.Visible = true;
            Importuj(analBazy, "DefProdInstZywZyw", fd.SelectedPath, slad);
            Importuj(analBazy, "Podmioty", fd.SelectedPath, slad);
            Importuj(analBazy, "Dostawcy", fd.SelectedPath, slad);
            Importuj(analBazy, "FakturyZbiorcze", fd.SelectedPath, slad);
            Importuj(analBazy, "Faktury", fd.SelectedPath, slad);
            Importuj(analBazy, "GrupyNorm", fd.SelectedPath, slad);
            Importuj(analBazy, "Normy", fd.SelectedPath, slad);
            Importuj(analBazy, "GrupyPosilkow", fd.SelectedPath, slad);
            Importuj(analBazy, "DefPosilkow", fd.SelectedPath, slad);
            Importuj(analBazy, "Kategorie", fd.SelectedPath, slad);
            Importuj(analBazy, "KategorieCPV", fd.SelectedPath, slad);
            Importuj(analBazy, "Normy", fd.SelectedPath, slad);
            Importuj(analBazy, "Parametry", fd.SelectedPath, slad);
            Importuj(analBazy, "Posilki", fd.SelectedPath, slad);
            Importuj(analBazy, "Produkty", fd.SelectedPath, slad);
            Importuj(analBazy, "PrzydzialKategorii", fd.SelectedPath, slad);
            Importuj(analBazy, "Dostawy", fd.SelectedPath, slad);
            Importuj(analBazy, "Wydanie", fd.SelectedPath, slad);
            Importuj(analBazy, "UmowyRamowe", fd.SelectedPath, slad);
            Importuj(analBazy, "Umowy_CPVWZZ", fd.SelectedPath, slad);
            Importuj(analBazy, "PosilkiNext", fd.SelectedPath, slad);
            Importuj(analBazy, "WydanieNext", fd.SelectedPath, slad);
            slad.Visible = false;
            MessageBox.Show("Funkcja została wykonana", "Informacja",
                     MessageBoxButtons.OK,
                     MessageBoxIcon.Information);

        }

        /// <summary>
        /// Writes one table as text. The first line is a header of bracketed column names in
        /// DajDefPolTabeli order. Each row then becomes one line with every value written as an SQL
        /// literal, so Importuj can wrap the line in "values (...)". IMAGE data goes to separate
        /// files under tabela_IMAGES.
        /// </summary>
        private void Exportuj(AnalizaBazySql analBazy, string tabela, string selectedPath, Label lLicznik)
        {
            string tekst, linia, pk, dane, typ, sciezkaOut;
            int i, il, licznik;
            ArrayList al = analBazy.DajDefPolTabeli(tabela);
            sciezkaOut = selectedPath + "\\" + tabela + ".txt";
            // FileMode.Create overwrites an existing file of the same name, so a new export
            // replaces the old one.
            System.IO.FileStream fs = new System.IO.FileStream(sciezkaOut, System.IO.FileMode.Create);
            bool image = false;
            string polygraf = "";
            System.IO.StreamWriter wriobj =
                new System.IO.StreamWriter(fs, System.Text.Encoding.UTF8);
            tekst = "";
            string sort = "";
            foreach (DefPolTabeli dp in al)
            {
                if (tekst == "")
                    tekst = tekst + "[" + dp.nazwa + "]";
                else
                    tekst = tekst + ",[" + dp.nazwa + "]";
                // Only the last IMAGE column found is remembered, so image files cover one column
                // per table.
                if (dp.typ.ToUpper() == "IMAGE")
                {
                    image = true;
                    polygraf = dp.nazwa;
                }
            }
            wriobj.WriteLine(tekst);
            System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(selectedPath);
            tekst = "select * from [" + tabela + "]" + sort;
            lLicznik.Text = tabela + " - ";
            lLicznik.Refresh();
            DostepBd db = Module1.db;
            db.OtworzPolaczenie();
            // Selects all rows. Values are read by position i in ItemArray, so the column order of
            // select * must match DajDefPolTabeli's order, while the null test uses the column
            // name.
            DataTable dt = db.PolDajDT_DA(tekst);
            il = 0;
            licznik = 0;
            foreach (DataRow drtab in dt.Rows)
            {
                tekst = "";
                linia = "";
                i = 0;
                foreach (DefPolTabeli dp in al)
                {
                    tekst = dp.typ.ToUpper();
                    if (i == 0) linia = linia; else linia = linia + ",";
                    // Null values become the literal null whatever the column type.
                    if (drtab.IsNull(dp.nazwa)) linia = linia + "null";
                    else
                        switch (tekst)
                        {
                            // Types not named in this switch, such as IMAGE, add nothing after the
                            // comma. The field is then empty, and the import turns it into null.
                            case "CHAR":
                            case "VARCHAR":
                            case "NVARCHAR":
                                dane = drtab.ItemArray[i].ToString();
                                // Character data is escaped in this order. Single quotes are
                                // doubled for SQL. Line breaks become <%10%> and <%13%> so each
                                // row stays on one line. ",," becomes <%,%> so the import does not
                                // read it as an empty field. Double quotes become <%34%> because
                                // the import strips bare double quotes. Example: it's becomes
                                // 'it''s'.
                                dane = dane.Replace("'", "''");
                                dane = dane.Replace("\n", "<%10%>");
                                dane = dane.Replace("\r", "<%13%>");
                                dane = dane.Replace(",,", "<%,%>");
                                dane = dane.Replace("\"", "<%34%>");
                                // Remaining control characters below 32 other than tab are
                                // replaced by spaces; LF and CR were already replaced by markers.
                                for (int indc = 0; indc < 32; indc++)
                                {
                                    if (indc < 32 && indc != 10 && indc != 13 && indc != 9) dane = dane.Replace((char)indc, ' ');
                                }
                                linia = linia + "'" + dane + "'";
                                break;
                            case "TEXT":
                                dane = drtab.ItemArray[i].ToString();
                                // TEXT values longer than 1000 characters are cut to 1000 and get
                                // "..." appended, so the rest is not written. Control characters
                                // are left as they are here.
                                if (dane.Length > 1000) dane = dane.Substring(0, 1000) + "...";
                                dane = dane.Replace("'", "''");
                                dane = dane.Replace("\n", "<%10%>");
                                dane = dane.Replace("\r", "<%13%>");
                                dane = dane.Replace(",,", "<%,%>");
                                dane = dane.Replace("\"", "<%34%>");
                                linia = linia + "'" + dane + "'";
                                break;
                            case "DATETIME":
                                DateTime dtime = (DateTime)drtab[i];
                                // Dates use the invariant style-121 text with milliseconds, so
                                // they read back the same on any machine culture.
                                linia = linia + "CONVERT(DATETIME, '" + dtime.ToString("yyyy-MM-dd HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture) + "', 121)";
                                break;
                            case "BIT":
                                // A boolean's ToString gives "True" or "False", which becomes 1 or
                                // 0 here.
                                linia = linia + (drtab.ItemArray[i].ToString().ToUpper() == "TRUE" ? "1" : "0");
                                break;
                            case "DECIMAL":
                            case "MONEY":
                            case "FLOAT":
                            case "NUMERIC":
                            case "REAL":
                                string st = drtab.ItemArray[i].ToString();
                                // Numbers are written in the current culture, so a comma decimal
                                // separator is turned into a dot: 12,5 becomes 12.5.
                                linia = linia + st.Replace(",", ".");
                                break;
                            case "INT":
                            case "BIGINT":
                            case "SMALLINT":
                                linia = linia + drtab.ItemArray[i].ToString();
                                break;
                            case "BINARY":
                                // Binary columns become a hex literal that CONVERT style 1 turns
                                // back into bytes on import; see ByteArrayToString.
                                linia = linia + "convert(VARBINARY(MAX), '0x" + ByteArrayToString((byte[])drtab[dp.nazwa]) + "', 1)";
                                break;
                        }
                    i++;
                    // il counts values across all rows, so DoEvents runs once per 100 values
                    // written.
                    if (++il >= 100)
                    {
                        il = 0;
                        Application.DoEvents();
                    }
                }
                licznik++;
                lLicznik.Text = tabela + " - " + licznik.ToString();
                lLicznik.Refresh();
                wriobj.WriteLine(linia);
                if (image)
                {
                    // Each row with a non-null image gets a file named "Image" followed by "-_-"
                    // and each primary key value. Key 7 gives "Image-_-7", and keys 3 and 9 give
                    // "Image-_-3-_-9". Importuj splits the name on "-_-" to rebuild its where
                    // clause.
                    if (drtab[polygraf] != DBNull.Value)
                    {
                        // CreateSubdirectory on an existing folder does not fail, so it runs for
                        // every row that has an image.
                        di.CreateSubdirectory(tabela + "_IMAGES");
                        ArrayList alpk = analBazy.DajPKTabeli(tabela);
                        string nazwa = "Image";
                        for (int l = 0; l < alpk.Count; l++)
                        {
                            nazwa = nazwa + "-_-" + drtab[alpk[l].ToString()].ToString();
                        }
                        System.IO.FileStream fsImg = new System.IO.FileStream(di.FullName + "\\" + tabela + "_IMAGES\\" + nazwa, System.IO.FileMode.Create);
                        System.IO.BinaryWriter wrimgobj = new System.IO.BinaryWriter(fsImg);
                        wrimgobj.Write((byte[])drtab[polygraf]);
                        wrimgobj.Close();
                        fsImg.Close();
                    }
                }
            }
            wriobj.Close();
            db.ZamknijPolaczenie();
            lLicznik.Text = "";
        }

        /// <summary>
        /// Returns lower-case hex with two digits per byte and no separators: {0x0A, 0xFF} gives
        /// "0aff", and an empty array gives an empty string.
        /// </summary>
        public static string ByteArrayToString(byte[] ba)
        {
            System.Text.StringBuilder hex = new System.Text.StringBuilder(ba.Length * 2);
            foreach (byte b in ba)
                hex.AppendFormat("{0:x2}", b);
            return hex.ToString();
        }

        /// <summary>
        /// Restores one table from selectedPath\tabela.txt. It deletes all the table's rows and
        /// inserts the file's lines within one transaction, then loads image files for its IMAGE
        /// column. A missing or unreadable file leaves the table untouched. When no row failed, the
        /// file gets a .wczytano suffix.
        /// </summary>
        private void Importuj(AnalizaBazySql analBazy, string tabela, string selectedPath, Label slad)
        {
            string zap, linia, sciezkaIn, polecenie;
            bool blad = false;
            bool image = false;
            string polygraf = "";
            sciezkaIn = selectedPath + "\\" + tabela + ".txt";

            if (!System.IO.File.Exists(sciezkaIn)) return;

            System.IO.StreamReader sr = null;
            try
            {
                sr = new System.IO.StreamReader(sciezkaIn, System.Text.Encoding.Default);
            }
            catch
            {
                return;
            }
            ArrayList al = analBazy.DajDefPolTabeli(tabela);
            foreach (DefPolTabeli dp in al)
            {
                if (dp.typ.ToUpper() == "IMAGE")
                {
                    image = true;
                    polygraf = dp.nazwa;
                }
            }
            ArrayList alpk = analBazy.DajPKTabeli(tabela);
            DostepBd db = Module1.db;
            DajStringSQL dajStringSQL = new DajStringSQL(analBazy);

            int licznik = 0;
            int doLicz = 0;
            bool ident = true;
            string ident0 = "";
            try
            {
                // Same IDENTITY_INSERT handling as the older import: a failure here means the
                // inserts run without the setting.
                db.PolBezW("set IDENTITY_INSERT " + tabela + " on\r\n");
                ident0 = "set IDENTITY_INSERT " + tabela + " on\r\n; ";
            }
            catch (Exception)
            {
                ident = false;
            }
            zap = "";
            polecenie = "";
            try
            {
                if ((zap = sr.ReadLine()) != null)
                {
                    zap = ident0 + "insert into [" + tabela + "] (" + zap + ") values (";
                    db.OtworzPolaczenie();
                    db.OtworzTransakcje();
                    // The delete runs inside the transaction, so a failure outside the per-row
                    // handling rolls the table back to its old rows. An error handled per row
                    // still ends in a commit, leaving only the rows inserted before it.
                    db.PolBezW("delete from " + tabela);
                    bool p = true;
                    while ((linia = sr.ReadLine()) != null & p)
                    {
                        doLicz++;
                        if (doLicz > 1000)
                        {
                            doLicz = 0;
                            Application.DoEvents();
                        }

                        if ((++licznik % 100) == 0)
                        {
                            slad.Text = tabela + " - " + licznik.ToString();
                            slad.Refresh();
                        }
                        if (linia.Length > 0)
                        {
                            // Same decoding as the older import plus one last step. Bare double
                            // quotes are stripped before <%34%> is turned back into ", so quotes
                            // from the original text survive: 'say <%34%>hi<%34%>' becomes 'say
                            // "hi"'.
                            linia = linia.Replace(",,", ",null,");
                            if (linia[linia.Length - 1] == ',') linia = linia + "null";
                            linia = linia.Replace("<%10%>", "\n");
                            linia = linia.Replace("<%13%>", "\r");
                            linia = linia.Replace("<%,%>", ",,");
                            linia = linia.Replace("\"", "");
                            linia = linia.Replace("<%34%>", "\"");
                            polecenie = zap + linia + ")";
                            try
                            {
                                db.PolBezW(polecenie);
                            }
                            catch (Exception e)
                            {
                                // Same per-row policy as the older import: duplicate keys are
                                // skipped silently, a foreign key failure asks, and anything else
                                // stops reading.
                                if (!blad)
                                {
                                    if (e.Message.Contains("FOREIGN KEY"))
                                    {
                                        if (MessageBox.Show(e.Message + "." + Environment.NewLine + polecenie + Environment.NewLine + "Kontynuować wczytywanie pliku?", "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                                        {
                                            p = false;
                                            blad = true;
                                        }
                                    }
                                    else if (!e.Message.Contains("duplicate key"))
                                    {
                                        blad = true;
                                        p = false;
                                        MessageBox.Show(e.Message + Environment.NewLine + "linia=" + polecenie);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                db.ZamknijTransakcje(false);
                db.ZamknijPolaczenie();
                sr.Close();
                Cursor.Show();
                MessageBox.Show("Wczytanie nie powiodło się (" + tabela + ")", "Błąd!",
                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                slad.Visible = false;
                if (ident) db.PolBezW("set IDENTITY_INSERT " + tabela + " off\r\n");
                return;
            }
            db.ZamknijTransakcje(true);
            db.ZamknijPolaczenie();
            sr.Close();
            // A file is renamed only when no row failed. Otherwise it stays for another run, which
            // deletes the table again first.
            if (!blad)
            {
                System.IO.File.Delete(sciezkaIn + ".wczytano");
                System.IO.File.Move(sciezkaIn, sciezkaIn + ".wczytano");
            }
            Cursor.Show();
            if (ident) db.PolBezW("set IDENTITY_INSERT " + tabela + " off\r\n");
            // Images are loaded after the commit, outside the transaction, one update per file in
            // tabela_IMAGES.
            if (image)
            {
                ArrayList kolumnyPK = analBazy.DajPKTabeli(tabela);
                System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(selectedPath + "\\" + tabela + "_IMAGES");
                if (di.Exists)
                {
                    System.IO.FileInfo[] fi = di.GetFiles("*.*");
                    foreach (System.IO.FileInfo fia in fi)
                    {
                        // The name parts after "Image" give the key values in DajPKTabeli order.
                        // "Image-_-7" with key column Id gives "update T set Pic = @0 where
                        // [Id]='7'". A name with fewer parts than key columns makes strpk[i1 + 1]
                        // throw.
                        string[] strpk = fia.Name.Split(new string[] { "-_-" }, StringSplitOptions.None);
                        System.IO.FileStream fs = new System.IO.FileStream(fia.FullName, System.IO.FileMode.Open);
                        byte[] imgdata = new byte[fia.Length];
                        // Reads the whole file with a single Read call into a buffer of the file's
                        // length, which is cast to int.
                        fs.Read(imgdata, 0, (int)fia.Length);
                        fs.Close();
                        string polecenieObrazu = "update " + tabela + " set " + polygraf + " = @0 where ";
                        for (int i1 = 0; i1 < kolumnyPK.Count; i1++)
                        {
                            if (i1 > 0) polecenieObrazu = polecenieObrazu + " and ";
                            polecenieObrazu = polecenieObrazu + "[" + kolumnyPK[i1].ToString() + "]='" + strpk[i1 + 1] + "'";
                        }
                        // The bytes go as binary parameter @0, with the size set to their length.
                        db.PolBezW(polecenieObrazu, imgdata != null ? imgdata : (object)DBNull.Value, System.Data.DbType.Binary, imgdata == null ? 1 : imgdata.Length);
                    }
                }
            }
        }

        /// <summary>
        /// Shows FrmZapiszDaneOPracachSerwisowych modally, and the using block disposes it once the
        /// dialog closes.
        /// </summary>
        public void ZapiszStartStop()
        {
            using (FrmZapiszDaneOPracachSerwisowych frm = new FrmZapiszDaneOPracachSerwisowych())
            {
                frm.ShowDialog();
            }

        }
    }
}
