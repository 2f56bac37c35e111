/*
 * Collects a period and one meal group, then builds and shows the period menu report. The
 * constructor defaults the period to the current week and fills the group list through
 * FrmOpcjeRptDziennySzczegolowy. The Pokaż click copies the choices into the shared CtrlRaporty,
 * asks it for the menu data and hands a freshly built report back to it for display.
 */
using System;
using System.Windows.Forms;

namespace Obiadek43
{
    /// <summary>
    /// The menu for a period: the meals of the period (of one meal group or all) with their menus,
    /// shown as a report.
    /// </summary>
    internal class FrmJadlospisZaOkres : Form
    {
        private Label lblOd;
        private DateTimePicker dtpOd;
        private Label lblDo;
        private DateTimePicker dtpDo;
        private Label lblGrupy;
        private CheckedListBox clbGrupy;
        private Button btnPokaz;
        private Button btnZamknij;

        private CtrlRaporty ctrl;

        public FrmJadlospisZaOkres(CtrlRaporty ctrl)
        {
            InitializeComponent();
            this.ctrl = ctrl;
            // Goes back to Monday: (DayOfWeek + 6) % 7 counts the days since Monday, so a Sunday
            // (0) steps back 6 days and a Wednesday (3) steps back 2; the next line then ends the
            // period on Sunday.
            dtpOd.Value = Module1.BIEZACA_DATA.AddDays(-(((int)Module1.BIEZACA_DATA.DayOfWeek + 6) % 7));
            dtpDo.Value = dtpOd.Value.AddDays(6);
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
            this.btnPokaz = new System.Windows.Forms.Button();
            this.btnZamknij = new System.Windows.Forms.Button();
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
            // btnPokaz
            // 
            this.btnPokaz.Location = new System.Drawing.Point(200, 172);
            this.btnPokaz.Name = "btnPokaz";
            this.btnPokaz.Size = new System.Drawing.Size(110, 30);
            this.btnPokaz.TabIndex = 3;
            this.btnPokaz.Text = "Pokaż";
            this.btnPokaz.Click += new System.EventHandler(this.btnPokaz_Click);
            // 
            // btnZamknij
            // 
            this.btnZamknij.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnZamknij.Location = new System.Drawing.Point(320, 172);
            this.btnZamknij.Name = "btnZamknij";
            this.btnZamknij.Size = new System.Drawing.Size(110, 30);
            this.btnZamknij.TabIndex = 4;
            this.btnZamknij.Text = "Zamknij";
            // 
            // FrmJadlospisZaOkres
            // 
            this.AcceptButton = this.btnPokaz;
            this.CancelButton = this.btnZamknij;
            this.ClientSize = new System.Drawing.Size(444, 214);
            this.Controls.Add(this.lblOd);
            this.Controls.Add(this.dtpOd);
            this.Controls.Add(this.lblDo);
            this.Controls.Add(this.dtpDo);
            this.Controls.Add(this.lblGrupy);
            this.Controls.Add(this.clbGrupy);
            this.Controls.Add(this.btnPokaz);
            this.Controls.Add(this.btnZamknij);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmJadlospisZaOkres";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Jadłospis za okres";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnPokaz_Click(object sender, EventArgs e)
        {
            ctrl.vDataOd = dtpOd.Value.Date;
            ctrl.vDataDo = dtpDo.Value.Date;
            FrmOpcjeRptDziennySzczegolowy.UstawGrupe(ctrl, clbGrupy);
            DSRaporty ds = ctrl.DajJadlospisy(new DSRaporty());
            C1.Win.C1Report.C1Report raport = RaportyFrm.NowyRaport("", "DataPosilku|Dzień|dd-MM-yyyy", "DzienTygodnia|Dzień tygodnia",
                "NazwaPosilku|Posiłek", "Menu|Jadłospis");
            raport.Fields.Add("Okres", "Okres: od " + ctrl.vDataOd.ToString("dd-MM-yyyy") + " do " + ctrl.vDataDo.ToString("dd-MM-yyyy"));
            raport.Fields.Add("Grupa", "Grupa posiłków: " + clbGrupy.CheckedItems[0]);
            ctrl.PokazRaportNowy("Jadłospis za okres", raport, ds, "Posilki", this);
        }
    }
}
