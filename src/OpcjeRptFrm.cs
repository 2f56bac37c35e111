/*
 * A dialog that collects the options for one report and hands them back through a shared
 * CtrlRaporty controller. On Shown it sets the title and the default dates from the controller. It
 * then shows only the panels that fit ctrl.typRaportu and resizes the window to suit. Drukuj
 * copies the chosen values back into controller fields and clears ctrl.anuluj, so the caller can
 * check anuluj after the dialog closes to tell print from cancel. For the product-card report, a
 * text box filters the product grid and arrow keys move its selection.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Obiadek43
{
    /// <summary>
    /// Okienko dialogowe dla opcji raportów
    /// Umożliwia ono sterowanie drukiem (w różny sposób, w zależności od wybranego raportu)
    /// </summary>
    public partial class OpcjeRptFrm : Form
    {
        /// <summary>
        /// Every handler reads or writes this controller, so it must be set before the form is
        /// shown.
        /// </summary>
        internal CtrlRaporty ctrl = null;

        /// <summary>
        /// Standardowy konstruktor formy
        /// </summary>
        /// <param name="pCtrl">Kontroler raportów</param>

        #region OpcjeRptFrm

        internal OpcjeRptFrm(CtrlRaporty pCtrl)
        {
            InitializeComponent();
            ctrl = pCtrl;
        }
        #endregion

        /// <summary>
        /// Wyświetl formę Opcji Raportu dla wskazanego raportu
        /// </summary>
        #region OpcjeRptFrm_Shown

        private void OpcjeRptFrm_Shown(object sender, EventArgs e)
        {
            Text = ctrl.nazwaRaportu;
            // Set first so that closing by any route other than Drukuj (the title-bar X, or Escape
            // through CancelButton) counts as a cancel; only btnDrukuj_Click sets it back to
            // false.
            ctrl.anuluj = true;

            //standardowa data początkowa
            datOD.Value = ctrl.vDataOd;
            //standardowa data końcowa
            datDO.Value = ctrl.vDataDo;

            //-- Opcje indywidualne zależnie od raportu --

            //Raport dzienny szczegółowy
            if (ctrl.typRaportu == CtrlRaporty.RAPORT_DZIENNY_SZCZEGOLOWY)
            {
                // The designer places this panel at (519, 48), which lies outside the
                // 518-pixel-wide window set below, so it is moved to the top left.
                pnlRaportDziennySzczegolowy.Location = new System.Drawing.Point(20, 12);
                pnlRaportDziennySzczegolowy.Visible = true;
                this.Size = new System.Drawing.Size(518, 245);
            }
            //Wybór produktu
            else if (ctrl.typRaportu == CtrlRaporty.KARTA_MATERIALOWA)
            {
                panel20.Visible = true;
                panel21.Visible = true;
                this.Size = new System.Drawing.Size(518, 350);
                // Paints the panels that were just made visible before the product load runs; that
                // load fills dsProdukty, which bds and the grid are bound to.
                this.Refresh();
                Produkty.DajProduktyDoInwentaryzacji(Module1.podmiot, dsProdukty);
                grid.Select();
                // Selecting row 0 gives bds a current row, then focus moves to the filter box so
                // typing filters at once.
                grid._UstawNaWierszu(0, true);
                tbxFiltr.Select();
            }
            //Raport do celów inwentaryzacji
            else if (ctrl.typRaportu == CtrlRaporty.BIEZACY_STAN_MAGAZYNU)
            {
                pnlDoCelowInwentaryzacji.Visible = true;
                pnlDoCelowInwentaryzacji.Location = new System.Drawing.Point(68, 8);
                this.Size = new System.Drawing.Size(540, 200);
                this.Refresh();
            }
            //Raport obrotowy za okres
            else if (ctrl.typRaportu == CtrlRaporty.BILANS_ZYWIENIOWY)
            {
                panel20.Visible = true;
                // Shifts the date panel down 30 pixels from its designer position, e.g. (6, 4)
                // becomes (6, 34).
                panel20.Location = new System.Drawing.Point(panel20.Location.X, panel20.Location.Y + 30);
                this.Size = new System.Drawing.Size(525, 200);
                this.Refresh();
            }
            //Raport obrotowy za okres wg grup CPV
            else if (ctrl.typRaportu == CtrlRaporty.OBROTY_WG_KATEGORII_CPV)
            {
                panel20.Visible = true;
                panel20.Location = new System.Drawing.Point(panel20.Location.X, panel20.Location.Y + 30);
                // Placed 50 pixels below the already shifted date panel, so with the designer
                // values it lands at (6, 84).
                pnlObrCPV.Location = new System.Drawing.Point(panel20.Location.X, panel20.Location.Y + 50);
                pnlObrCPV.Visible = true;
                this.Size = new System.Drawing.Size(525, 300);
                this.Refresh();
            }
            //Raport wartości dostaw i zakupów wg grup CPV
            else if (ctrl.typRaportu == CtrlRaporty.SPRAWDZENIE_FAKTUR_I_DOSTAW)
            {
                panel20.Visible = true;
                panel20.Location = new System.Drawing.Point(panel20.Location.X, panel20.Location.Y + 30);
                this.Size = new System.Drawing.Size(525, 200);
                this.Refresh();
            }
        }
        #endregion

        #region btnAnuluj_Click

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            ctrl.anuluj = true;
            Close();
        }
        #endregion

        #region btnDrukuj_Click

        private void btnDrukuj_Click(object sender, EventArgs e)
        {
            //Raport dzienny szczegółowy
            if (ctrl.typRaportu == CtrlRaporty.RAPORT_DZIENNY_SZCZEGOLOWY)
            {
                // Mapping is 0 for both groups together and 1 to 3 for a single group; when none
                // of the first three is checked, group 3 is assumed.
                if (opcjaObieGrupy.Checked) ctrl.wybranaGrupa = 0;
                else if (opcjaTylkoGrupa1.Checked) ctrl.wybranaGrupa = 1;
                else if (opcjaTylkoGrupa2.Checked) ctrl.wybranaGrupa = 2;
                else ctrl.wybranaGrupa = 3;
            }
            //Raport obrotowy za okres wg produktu
            else if (ctrl.typRaportu == CtrlRaporty.KARTA_MATERIALOWA)
            {
                // Takes the product from the row current in bds; with none (a filter that matches
                // nothing) the form stays open.
                if (bds.Current == null)
                {
                    MessageBox.Show("Nie zaznaczono produktu!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // The cast depends on bds being bound to the Produkty table of DSProdukty, as set
                // in the designer.
                ctrl.idProduktu = ((DSProdukty.ProduktyRow)((DataRowView)bds.Current).Row).IdProduktu;
                // .Date drops the time of day, so the controller gets midnight of each picked day.
                ctrl.vDataOd = datOD.Value.Date;
                ctrl.vDataDo = datDO.Value.Date;
            }
            //Raport do celów inwentaryzacji
            else if (ctrl.typRaportu == CtrlRaporty.BIEZACY_STAN_MAGAZYNU)
            {
                ctrl.opcja = cbxOpcja.Checked;
                ctrl.excel = cbxExcel.Checked;
            }
            //Raport obrotowy za okres
            else if (ctrl.typRaportu == CtrlRaporty.BILANS_ZYWIENIOWY)
            {
                ctrl.vDataOd = datOD.Value.Date;
                ctrl.vDataDo = datDO.Value.Date;
            }
            //Raport obrotowy za okres wg grup CPV
            else if (ctrl.typRaportu == CtrlRaporty.OBROTY_WG_KATEGORII_CPV)
            {
                ctrl.vDataOd = datOD.Value.Date;
                ctrl.vDataDo = datDO.Value.Date;
                ctrl.opcja = wg3znakow.Checked;
            }
            //Raport wartości dostaw i zakupu wg grup CPV
            else if (ctrl.typRaportu == CtrlRaporty.OBROTY_WG_DOSTAWCOW)
            {
                // Shown has no branch for this type, so the date panel stays hidden and the
                // pickers still hold the controller's own dates, which are written back with the
                // time cut off.
                ctrl.vDataOd = datOD.Value.Date;
                ctrl.vDataDo = datDO.Value.Date;
            }
            else if (ctrl.typRaportu == CtrlRaporty.SPRAWDZENIE_FAKTUR_I_DOSTAW)
            {
                ctrl.vDataOd = datOD.Value.Date;
                ctrl.vDataDo = datDO.Value.Date;
            }
            // Reached for every report type, including types with no branch above.
            ctrl.anuluj = false;
            Close();
        }

        #endregion

        #region tbxFiltr_TextChanged

        private void tbxFiltr_TextChanged(object sender, EventArgs e)
        {
            // Builds a DataView LIKE expression matching the text anywhere in Nazwa; an empty box
            // clears the filter and shows all rows.
            if (tbxFiltr.Text.Length > 0) bds.Filter = "Nazwa like '%" + EscapujLike(tbxFiltr.Text) + "%'";
            else bds.Filter = "";
        }

        /// <summary>
        /// Makes user text literal inside the LIKE pattern: the wildcards % and * and the bracket
        /// characters are wrapped in brackets, and an apostrophe is doubled so it cannot end the
        /// quoted string. For example, 50% becomes 50[%], and O'K becomes O''K.
        /// </summary>
        private static string EscapujLike(string tekst)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char znak in tekst)
            {
                if (znak == '[' || znak == ']' || znak == '*' || znak == '%') sb.Append('[').Append(znak).Append(']');
                else if (znak == '\'') sb.Append("''");
                else sb.Append(znak);
            }
            return sb.ToString();
        }
        #endregion

        #region tbxFiltr_KeyDown

        private void tbxFiltr_KeyDown(object sender, KeyEventArgs e)
        {
            // Moves the grid selection while focus stays in the filter box; Up is ignored on row
            // 0, and Down asks for the next index without a check here.
            if (e.KeyCode == Keys.Down) grid._UstawNaWierszu(grid._BiezacyRekordIndeks + 1, true);
            else if (e.KeyCode == Keys.Up && grid._BiezacyRekordIndeks > 0) grid._UstawNaWierszu(grid._BiezacyRekordIndeks - 1, true);
            // Puts the caret back at the end of the text after the arrow key.
            tbxFiltr.SelectionStart = tbxFiltr.Text.Length;
        }
        #endregion

        private void cbxExcel_CheckedChanged(object sender, EventArgs e)
        {
            // Makes the two check boxes mutually exclusive. Unchecking the other box fires its
            // handler, but that handler does nothing when unchecked, so the calls do not loop.
            if (cbxExcel.Checked) cbxOpcja.Checked = false;
        }

        private void cbxOpcja_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxOpcja.Checked) cbxExcel.Checked = false;
        }

        private void panel21_Paint(object sender, PaintEventArgs e)
        {

        }

        private void OpcjeRptFrm_Load(object sender, EventArgs e)
        {

        }
    }
}
