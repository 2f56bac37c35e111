/*
 * Runs the login dialog that must be passed before the program continues. On load it shows the
 * version caption and the current podmiot from shared static state. Dalej accepts the stored
 * password of that podmiot or either of two service passwords, then sets logowanieOK and closes.
 * Zakończ closes with logowanieOK false, and Zmień hasło hides this form while the ZmianaHasla
 * dialog runs.
 */
namespace Obiadek43 {
    using System; 
    using System.Drawing; 
    using System.ComponentModel; 
    using System.Windows.Forms; 
    using Narzedzia;
    using static Obiadek43.Module1;
    using static Podmioty;
    using static Infra.Formy.Utilites;

    public class IntroFrm : Form {
        public Button ZmienHasloBtn;
        public Button ZamknijBtn;
        public Button DalejBtn;
        public PictureBox Image1;
        public Label HasloLbl;
        public Label lblProductName;
        private PictureBox pictureBox;
        private Infra.Formy.PasswordBox HasloTxt;
        private TextBox tbxPodmiot;
        /// <summary>
        /// Set true only when DalejBtn_Click accepts a password. Zakończ sets it false, and Escape
        /// reaches the same handler through CancelButton.
        /// </summary>
        public bool logowanieOK = false;
        public Label label1;

        public IntroFrm() {
            InitializeComponent(); 
        }

       private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(IntroFrm));
            this.ZmienHasloBtn = new System.Windows.Forms.Button();
            this.ZamknijBtn = new System.Windows.Forms.Button();
            this.DalejBtn = new System.Windows.Forms.Button();
            this.HasloLbl = new System.Windows.Forms.Label();
            this.lblProductName = new System.Windows.Forms.Label();
            this.Image1 = new System.Windows.Forms.PictureBox();
            this.HasloTxt = new Infra.Formy.PasswordBox();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.tbxPodmiot = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.Image1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // ZmienHasloBtn
            // 
            this.ZmienHasloBtn.BackColor = System.Drawing.SystemColors.Control;
            this.ZmienHasloBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ZmienHasloBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ZmienHasloBtn.Location = new System.Drawing.Point(278, 348);
            this.ZmienHasloBtn.Name = "ZmienHasloBtn";
            this.ZmienHasloBtn.Size = new System.Drawing.Size(108, 31);
            this.ZmienHasloBtn.TabIndex = 16;
            this.ZmienHasloBtn.TabStop = false;
            this.ZmienHasloBtn.Text = "Zmień hasło";
            this.ZmienHasloBtn.UseVisualStyleBackColor = false;
            this.ZmienHasloBtn.Click += new System.EventHandler(this.ZmienHasloBtn_Click);
            // 
            // ZamknijBtn
            // 
            this.ZamknijBtn.BackColor = System.Drawing.SystemColors.Control;
            this.ZamknijBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ZamknijBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ZamknijBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ZamknijBtn.Location = new System.Drawing.Point(417, 348);
            this.ZamknijBtn.Name = "ZamknijBtn";
            this.ZamknijBtn.Size = new System.Drawing.Size(108, 31);
            this.ZamknijBtn.TabIndex = 8;
            this.ZamknijBtn.Text = "Zakończ";
            this.ZamknijBtn.UseVisualStyleBackColor = false;
            this.ZamknijBtn.Click += new System.EventHandler(this.ZamknijBtn_Click);
            // 
            // DalejBtn
            // 
            this.DalejBtn.BackColor = System.Drawing.SystemColors.Control;
            this.DalejBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.DalejBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.DalejBtn.Location = new System.Drawing.Point(417, 303);
            this.DalejBtn.Name = "DalejBtn";
            this.DalejBtn.Size = new System.Drawing.Size(108, 31);
            this.DalejBtn.TabIndex = 2;
            this.DalejBtn.Text = "Dalej >>";
            this.DalejBtn.UseVisualStyleBackColor = false;
            this.DalejBtn.Click += new System.EventHandler(this.DalejBtn_Click);
            // 
            // HasloLbl
            // 
            this.HasloLbl.AutoSize = true;
            this.HasloLbl.BackColor = System.Drawing.SystemColors.Control;
            this.HasloLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.HasloLbl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.HasloLbl.Location = new System.Drawing.Point(255, 234);
            this.HasloLbl.Name = "HasloLbl";
            this.HasloLbl.Size = new System.Drawing.Size(51, 18);
            this.HasloLbl.TabIndex = 15;
            this.HasloLbl.Text = "Hasło:";
            this.HasloLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblProductName
            // 
            this.lblProductName.BackColor = System.Drawing.SystemColors.Control;
            this.lblProductName.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProductName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblProductName.Location = new System.Drawing.Point(3, 10);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Size = new System.Drawing.Size(474, 32);
            this.lblProductName.TabIndex = 4;
            this.lblProductName.Text = "Product";
            this.lblProductName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Image1
            // 
            this.Image1.BackColor = System.Drawing.SystemColors.Control;
            this.Image1.Image = ((System.Drawing.Image)(resources.GetObject("Image1.Image")));
            this.Image1.Location = new System.Drawing.Point(362, 52);
            this.Image1.Name = "Image1";
            this.Image1.Size = new System.Drawing.Size(163, 158);
            this.Image1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Image1.TabIndex = 21;
            this.Image1.TabStop = false;
            // 
            // HasloTxt
            // 
            this.HasloTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.HasloTxt.Location = new System.Drawing.Point(328, 231);
            this.HasloTxt.Name = "HasloTxt";
            this.HasloTxt.Size = new System.Drawing.Size(197, 24);
            this.HasloTxt.TabIndex = 1;
            // 
            // pictureBox
            // 
            this.pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox.Image")));
            this.pictureBox.Location = new System.Drawing.Point(9, 52);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(236, 326);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox.TabIndex = 24;
            this.pictureBox.TabStop = false;
            // 
            // tbxPodmiot
            // 
            this.tbxPodmiot.Enabled = false;
            this.tbxPodmiot.Location = new System.Drawing.Point(328, 261);
            this.tbxPodmiot.Name = "tbxPodmiot";
            this.tbxPodmiot.Size = new System.Drawing.Size(58, 24);
            this.tbxPodmiot.TabIndex = 25;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.SystemColors.Control;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(254, 264);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 18);
            this.label1.TabIndex = 26;
            this.label1.Text = "Podmiot:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // IntroFrm
            // 
            this.AcceptButton = this.DalejBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.ZamknijBtn;
            this.ClientSize = new System.Drawing.Size(538, 389);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbxPodmiot);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.HasloTxt);
            this.Controls.Add(this.ZmienHasloBtn);
            this.Controls.Add(this.ZamknijBtn);
            this.Controls.Add(this.DalejBtn);
            this.Controls.Add(this.Image1);
            this.Controls.Add(this.HasloLbl);
            this.Controls.Add(this.lblProductName);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IntroFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.IntroFrm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Image1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private void IntroFrm_Load(object sender, EventArgs e) {
            Rejestracja = 0;
            lblProductName.Text = "Obiadek " + WERSJA_PROGRAMU;
            // The podmiot box is editable only if INFRA is already set when the form loads.
            tbxPodmiot.Enabled = INFRA;
            tbxPodmiot.Text = podmiot.ToString();
        }

        private void DalejBtn_Click(object sender, EventArgs e) {
            // Either service password switches on INFRA mode and skips the podmiot's own password.
            // The first one gives OperINFRA "XA" and the second gives "XB".
            INFRA = HasloTxt.Text == "<SERVICE_PASSWORD_1>" || HasloTxt.Text == "<SERVICE_PASSWORD_2>";
            bool infra = INFRA;
            if (infra) {
                OperINFRA = HasloTxt.Text == "<SERVICE_PASSWORD_1>" ? "XA" : "XB";
            }
            string haslo = DajObiekt(podmiot).hasloPodm;
            if (!infra && HasloTxt.Text != haslo && !infra) {
                MessageBox.Show("Niepoprawne hasło do bazy danych!", null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                HasloTxt.Text = "";
                HasloTxt.Focus();
            } else {
                logowanieOK = INFRA || HasloTxt.Text == haslo;
                if (!logowanieOK) {
                    MessageBox.Show("Niepoprawne hasło do bazy danych!", null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    HasloTxt.Text = "";
                    HasloTxt.Focus();
                } else {
                    Close();
                }
            }
        }

        private void ZamknijBtn_Click(object sender, EventArgs e) {
            logowanieOK = false;
            Close();
        }

        private void ZmienHasloBtn_Click(object sender, EventArgs e) {
            // The window position is saved and restored around the modal ZmianaHasla dialog. That
            // dialog is disposed before this form becomes visible again.
            var oldLocation = Location;
            Location = new Point(0, 0);
            Visible = false;
            using (var zmianaHasla = new ZmianaHasla()) {
                zmianaHasla.ShowDialog();
            }
            Visible = true;
            Location = oldLocation;
        }
    }

    // class
}// namespace
