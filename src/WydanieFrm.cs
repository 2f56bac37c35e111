/*
 * Dialog that issues a product to the current meal. The constructor loads the product and its
 * default waste percent, then fills a typed dataset with the deliveries available on the current
 * date and ticks them all. On Wydaj the quantity is validated, and outside planning mode the
 * ticked stock must cover it. The meal is then created if needed, and either the plan row is
 * written or increased, or the store issues from the ticked rows of the same dataset. The window
 * closes with OK only on success; a failure keeps it open and reloads the deliveries.
 */
using System;
using System.Windows.Forms;

namespace Obiadek43
{
    /// <summary>
    /// Issues a product to the current meal from the ticked deliveries (oldest first), with the
    /// waste percent; the meal is created first when it does not exist. In planning mode the issue
    /// is written as a WydanieNext row and the store is not touched.
    /// </summary>
    internal class WydanieFrm : Form
    {
        private Label lblProdukt;
        private DataGridView dgvDostawy;
        private Label lblIlosc;
        private NumericUpDown nudIlosc;
        private Label lblOdpad;
        private NumericUpDown nudOdpad;
        private Button btnWydaj;
        private Button btnAnuluj;

        private GlownaCntrl cntrl;
        private Produkty produkt;
        /// <summary>
        /// The grid is bound to ds.SWyd, and the same dataset goes to WydanieZMagazynu, so the
        /// ticks in the grid decide which deliveries are drawn.
        /// </summary>
        private DSDostawyDoWydania ds = new DSDostawyDoWydania();

        internal WydanieFrm(GlownaCntrl cntrl, int idProduktu)
        {
            InitializeComponent();
            this.cntrl = cntrl;
            produkt = Produkty.DajObiekt(Module1.podmiot, idProduktu);
            lblProdukt.Text = produkt.nazwa + " (" + produkt.jedn + ")";
            // A product with no waste percent starts at 0.
            nudOdpad.Value = produkt.odpad ?? 0;
            WczytajDostawy();
            dgvDostawy.DataSource = ds.SWyd;
            // In planning mode the store is not touched, so the deliveries cannot be changed.
            dgvDostawy.Enabled = !Module1.nextPosilek;
        }

        private void WczytajDostawy()
        {
            // Clearing first keeps a reload after a failed issue from duplicating rows.
            ds.SWyd.Clear();
            Wydanie.DajDostawyDoWydaniaProduktu(Module1.podmiot, produkt.idProduktu.Value, Module1.BIEZACA_DATA, ds);
            // Every delivery starts ticked; the user unticks the ones not to use.
            foreach (DSDostawyDoWydania.SWydRow r in ds.SWyd.Rows)
                r.Zaznaczona = true;
        }

        private void InitializeComponent()
        {
            this.lblProdukt = new System.Windows.Forms.Label();
            this.dgvDostawy = new System.Windows.Forms.DataGridView();
            this.lblIlosc = new System.Windows.Forms.Label();
            this.nudIlosc = new System.Windows.Forms.NumericUpDown();
            this.lblOdpad = new System.Windows.Forms.Label();
            this.nudOdpad = new System.Windows.Forms.NumericUpDown();
            this.btnWydaj = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDostawy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIlosc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOdpad)).BeginInit();
            this.SuspendLayout();
            // 
            // lblProdukt
            // 
            this.lblProdukt.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblProdukt.Location = new System.Drawing.Point(12, 10);
            this.lblProdukt.Name = "lblProdukt";
            this.lblProdukt.Size = new System.Drawing.Size(660, 24);
            this.lblProdukt.TabIndex = 0;
            // 
            // dgvDostawy
            // 
            this.dgvDostawy.AllowUserToAddRows = false;
            this.dgvDostawy.AllowUserToDeleteRows = false;
            this.dgvDostawy.Location = new System.Drawing.Point(12, 40);
            this.dgvDostawy.Name = "dgvDostawy";
            this.dgvDostawy.RowHeadersVisible = false;
            this.dgvDostawy.Size = new System.Drawing.Size(660, 180);
            this.dgvDostawy.TabIndex = 1;
            // 
            // lblIlosc
            // 
            this.lblIlosc.AutoSize = true;
            this.lblIlosc.Location = new System.Drawing.Point(12, 235);
            this.lblIlosc.Name = "lblIlosc";
            this.lblIlosc.TabIndex = 2;
            this.lblIlosc.Text = "Ilość:";
            // 
            // nudIlosc
            // 
            this.nudIlosc.DecimalPlaces = 3;
            this.nudIlosc.Location = new System.Drawing.Point(110, 232);
            this.nudIlosc.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            this.nudIlosc.Name = "nudIlosc";
            this.nudIlosc.Size = new System.Drawing.Size(110, 22);
            this.nudIlosc.TabIndex = 3;
            // 
            // lblOdpad
            // 
            this.lblOdpad.AutoSize = true;
            this.lblOdpad.Location = new System.Drawing.Point(240, 235);
            this.lblOdpad.Name = "lblOdpad";
            this.lblOdpad.TabIndex = 4;
            this.lblOdpad.Text = "Odpad %:";
            // 
            // nudOdpad
            // 
            this.nudOdpad.DecimalPlaces = 2;
            this.nudOdpad.Location = new System.Drawing.Point(320, 232);
            this.nudOdpad.Name = "nudOdpad";
            this.nudOdpad.Size = new System.Drawing.Size(80, 22);
            this.nudOdpad.TabIndex = 5;
            // 
            // btnWydaj
            // 
            this.btnWydaj.Location = new System.Drawing.Point(466, 270);
            this.btnWydaj.Name = "btnWydaj";
            this.btnWydaj.Size = new System.Drawing.Size(100, 30);
            this.btnWydaj.TabIndex = 6;
            this.btnWydaj.Text = "&Wydaj";
            this.btnWydaj.Click += new System.EventHandler(this.btnWydaj_Click);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(572, 270);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(100, 30);
            this.btnAnuluj.TabIndex = 7;
            this.btnAnuluj.Text = "&Anuluj";
            // 
            // WydanieFrm
            // 
            this.AcceptButton = this.btnWydaj;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(684, 312);
            this.Controls.Add(this.lblProdukt);
            this.Controls.Add(this.dgvDostawy);
            this.Controls.Add(this.lblIlosc);
            this.Controls.Add(this.nudIlosc);
            this.Controls.Add(this.lblOdpad);
            this.Controls.Add(this.nudOdpad);
            this.Controls.Add(this.btnWydaj);
            this.Controls.Add(this.btnAnuluj);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WydanieFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Wydanie produktu do posiłku";
            ((System.ComponentModel.ISupportInitialize)(this.dgvDostawy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIlosc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOdpad)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnWydaj_Click(object sender, EventArgs e)
        {
            // Commits a checkbox still being edited so its Zaznaczona value is counted.
            dgvDostawy.EndEdit();
            decimal ilosc = nudIlosc.Value;
            if (ilosc <= 0)
            {
                MessageBox.Show("Podaj ilość do wydania", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!Module1.nextPosilek)
            {
                // Sums Stan over ticked rows: ticked 2.000 and 1.500 cover an issue of 3.500 but
                // refuse 4.000.
                decimal zaznaczone = 0;
                foreach (DSDostawyDoWydania.SWydRow r in ds.SWyd.Rows)
                    if (r.Zaznaczona) zaznaczone += r.Stan;
                if (zaznaczone < ilosc)
                {
                    MessageBox.Show("Zaznaczone dostawy mają " + zaznaczone.ToString("n3") + " " + produkt.jedn + " - za mało do wydania " + ilosc.ToString("n3") + " " + produkt.jedn,
                        "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            // The meal must exist before anything is written; a non-empty string is the error.
            string blad = cntrl.UtworzPosilek();
            if (blad.Length > 0)
            {
                MessageBox.Show(blad, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                if (Module1.nextPosilek)
                {
                    // A second plan of the product for the meal adds to the first.
                    WydanieNext plan = WydanieNext.DajObiekt(Module1.podmiot, Module1.BIEZACA_DATA, Module1.TypPosilku, produkt.idProduktu);
                    // The plan stores the kept fraction: 12.5% waste gives 0.125 and a factor of
                    // 0.875, and 12.55% rounds 0.1255 to 0.126 and gives 0.874.
                    if (plan == null)
                        new WydanieNext(Module1.podmiot, Module1.BIEZACA_DATA, Module1.TypPosilku, produkt.idProduktu, ilosc,
                            1 - Math.Round(nudOdpad.Value / 100, 3, MidpointRounding.AwayFromZero), 0, "", DateTime.Now).Dopisz();
                    else
                    {
                        // Only the quantity grows; the first plan's waste factor is kept.
                        plan.ilosc += ilosc;
                        plan.Modyfikuj();
                    }
                }
                else
                    Module1.MagObj.WydanieZMagazynu(produkt.idProduktu.Value, ilosc, nudOdpad.Value, Module1.BIEZACA_DATA, ds);
            }
            catch (Exception ex)
            {
                // The issue was rolled back: the deliveries are read again with their stock.
                MessageBox.Show(ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                WczytajDostawy();
                return;
            }
            // OK is set only after a successful write, so the caller can tell an issue from a
            // cancel.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
