/*
 * A fixed, always-on-top dialog that changes the stored password of the Podmioty object picked by
 * the podmiot value from Module1. Zapisz, or the Enter key as AcceptButton, passes the three boxes
 * to ZmienHaslo. ZmienHaslo returns an empty string on success and a warning text otherwise.
 * Success sets zmienionoHaslo and closes the form, while Zamknij or Escape closes it with
 * DialogResult.Cancel.
 */
namespace Obiadek43 {
    using System;
    using System.Windows.Forms;
    using static Obiadek43.Module1;

    /// <summary>
    /// Changes the password of the current entity (Podmioty.hasloPodm) after checking the old one.
    /// </summary>
    public class ZmianaHasla : Form {
        public Label StareHasloLbl;
        public Label NoweHasloLbl;
        public Label PowtorzHasloLbl;
        private Infra.Formy.PasswordBox StareHasloTxt;
        private Infra.Formy.PasswordBox NoweHasloTxt;
        private Infra.Formy.PasswordBox PowtorzHasloTxt;
        public Button ZapiszBtn;
        public Button ZamknijBtn;
        /// <summary>
        /// Becomes true only after Modyfikuj has run, so callers can read it once the dialog
        /// closes.
        /// </summary>
        public bool zmienionoHaslo = false;

        public ZmianaHasla() {
            InitializeComponent();
        }

        private void InitializeComponent() {
            this.StareHasloLbl = new System.Windows.Forms.Label();
            this.NoweHasloLbl = new System.Windows.Forms.Label();
            this.PowtorzHasloLbl = new System.Windows.Forms.Label();
            this.StareHasloTxt = new Infra.Formy.PasswordBox();
            this.NoweHasloTxt = new Infra.Formy.PasswordBox();
            this.PowtorzHasloTxt = new Infra.Formy.PasswordBox();
            this.ZapiszBtn = new System.Windows.Forms.Button();
            this.ZamknijBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // StareHasloLbl
            // 
            this.StareHasloLbl.AutoSize = true;
            this.StareHasloLbl.Location = new System.Drawing.Point(12, 23);
            this.StareHasloLbl.Name = "StareHasloLbl";
            this.StareHasloLbl.Size = new System.Drawing.Size(92, 18);
            this.StareHasloLbl.TabIndex = 0;
            this.StareHasloLbl.Text = "Stare hasło:";
            // 
            // StareHasloTxt
            // 
            this.StareHasloTxt.Location = new System.Drawing.Point(170, 20);
            this.StareHasloTxt.Name = "StareHasloTxt";
            this.StareHasloTxt.Size = new System.Drawing.Size(197, 24);
            this.StareHasloTxt.TabIndex = 1;
            // 
            // NoweHasloLbl
            // 
            this.NoweHasloLbl.AutoSize = true;
            this.NoweHasloLbl.Location = new System.Drawing.Point(12, 58);
            this.NoweHasloLbl.Name = "NoweHasloLbl";
            this.NoweHasloLbl.Size = new System.Drawing.Size(94, 18);
            this.NoweHasloLbl.TabIndex = 2;
            this.NoweHasloLbl.Text = "Nowe hasło:";
            // 
            // NoweHasloTxt
            // 
            this.NoweHasloTxt.Location = new System.Drawing.Point(170, 55);
            this.NoweHasloTxt.Name = "NoweHasloTxt";
            this.NoweHasloTxt.Size = new System.Drawing.Size(197, 24);
            this.NoweHasloTxt.TabIndex = 3;
            // 
            // PowtorzHasloLbl
            // 
            this.PowtorzHasloLbl.AutoSize = true;
            this.PowtorzHasloLbl.Location = new System.Drawing.Point(12, 93);
            this.PowtorzHasloLbl.Name = "PowtorzHasloLbl";
            this.PowtorzHasloLbl.Size = new System.Drawing.Size(148, 18);
            this.PowtorzHasloLbl.TabIndex = 4;
            this.PowtorzHasloLbl.Text = "Powtórz nowe hasło:";
            // 
            // PowtorzHasloTxt
            // 
            this.PowtorzHasloTxt.Location = new System.Drawing.Point(170, 90);
            this.PowtorzHasloTxt.Name = "PowtorzHasloTxt";
            this.PowtorzHasloTxt.Size = new System.Drawing.Size(197, 24);
            this.PowtorzHasloTxt.TabIndex = 5;
            // 
            // ZapiszBtn
            // 
            this.ZapiszBtn.Location = new System.Drawing.Point(140, 135);
            this.ZapiszBtn.Name = "ZapiszBtn";
            this.ZapiszBtn.Size = new System.Drawing.Size(108, 31);
            this.ZapiszBtn.TabIndex = 6;
            this.ZapiszBtn.Text = "Zapisz";
            this.ZapiszBtn.UseVisualStyleBackColor = true;
            this.ZapiszBtn.Click += new System.EventHandler(this.ZapiszBtn_Click);
            // 
            // ZamknijBtn
            // 
            this.ZamknijBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ZamknijBtn.Location = new System.Drawing.Point(259, 135);
            this.ZamknijBtn.Name = "ZamknijBtn";
            this.ZamknijBtn.Size = new System.Drawing.Size(108, 31);
            this.ZamknijBtn.TabIndex = 7;
            this.ZamknijBtn.Text = "Zamknij";
            this.ZamknijBtn.UseVisualStyleBackColor = true;
            // 
            // ZmianaHasla
            // 
            this.AcceptButton = this.ZapiszBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.ZamknijBtn;
            this.ClientSize = new System.Drawing.Size(384, 181);
            this.Controls.Add(this.StareHasloLbl);
            this.Controls.Add(this.StareHasloTxt);
            this.Controls.Add(this.NoweHasloLbl);
            this.Controls.Add(this.NoweHasloTxt);
            this.Controls.Add(this.PowtorzHasloLbl);
            this.Controls.Add(this.PowtorzHasloTxt);
            this.Controls.Add(this.ZapiszBtn);
            this.Controls.Add(this.ZamknijBtn);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ZmianaHasla";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Zmiana hasła";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Checks the old password and that the new one was typed twice the same, then saves it.
        /// </summary>
        public string ZmienHaslo(string stareHaslo, string noweHaslo, string powtorzoneHaslo) {
            Podmioty podm = Podmioty.DajObiekt(podmiot);
            // This is an exact, case-sensitive string comparison, and it runs before the
            // new-password checks, so a wrong old password is reported first.
            if (podm.hasloPodm != stareHaslo)
                return "Niepoprawne hasło do bazy danych!";
            if (noweHaslo != powtorzoneHaslo)
                return "Nowe hasło i jego powtórzenie różnią się!";
            podm.hasloPodm = noweHaslo;
            // A null oper is turned into an empty string before Modyfikuj saves the object.
            if (podm.oper == null) podm.oper = "";
            podm.Modyfikuj();
            zmienionoHaslo = true;
            return "";
        }

        private void ZapiszBtn_Click(object sender, EventArgs e) {
            string blad = ZmienHaslo(StareHasloTxt.Text, NoweHasloTxt.Text, PowtorzHasloTxt.Text);
            // A non-empty result is the warning to show, and the dialog stays open with the focus
            // back on the old-password box.
            if (blad.Length > 0) {
                MessageBox.Show(blad, null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                StareHasloTxt.Focus();
                return;
            }
            MessageBox.Show("Hasło zostało zmienione.", null, MessageBoxButtons.OK, MessageBoxIcon.Information);
            Close();
        }
    }
}
