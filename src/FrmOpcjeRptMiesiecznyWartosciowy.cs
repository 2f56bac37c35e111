/*
 * Gathers the period, meal group and food flag of the consumption report, then prepares its
 * meal-type columns. Drukuj stores the dates and writes the food choice to Module1.zywnosc. It
 * resolves the group through the daily form's helpers and loads the meal definitions from
 * DefPosilkow. It then clears ctrl's columns and assigns them in row order.
 */
using System;
using System.Windows.Forms;

namespace Obiadek43
{
    /// <summary>
    /// Options of the consumption report (5): the period, the meal group and food or non-food.
    /// The meal types of the group (all types without a group), stocktaking aside, fill the
    /// report's group columns in the order of their numbers.
    /// </summary>
    internal class FrmOpcjeRptMiesiecznyWartosciowy : Form
    {
        private Label lblOd;
        private DateTimePicker dtpOd;
        private Label lblDo;
        private DateTimePicker dtpDo;
        private Label lblGrupy;
        private CheckedListBox clbGrupy;
        private RadioButton rbZywnosc;
        private RadioButton rbNieZywnosc;
        private Button btnDrukuj;
        private Button btnAnuluj;

        private CtrlRaporty ctrl;

        public FrmOpcjeRptMiesiecznyWartosciowy(CtrlRaporty ctrl)
        {
            InitializeComponent();
            this.ctrl = ctrl;
            Text = ctrl.nazwaRaportu;
            ctrl.anuluj = true;
            dtpOd.Value = new DateTime(ctrl.vDataOd.Year, ctrl.vDataOd.Month, 1);
            dtpDo.Value = ctrl.vDataDo;
            // The radio buttons start from the last food choice kept in Module1.zywnosc, which
            // Drukuj updates.
            rbZywnosc.Checked = Module1.zywnosc;
            rbNieZywnosc.Checked = !Module1.zywnosc;
            FrmOpcjeRptDziennySzczegolowy.WypelnijGrupy(ctrl, clbGrupy);
        }

        private void InitializeComponent()
        {
            this.lblOd = new System.Windows.Forms.Label();
            this.dtpOd = new System.Windows.Forms.DateTimePicker();
            this.lblDo = new System.Windows.Forms.Label();
            this.dtpDo = new System.Windows.Forms.DateTimePicker();
            this.lblGrupy = new System.Windows.Forms.Label();
            this.clbGrupy = new System.Windows.Forms.CheckedListBox();
            this.rbZywnosc = new System.Windows.Forms.RadioButton();
            this.rbNieZywnosc = new System.Windows.Forms.RadioButton();
            this.btnDrukuj = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblOd
            // 
            this.lblOd.AutoSize = true;
            this.lblOd.Location = new System.Drawing.Point(12, 15);
            this.lblOd.Name = "lblOd";
            this.lblOd.Text = "Za okres od:";
            // 
            // dtpOd
            // 
            this.dtpOd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpOd.Location = new System.Drawing.Point(130, 12);
            this.dtpOd.Name = "dtpOd";
            this.dtpOd.Size = new System.Drawing.Size(120, 24);
            this.dtpOd.TabIndex = 0;
            // 
            // lblDo
            // 
            this.lblDo.AutoSize = true;
            this.lblDo.Location = new System.Drawing.Point(265, 15);
            this.lblDo.Name = "lblDo";
            this.lblDo.Text = "do:";
            // 
            // dtpDo
            // 
            this.dtpDo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDo.Location = new System.Drawing.Point(310, 12);
            this.dtpDo.Name = "dtpDo";
            this.dtpDo.Size = new System.Drawing.Size(120, 24);
            this.dtpDo.TabIndex = 1;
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
            this.clbGrupy.TabIndex = 2;
            this.clbGrupy.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(FrmOpcjeRptDziennySzczegolowy.JednaGrupa);
            // 
            // rbZywnosc
            // 
            this.rbZywnosc.AutoSize = true;
            this.rbZywnosc.Location = new System.Drawing.Point(130, 168);
            this.rbZywnosc.Name = "rbZywnosc";
            this.rbZywnosc.TabIndex = 3;
            this.rbZywnosc.Text = "Żywność";
            // 
            // rbNieZywnosc
            // 
            this.rbNieZywnosc.AutoSize = true;
            this.rbNieZywnosc.Location = new System.Drawing.Point(260, 168);
            this.rbNieZywnosc.Name = "rbNieZywnosc";
            this.rbNieZywnosc.TabIndex = 4;
            this.rbNieZywnosc.Text = "Artykuły nieżywnościowe";
            // 
            // btnDrukuj
            // 
            this.btnDrukuj.Location = new System.Drawing.Point(200, 204);
            this.btnDrukuj.Name = "btnDrukuj";
            this.btnDrukuj.Size = new System.Drawing.Size(110, 30);
            this.btnDrukuj.TabIndex = 5;
            this.btnDrukuj.Text = "Drukuj";
            this.btnDrukuj.Click += new System.EventHandler(this.btnDrukuj_Click);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(320, 204);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(110, 30);
            this.btnAnuluj.TabIndex = 6;
            this.btnAnuluj.Text = "Anuluj";
            // 
            // FrmOpcjeRptMiesiecznyWartosciowy
            // 
            this.AcceptButton = this.btnDrukuj;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(444, 246);
            this.Controls.Add(this.lblOd);
            this.Controls.Add(this.dtpOd);
            this.Controls.Add(this.lblDo);
            this.Controls.Add(this.dtpDo);
            this.Controls.Add(this.lblGrupy);
            this.Controls.Add(this.clbGrupy);
            this.Controls.Add(this.rbZywnosc);
            this.Controls.Add(this.rbNieZywnosc);
            this.Controls.Add(this.btnDrukuj);
            this.Controls.Add(this.btnAnuluj);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOpcjeRptMiesiecznyWartosciowy";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnDrukuj_Click(object sender, EventArgs e)
        {
            ctrl.vDataOd = dtpOd.Value.Date;
            ctrl.vDataDo = dtpDo.Value.Date;
            Module1.zywnosc = rbZywnosc.Checked;
            FrmOpcjeRptDziennySzczegolowy.UstawGrupe(ctrl, clbGrupy);
            DSGrupyDefPosilkow ds = new DSGrupyDefPosilkow();
            // A wybranaGrupa of 0 loads the definitions of the whole entity (Module1.podmiot); any
            // other value loads only those of that group.
            if (ctrl.wybranaGrupa == 0)
                DefPosilkow.DajWszystko(Module1.podmiot, ds);
            else
                DefPosilkow.DajWszystkoGrupa(Module1.podmiot, ctrl.wybranaGrupa, ds);
            ctrl.ZerujGrupyPosilkow();
            // Only rows with Typ above zero take a column, and filling stops after six columns.
            // With types 0, 2 and 3, the 0 is skipped and 2 and 3 go to columns 0 and 1.
            int kolumna = 0;
            foreach (DSGrupyDefPosilkow.DefPosilkowRow r in ds.DefPosilkow.Rows)
                if (r.Typ > 0 && kolumna < 6)
                    ctrl.UstawGrupePosilku(kolumna++, r.Typ);
            ctrl.anuluj = false;
            Close();
        }
    }
}
