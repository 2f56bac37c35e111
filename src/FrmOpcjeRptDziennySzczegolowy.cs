/*
 * Lets the user pick a day and one meal group; its list helpers are shared with the consumption
 * report's form. WypelnijGrupy fills the list and JednaGrupa keeps at most one item ticked. Drukuj
 * then calls UstawGrupe, which hands the ticked item to CtrlRaporty.UstawWybranaGrupa. As in the
 * other option forms, anuluj is set on opening and cleared only by Drukuj.
 */
using System;
using System.Windows.Forms;

namespace Obiadek43
{
    /// <summary>
    /// Options of the daily reports (1, 2 and 3): the day and the meal group. The first item of
    /// the list means every group; only one item can be ticked.
    /// </summary>
    internal class FrmOpcjeRptDziennySzczegolowy : Form
    {
        private Label lblDzien;
        private DateTimePicker dtpDzien;
        private Label lblGrupy;
        private CheckedListBox clbGrupy;
        private Button btnDrukuj;
        private Button btnAnuluj;

        private CtrlRaporty ctrl;

        public FrmOpcjeRptDziennySzczegolowy(CtrlRaporty ctrl, string tytul)
        {
            InitializeComponent();
            this.ctrl = ctrl;
            Text = tytul;
            ctrl.anuluj = true;
            dtpDzien.Value = ctrl.vData;
            WypelnijGrupy(ctrl, clbGrupy);
        }

        private void InitializeComponent()
        {
            this.lblDzien = new System.Windows.Forms.Label();
            this.dtpDzien = new System.Windows.Forms.DateTimePicker();
            this.lblGrupy = new System.Windows.Forms.Label();
            this.clbGrupy = new System.Windows.Forms.CheckedListBox();
            this.btnDrukuj = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblDzien
            // 
            this.lblDzien.AutoSize = true;
            this.lblDzien.Location = new System.Drawing.Point(12, 15);
            this.lblDzien.Name = "lblDzien";
            this.lblDzien.Text = "Dzień:";
            // 
            // dtpDzien
            // 
            this.dtpDzien.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDzien.Location = new System.Drawing.Point(130, 12);
            this.dtpDzien.Name = "dtpDzien";
            this.dtpDzien.Size = new System.Drawing.Size(130, 24);
            this.dtpDzien.TabIndex = 0;
            // 
            // lblGrupy
            // 
            this.lblGrupy.AutoSize = true;
            this.lblGrupy.Location = new System.Drawing.Point(12, 50);
            this.lblGrupy.Name = "lblGrupy";
            this.lblGrupy.Text = "Grupa posiłków:";
            // 
            // clbGrupy
            // 
            this.clbGrupy.CheckOnClick = true;
            this.clbGrupy.Location = new System.Drawing.Point(130, 48);
            this.clbGrupy.Name = "clbGrupy";
            this.clbGrupy.Size = new System.Drawing.Size(300, 110);
            this.clbGrupy.TabIndex = 1;
            this.clbGrupy.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(FrmOpcjeRptDziennySzczegolowy.JednaGrupa);
            // 
            // btnDrukuj
            // 
            this.btnDrukuj.Location = new System.Drawing.Point(200, 172);
            this.btnDrukuj.Name = "btnDrukuj";
            this.btnDrukuj.Size = new System.Drawing.Size(110, 30);
            this.btnDrukuj.TabIndex = 2;
            this.btnDrukuj.Text = "Drukuj";
            this.btnDrukuj.Click += new System.EventHandler(this.btnDrukuj_Click);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(320, 172);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(110, 30);
            this.btnAnuluj.TabIndex = 3;
            this.btnAnuluj.Text = "Anuluj";
            // 
            // FrmOpcjeRptDziennySzczegolowy
            // 
            this.AcceptButton = this.btnDrukuj;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(444, 214);
            this.Controls.Add(this.lblDzien);
            this.Controls.Add(this.dtpDzien);
            this.Controls.Add(this.lblGrupy);
            this.Controls.Add(this.clbGrupy);
            this.Controls.Add(this.btnDrukuj);
            this.Controls.Add(this.btnAnuluj);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOpcjeRptDziennySzczegolowy";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Fills the list with "Wszystkie grupy" and the meal groups as "[00001] name", the form
        /// CtrlRaporty.UstawWybranaGrupa reads back, and ticks the first item.
        /// </summary>
        internal static void WypelnijGrupy(CtrlRaporty ctrl, CheckedListBox clb)
        {
            clb.Items.Add("Wszystkie grupy", true);
            // Groups come from ctrl.DajGrupy into a fresh data set. Ids are padded to five digits,
            // so 12 shows as [00012].
            foreach (DSGrupyDefPosilkow.GrupyPosilkowRow r in ctrl.DajGrupy(new DSGrupyDefPosilkow()).GrupyPosilkow.Rows)
                clb.Items.Add("[" + r.IdGrupy.ToString("00000") + "] " + r.NazwaGrupy, false);
        }

        /// <summary>Ticking an item unticks the others.</summary>
        internal static void JednaGrupa(object sender, ItemCheckEventArgs e)
        {
            CheckedListBox clb = (CheckedListBox)sender;
            // Unticking needs no work; only a new tick clears the rest. ItemCheck fires before the
            // change, so e.Index is skipped. Each SetItemChecked on another item raises ItemCheck
            // again with Unchecked, which returns here at once.
            if (e.NewValue != CheckState.Checked)
                return;
            for (int i = 0; i < clb.Items.Count; i++)
                if (i != e.Index && clb.GetItemChecked(i))
                    clb.SetItemChecked(i, false);
        }

        /// <summary>Sets the chosen group; with nothing ticked every group counts.</summary>
        internal static void UstawGrupe(CtrlRaporty ctrl, CheckedListBox clb)
        {
            // Ticking item 0 raises JednaGrupa too, which finds nothing else ticked.
            if (clb.CheckedItems.Count == 0)
                clb.SetItemChecked(0, true);
            ctrl.UstawWybranaGrupa(clb);
        }

        private void btnDrukuj_Click(object sender, EventArgs e)
        {
            ctrl.vData = dtpDzien.Value.Date;
            UstawGrupe(ctrl, clbGrupy);
            ctrl.anuluj = false;
            Close();
        }
    }
}
