/*
 * Modal dialog that adds or edits one meal definition inside the meal group given to the
 * constructor. The caller picks the mode by calling Dodaj or Zmien, which set modyfikacja, show
 * the dialog and return defPosilku once it closes. When the dialog opens, the Shown handler fills
 * the fields for that mode, and the OK handler reads the same flag to either insert a new record
 * or update the loaded one. In add mode the number field is prefilled, and in edit mode it is
 * locked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1Input;

namespace Obiadek43
{
  /// <summary>
  /// Formatka dodawania i poprawy definicji zestawu posiłków
  /// </summary>
  public class DefPosilkowDMFrm : Form
  {
    private GrupyPosilkow grupaPosilkow;
    /// <summary>
    /// Set by Dodaj or Zmien before ShowDialog, so the Shown and OK handlers always see the current
    /// mode.
    /// </summary>
    private bool modyfikacja;
    /// <summary>
    /// Returned to the caller: null after a cancelled or rejected add, otherwise the stored or
    /// edited definition.
    /// </summary>
    private DefPosilkow defPosilku;
    private Panel panel1;
    public Button btnAnuluj;
    public Button btnZapisz;
    private Label label2;
    private TextBox tbxNazwa;
    private Infra.Formy.InfraNumericEdit nedTyp;
    private Label label1;
    private IContainer components = null;

    private void InitializeComponent()
    {
      ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof (DefPosilkowDMFrm));
      this.panel1 = new Panel();
      this.btnAnuluj = new Button();
      this.btnZapisz = new Button();
      this.label2 = new Label();
      this.tbxNazwa = new TextBox();
      this.nedTyp = new Infra.Formy.InfraNumericEdit();
      this.label1 = new Label();
      this.panel1.SuspendLayout();
      ((ISupportInitialize) this.nedTyp).BeginInit();
      this.SuspendLayout();
      this.panel1.BackColor = Color.LightCyan;
      this.panel1.BorderStyle = BorderStyle.Fixed3D;
      this.panel1.Controls.Add(this.btnAnuluj);
      this.panel1.Controls.Add(this.btnZapisz);
      this.panel1.Dock = DockStyle.Bottom;
      this.panel1.Location = new Point(0, 103);
      this.panel1.Margin = new Padding(4);
      this.panel1.Name = "panel1";
      this.panel1.Size = new Size(558, 60);
      this.panel1.TabIndex = 51;
      this.panel1.TabStop = true;
      this.btnAnuluj.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
      this.btnAnuluj.BackColor = SystemColors.Control;
      this.btnAnuluj.DialogResult = DialogResult.Cancel;
      this.btnAnuluj.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 238);
      this.btnAnuluj.ForeColor = SystemColors.ControlText;
      this.btnAnuluj.Image = (Image) componentResourceManager.GetObject("btnAnuluj.Image");
      this.btnAnuluj.ImageAlign = ContentAlignment.MiddleLeft;
      this.btnAnuluj.Location = new Point(443, 15);
      this.btnAnuluj.Margin = new Padding(4);
      this.btnAnuluj.Name = "btnAnuluj";
      this.btnAnuluj.Size = new Size(100, 30);
      this.btnAnuluj.TabIndex = 54;
      this.btnAnuluj.Text = "&Anuluj";
      this.btnAnuluj.UseVisualStyleBackColor = false;
      this.btnAnuluj.Click += new EventHandler(this.btnAnuluj_Click);
      this.btnZapisz.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
      this.btnZapisz.BackColor = SystemColors.Control;
      this.btnZapisz.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 238);
      this.btnZapisz.ForeColor = SystemColors.ControlText;
      this.btnZapisz.Image = (Image) componentResourceManager.GetObject("btnZapisz.Image");
      this.btnZapisz.ImageAlign = ContentAlignment.MiddleLeft;
      this.btnZapisz.Location = new Point(324, 15);
      this.btnZapisz.Margin = new Padding(4);
      this.btnZapisz.Name = "btnZapisz";
      this.btnZapisz.Size = new Size(100, 30);
      this.btnZapisz.TabIndex = 52;
      this.btnZapisz.Text = "&O.K.";
      this.btnZapisz.UseVisualStyleBackColor = false;
      this.btnZapisz.Click += new EventHandler(this.btnZapisz_Click);
      this.label2.Location = new Point(12, 47);
      this.label2.Name = "label2";
      this.label2.Size = new Size(153, 23);
      this.label2.TabIndex = 56;
      this.label2.Text = "Nazwa posiłku";
      this.label2.TextAlign = ContentAlignment.MiddleRight;
      this.tbxNazwa.Location = new Point(186, 47);
      this.tbxNazwa.MaxLength = 50;
      this.tbxNazwa.Name = "tbxNazwa";
      this.tbxNazwa.Size = new Size(359, 24);
      this.tbxNazwa.TabIndex = 117;
      this.tbxNazwa.Leave += new EventHandler(this.tbxNazwa_Leave);
      this.nedTyp._CyfrPoPrzecinku = 0;
      this.nedTyp._CyfrPrzedPrzecinkiem = 2;
      this.nedTyp._KontrolujDlugosc = true;
      this.nedTyp._PozwalajNaWartoscZerowa = false;
      this.nedTyp.ButtonImages.DropImage = (Image) componentResourceManager.GetObject("resource.DropImage");
      this.nedTyp.DataType = typeof (int);
      this.nedTyp.Location = new Point(316, 8);
      this.nedTyp.MaksymalnaWartosc = new Decimal(new int[4]
      {
        99,
        0,
        0,
        0
      });
      this.nedTyp.MinimalnaWartosc = new Decimal(new int[4]
      {
        1,
        0,
        0,
        0
      });
      this.nedTyp.Name = "nedTyp";
      this.nedTyp.NumericInputKeys = (NumericInputKeyFlags) 128;
      this.nedTyp.Size = new Size(76, 24);
      this.nedTyp.TabIndex = 118;
      this.nedTyp.Tag = null;
      this.nedTyp.TextAlign = HorizontalAlignment.Right;
      this.nedTyp.VisibleButtons = DropDownControlButtonFlags.DropDown;
      this.label1.Location = new Point(12, 9);
      this.label1.Name = "label1";
      this.label1.Size = new Size(292, 23);
      this.label1.TabIndex = 119;
      this.label1.Text = "Identyfikator (numer) posiłku";
      this.label1.TextAlign = ContentAlignment.MiddleRight;
      this.AcceptButton = this.btnZapisz;
      this.AutoScaleDimensions = new SizeF(96f, 96f);
      this.AutoScaleMode = AutoScaleMode.Dpi;
      this.CancelButton = this.btnAnuluj;
      this.ClientSize = new Size(558, 163);
      this.Controls.Add(this.nedTyp);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.tbxNazwa);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.panel1);
      this.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 238);
      this.Name = "DefPosilkowDMFrm";
      this.ShowIcon = false;
      this.Text = "Definicja posiłku";
      this.Shown += new EventHandler(this.DefPosilkowDMFrm_Shown);
      this.panel1.ResumeLayout(false);
      ((ISupportInitialize) this.nedTyp).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    public DefPosilkowDMFrm(GrupyPosilkow pGrupaPosilkow)
    {
      this.InitializeComponent();
      this.grupaPosilkow = pGrupaPosilkow;
    }

    /// <summary>
    /// Dodawanie posiłku do definicji
    /// </summary>
    public DefPosilkow Dodaj(IWin32Window okno)
    {
      this.modyfikacja = false;
      this.Text = this.Text + " dla grupy: " + this.grupaPosilkow.nazwaGrupy;
      this.ShowDialog(okno);
      return this.defPosilku;
    }

    /// <summary>
    /// Wyświetlenie okna do niejawnej modyfikacji posiłku dla definicji
    /// </summary>
    public DefPosilkow Zmien(DefPosilkow pDefPosilku, IWin32Window okno)
    {
      this.modyfikacja = true;
      this.defPosilku = pDefPosilku;
      this.ShowDialog(okno);
      return this.defPosilku;
    }

    private void btnZapisz_Click(object sender, EventArgs e)
    {
                if (String.IsNullOrEmpty(tbxNazwa.Text))
                {
                    MessageBox.Show("Podaj nazwę posiłku", "Błąd", MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                    return;
                }

                if (!modyfikacja)
                {
                    int typ = 0;
                    // A failed parse leaves typ at 0, so non-numeric text is rejected the same way
                    // as a missing number.
                    int.TryParse(nedTyp.Text, out typ);
                    if (typ == 0)
                    {
                        MessageBox.Show("Podaj identtyfikator (numer) posiłku", "Błąd", MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                        return;
                    }

                    // A definition found with this number for the current podmiot means the number
                    // is already taken.
                    defPosilku = DefPosilkow.DajObiekt(Module1.podmiot, typ);
                    if (defPosilku != null)
                    {
                        // Cleared so that Dodaj does not return the existing record if the user
                        // then cancels.
                        defPosilku = null;
                        MessageBox.Show("Podaj identtyfikator (numer) posiłku", "Błąd", MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                        return;
                    }
                    defPosilku = new DefPosilkow { dataCzas = DateTime.Now, idGrupy = grupaPosilkow.idGrupy.Value,
                                                    nazwaPosilku = tbxNazwa.Text, oper = "", podmiot = Module1.podmiot, typ = typ };
                    defPosilku.Dopisz();
                    Close();
                }
                else
                {
                    // In edit mode only the name and timestamp change, and the number stays as
                    // loaded.
                    defPosilku.dataCzas = DateTime.Now;
                    defPosilku.nazwaPosilku = tbxNazwa.Text;
                    defPosilku.Modyfikuj();
                    Close();
                }
    }

    private void btnAnuluj_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    private void DefPosilkowDMFrm_Shown(object sender, EventArgs e)
    {
      if (this.modyfikacja)
      {
        this.nedTyp.Enabled = false;
        this.nedTyp.Value = this.defPosilku.typ.Value;
        this.tbxNazwa.Text = this.defPosilku.nazwaPosilku;
      }
      else
        this.nedTyp.Value = (DefPosilkow.DajOstatniNrPosilku(Module1.podmiot) + 1);
    }

    private void tbxNazwa_Leave(object sender, EventArgs e)
    {
      // Upper-cases the first character and keeps the rest as typed, e.g. "obiad" becomes "Obiad".
      this.tbxNazwa.Text = this.tbxNazwa.Text.Left(1).ToUpper() + this.tbxNazwa.Text.Right(this.tbxNazwa.Text.Length - 1);
    }
  }
}
