/*
 * Shows one supplier document in a dialog, either an ordinary invoice or WZ record (Faktury) or a
 * collective invoice (FakturyZbiorcze), chosen by the last constructor argument. In edit mode the
 * Shown handler loads the stored record into the fields and keeps it in faktPrzedEdycja or
 * faktZbPrzedEdycja, because the save methods need its old key. ZapiszBtn_Click runs the date and
 * amount checks, then calls Zapisz or ZapiszZbiorcza. Each of these checks the number, then writes
 * inside one database transaction on Module1.db, sets idFaktury and closes the form. The caller
 * reads idFaktury afterwards to see what was saved.
 */
using C1.Win.C1Report;
using Infra;
using Infra.Formy;
using System;
using System.Windows.Forms;

namespace Obiadek43
{
    public partial class FakturaFrm : Form
    {
        /// <summary>
        /// True means the form adds a new record; false means it edits the record keyed by idDost
        /// and idFaktury.
        /// </summary>
        public bool trybNowy = false;
        /// <summary>
        /// Supplier key. It is used for every lookup, for the duplicate checks and as the supplier
        /// of a new record.
        /// </summary>
        public string idDost = "";
        /// <summary>
        /// After a save this holds the number just written. ZamknijBtn and a failed save clear it
        /// to "", so the caller can tell a cancel from a save.
        /// </summary>
        public string idFaktury = "";

        /// <summary>
        /// The record as loaded in edit mode. Its faktura and idDostawcy form the old key that
        /// Zapisz uses to find the row and to pass to ModyfikujPK, so the number can be renamed. It
        /// stays null in new mode.
        /// </summary>
        private Faktury faktPrzedEdycja = null;
        /// <summary>
        /// The same as faktPrzedEdycja, but for a collective invoice. ZapiszZbiorcza reads it only
        /// when trybNowy is false.
        /// </summary>
        private FakturyZbiorcze faktZbPrzedEdycja = null;
        /// <summary>
        /// Chooses which table the form loads and saves. It also hides the WZ checkbox and the
        /// month-qualification hint in the Shown handler.
        /// </summary>
        private bool vFakturaZbiorcza = false;

        /// <summary>
        /// Only stores the arguments. Nothing is loaded here; FakturaFrm_Shown reads the record
        /// when the form first appears.
        /// </summary>
        public FakturaFrm(bool pTrybNowy, string pIdDostawcy, string pIdFaktury, bool pFakturaZbiorcza)
        {
            InitializeComponent();

            this.trybNowy = pTrybNowy;
            this.idDost = pIdDostawcy;
            this.idFaktury = pIdFaktury;

            this.vFakturaZbiorcza = pFakturaZbiorcza;
        }

        /// <summary>
        /// Fills the controls for the mode chosen in the constructor. In edit mode the three
        /// amounts are read with .Value, so the stored record is expected to have all of them set.
        /// The dates are copied only when present, otherwise the pickers keep their defaults.
        /// </summary>
        private void FakturaFrm_Shown(object sender, EventArgs e)
        {
            if (this.vFakturaZbiorcza)
            {
                // A collective invoice has no WZ flag, so the checkbox is hidden and its label
                // switching never runs.
                this.cbxDokWZ.Visible = false;
                this.Text = "Faktura zbiorcza";

                this.Label8.Visible = false;
                
                if (!this.trybNowy)     // edycja faktury zbiorczej
                {
                    // The loaded object is kept as the pre-edit snapshot. Its fakturaZbiorcza is
                    // compared with the edited number in ZapiszZbiorcza.
                    this.faktZbPrzedEdycja = FakturyZbiorcze.
                        DajObiekt(Module1.podmiot, this.idDost, this.idFaktury);

                    this.txtNazwa.Text = this.faktZbPrzedEdycja.fakturaZbiorcza;
                    
                    if (this.faktZbPrzedEdycja.dataDostawy.HasValue)
                        this.datData.Value = this.faktZbPrzedEdycja.dataDostawy.Value;
                    
                    if (this.faktZbPrzedEdycja.dataWystawienia.HasValue)
                        this.datData2.Value = this.faktZbPrzedEdycja.dataWystawienia.Value;

                    // "n2" writes the amount with two decimals and group separators, as the
                    // numeric edit controls display it.
                    this.txtWartoscNetto.Text = this.faktZbPrzedEdycja.wartoscNetto.Value.ToString("n2");
                    this.txtWartoscVAT.Text = this.faktZbPrzedEdycja.wartoscVAT.Value.ToString("n2");
                    this.txtWartosc.Text = this.faktZbPrzedEdycja.wartosc.Value.ToString("n2");
                }
                else    // dodawanie, ewentualnie faktury zbiorczej - domyślne ustawienia początkowe
                {
                    // In new mode only the issue date gets a default. The delivery date keeps the
                    // picker's initial value.
                    this.datData2.Value = DateTime.Today;
                }
            }
            else        // faktura / WZ
            {
                if (!this.trybNowy)  // tryb edycji faktury
                {
                    // Snapshot for Zapisz, which compares its number with the edited one and uses
                    // its key to update the row.
                    this.faktPrzedEdycja = Faktury.
                                      DajObiekt(Module1.podmiot, this.idDost, this.idFaktury);

                    // The controls below are filled from this fetch of the same key, not from
                    // faktPrzedEdycja.
                    Faktury fakturaTemp = Faktury.DajObiekt(Module1.podmiot, this.idDost, this.idFaktury);

                    this.txtNazwa.Text = fakturaTemp.faktura;
                    if (fakturaTemp.dataDostawy.HasValue) this.datData.Value = fakturaTemp.dataDostawy.Value;
                    if (fakturaTemp.dataWystawienia.HasValue) this.datData2.Value = fakturaTemp.dataWystawienia.Value;

                    this.txtWartoscNetto.Text = fakturaTemp.wartoscNetto.Value.ToString("n2");
                    this.txtWartoscVAT.Text = fakturaTemp.wartoscVAT.Value.ToString("n2");
                    this.txtWartosc.Text = fakturaTemp.wartosc.Value.ToString("n2");

                    // Setting Checked raises cbxDokWZ_CheckedChanged, so the labels switch to WZ
                    // wording when the flag is stored as true.
                    this.cbxDokWZ.Checked = fakturaTemp.dokWZ.Value;
                }
                else
                {
                    this.datData2.Value = DateTime.Today;
                }
            }
        }

        /// <summary>
        /// Saves an ordinary invoice or WZ. Any failed check shows a message and returns with the
        /// form still open. Only a finished attempt, successful or not, reaches Close at the end.
        /// </summary>
        private void Zapisz()
        {
            // zapisanie faktury (nie zbiorczej)

            string nrFaktury = "";
            nrFaktury = this.txtNazwa.Text;

            // NOWA faktura: kontrole poprawności
            if (this.trybNowy)
            {
                // In new mode a blank or whitespace-only number is refused before the
                // reserved-symbol and duplicate checks.
                if (string.IsNullOrWhiteSpace(nrFaktury))
                {
                    MessageBox.Show("Podaj symbol/nr", "Błąd",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // These exact strings are refused as document numbers. The comparison is
                // case-sensitive and does not trim.
                if (nrFaktury == "0BRAK" || nrFaktury == "BRAK" || nrFaktury == "INWENT(0)" || nrFaktury == "INWENT+")
                {
                    MessageBox.Show("Niepoprawny symbol/nr, podaj inny!",
                                            "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.txtNazwa.Focus();
                    return;
                }
                // A number must be unique per supplier across both the invoice table and the
                // collective invoice table. Both are checked, and the first hit stops the save.
                if (Faktury.CzyIstnieje(Module1.podmiot, this.idDost, nrFaktury))
                {
                    MessageBox.Show("Dokument o podanym sybolu jest już dopisany u tego kontrahenta", "Błąd",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (FakturyZbiorcze.CzyIstnieje(Module1.podmiot, this.idDost, nrFaktury))
                {
                    MessageBox.Show("Dokument o podanym sybolu jest już dopisany w fakturach zbiorczych u tego kontrahenta", 
                                            "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // faktura nie jest NOWA: kontrola poprawności
            else if (this.faktPrzedEdycja.faktura != nrFaktury)
            {
                // In edit mode the checks run only when the number has changed. An unchanged
                // number would otherwise find its own row as a duplicate.
                if (string.IsNullOrWhiteSpace(nrFaktury) || nrFaktury == "0BRAK" || nrFaktury == "BRAK" || nrFaktury == "INWENT(0)" || nrFaktury == "INWENT+")
                {
                    MessageBox.Show("Niepoprawny symbol/nr, podaj inny!",
                                            "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.txtNazwa.Focus();
                    return;
                }
                if (Faktury.CzyIstnieje(Module1.podmiot, this.idDost, nrFaktury))
                {
                    MessageBox.Show("Dokument o podanym sybolu jest już dopisany u tego kontrahenta", "Błąd",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (FakturyZbiorcze.CzyIstnieje(Module1.podmiot, this.idDost, nrFaktury))
                {
                    MessageBox.Show("Dokument o podanym sybolu jest już dopisany w fakturach zbiorczych u tego kontrahenta",
                                            "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // The casts take the raw Value of the numeric edits; ZapiszBtn_Click has already
            // compared the same three values.
            decimal wartosc = (decimal) this.txtWartosc.Value;
            decimal wartoscNetto = (decimal) this.txtWartoscNetto.Value;
            decimal wartoscVAT = (decimal) this.txtWartoscVAT.Value;

            // data dostawy <= data wystawienia faktury
            if (this.datData.Value.Date > this.datData2.Value.Date)
            {
                // Delivery on a later day than issue is refused here, even though ZapiszBtn_Click
                // allows up to five days. For example, delivery on the 11th with issue on the 10th
                // passes the click handler but stops here.
                MessageBox.Show("Data sprzedaży nie może być większa niż data wystawienia", 
                    "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The connection is opened before the transaction and closed after it, in both the
            // commit and the rollback path.
            Module1.db.OtworzPolaczenie();
            Module1.db.OtworzTransakcje();

            try
            {
                Faktury faktura;
                
                // nowa faktura
                if (this.trybNowy)
                {
                    faktura = new Faktury();

                    // wypełniamy klucze tabeli
                    faktura.podmiot = Module1.podmiot;
                    faktura.dataWystawienia = this.datData2.Value.Date;
                    // A picker value equal to DateTime.MinValue is stored as no delivery date. Any
                    // other value is truncated to its date part.
                    if (this.datData.Value == null || this.datData.Value == DateTime.MinValue)
                    {
                        faktura.dataDostawy = null;
                    }
                    else
                    {
                        faktura.dataDostawy = this.datData.Value.Date;
                    }
                    faktura.faktura = this.txtNazwa.Text;
                    faktura.idDostawcy = this.idDost;

                    // pozostałe wartości
                    faktura.wartosc = wartosc;
                    faktura.wartoscNetto = wartoscNetto;
                    faktura.wartoscVAT = wartoscVAT;
                    faktura.dokWZ = this.cbxDokWZ.Checked;

                    // The insert runs inside the open transaction, so it is undone by
                    // ZamknijTransakcje(false) if anything later throws.
                    faktura.Dopisz();
                }
                else
                {   // zmodyfikuj fakturę
                    // The row is fetched by the pre-edit key, so it is found even when txtNazwa
                    // now holds a new number.
                    faktura = Faktury.
                                        DajObiekt(Module1.podmiot, this.faktPrzedEdycja.idDostawcy, this.faktPrzedEdycja.faktura);

                    // pozostałe wartości
                    if (this.datData.Value == null || this.datData.Value == DateTime.MinValue)
                    {
                        faktura.dataDostawy = null;
                    }
                    else
                    {
                        faktura.dataDostawy = this.datData.Value.Date;
                    }
                    faktura.faktura = this.txtNazwa.Text;
                    faktura.dataWystawienia = this.datData2.Value.Date;

                    faktura.wartosc = wartosc;
                    faktura.wartoscNetto = wartoscNetto;
                    faktura.wartoscVAT = wartoscVAT;
                    faktura.dokWZ = this.cbxDokWZ.Checked;

                    // The old key is passed separately because faktura.faktura may already hold
                    // the new number, which changes the primary key.
                    faktura.ModyfikujPK(Module1.podmiot, this.faktPrzedEdycja.idDostawcy, this.faktPrzedEdycja.faktura);
                }

                // odczytaj zmiany w dostawie
                this.idFaktury = faktura.faktura;

                // Passing true commits the transaction. The catch passes false, which discards the
                // insert or update.
                Module1.db.ZamknijTransakcje(true);
                Module1.db.ZamknijPolaczenie();
            }
            catch (Exception ex1)
            {
                Module1.db.ZamknijTransakcje(false);
                Module1.db.ZamknijPolaczenie();

                MessageBox.Show("Aktualizacja nie powiodła się" + Environment.NewLine + ex1.Message,
                    "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Nothing was saved, as after Zamknij.
                this.idFaktury = "";
            }

            // Reached after a commit and after a rollback alike. Validation failures returned
            // earlier and leave the dialog open for correction.
            this.Close();
        }

        /// <summary>
        /// The collective-invoice counterpart of Zapisz. It runs the same checks and transaction,
        /// but writes FakturyZbiorcze rows and has no WZ flag. Its duplicate checks look at the
        /// collective table first.
        /// </summary>
        private void ZapiszZbiorcza()
        {
            // zapisanie faktury zbiorczej

            string nrFaktury = "";
            nrFaktury = this.txtNazwa.Text;

            // NOWA faktura zbiorcza: kontrole poprawności
            if (this.trybNowy)
            {
                if (string.IsNullOrWhiteSpace(nrFaktury))
                {
                    MessageBox.Show("Podaj nr faktury zbiorczej", "Błąd",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (nrFaktury == "0BRAK" || nrFaktury == "BRAK" || nrFaktury == "INWENT(0)" || nrFaktury == "INWENT+")
                {
                    MessageBox.Show("Niepoprawny symbol/nr faktury zbiorczej, podaj inny!",
                                            "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.txtNazwa.Focus();
                    return;
                }
                if (FakturyZbiorcze.CzyIstnieje(Module1.podmiot, this.idDost, nrFaktury))
                {
                    MessageBox.Show("Dokument o podanym sybolu jest już dopisany u tego kontrahenta", "Błąd",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (Faktury.CzyIstnieje(Module1.podmiot, this.idDost, nrFaktury))
                {
                    MessageBox.Show(
                        "Dokument o podanym sybolu jest już w dokumentach dostawy u tego kontrahenta", "Błąd",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // faktura zbiorcza NIE jest NOWA: kontrola poprawności
            else if (this.faktZbPrzedEdycja.fakturaZbiorcza != nrFaktury)
            {
                if (string.IsNullOrWhiteSpace(nrFaktury) || nrFaktury == "0BRAK" || nrFaktury == "BRAK" || nrFaktury == "INWENT(0)" || nrFaktury == "INWENT+")
                {
                    MessageBox.Show("Niepoprawny symbol/nr faktury zbiorczej, podaj inny!",
                                            "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.txtNazwa.Focus();
                    return;
                }
                if (FakturyZbiorcze.CzyIstnieje(Module1.podmiot, this.idDost, nrFaktury))
                {
                    MessageBox.Show("Dokument o podanym sybolu jest już dopisany u tego kontrahenta", "Błąd",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (Faktury.CzyIstnieje(Module1.podmiot, this.idDost, nrFaktury))
                {
                    MessageBox.Show(
                        "Dokument o podanym sybolu jest już w dokumentach dostawy u tego kontrahenta", "Błąd",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            decimal wartosc = (decimal)this.txtWartosc.Value;
            decimal wartoscNetto = (decimal)this.txtWartoscNetto.Value;
            decimal wartoscVAT = (decimal)this.txtWartoscVAT.Value;

            // data dostawy <= data wystawienia faktury
            if (this.datData.Value.Date > this.datData2.Value.Date)
            {
                MessageBox.Show("Data sprzedaży/dostawy nie może być większa niż data wystawienia",
                    "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Module1.db.OtworzPolaczenie();
            Module1.db.OtworzTransakcje();

            try
            {
                FakturyZbiorcze faktura;

                // nowa faktura zbiorcza
                if (this.trybNowy)
                {
                    // Key fields and amounts are set in the initializer. The delivery date is set
                    // afterwards because it may be null.
                    faktura = new FakturyZbiorcze()
                    {

                        // wypełniamy klucze tabeli
                        podmiot = Module1.podmiot,
                        idDostawcy = this.idDost,
                        fakturaZbiorcza = this.txtNazwa.Text,
                        dataWystawienia = this.datData2.Value.Date,

                        // pozostałe wartości
                        wartosc = wartosc,
                        wartoscNetto = wartoscNetto,
                        wartoscVAT = wartoscVAT
                    };

                    // This branch compares the date part with DateTime.MinValue. The edit branch
                    // below compares the full value.
                    if (this.datData.Value == null || this.datData.Value.Date == DateTime.MinValue)
                    {
                        faktura.dataDostawy = null;
                    }
                    else
                    {
                        faktura.dataDostawy = this.datData.Value.Date;
                    }

                    faktura.Dopisz();
                }               
                else
                {   // zmodyfikuj fakturę
                    // The row is looked up by the snapshot's key, so renaming the collective
                    // number still finds the stored row.
                    faktura = FakturyZbiorcze.
                        DajObiekt(Module1.podmiot, this.faktZbPrzedEdycja.idDostawcy, this.faktZbPrzedEdycja.fakturaZbiorcza);

                    // pozostałe wartości
                    if (this.datData.Value == null || this.datData.Value == DateTime.MinValue)
                    {
                        faktura.dataDostawy = null;
                    }
                    else
                    {
                        faktura.dataDostawy = this.datData.Value.Date;
                    }
                    faktura.fakturaZbiorcza = this.txtNazwa.Text;
                    faktura.dataWystawienia = this.datData2.Value.Date;

                    faktura.wartosc = wartosc;
                    faktura.wartoscNetto = wartoscNetto;
                    faktura.wartoscVAT = wartoscVAT;

                    // The old supplier and number identify the row whose key is replaced by the
                    // values set above.
                    faktura.ModyfikujPK(Module1.podmiot, this.faktZbPrzedEdycja.idDostawcy, this.faktZbPrzedEdycja.fakturaZbiorcza);
                }

                // odczytaj zmiany w dostawie
                this.idFaktury = this.txtNazwa.Text;

                Module1.db.ZamknijTransakcje(true);
                Module1.db.ZamknijPolaczenie();
            }
            catch (Exception ex1)
            {
                Module1.db.ZamknijTransakcje(false);
                Module1.db.ZamknijPolaczenie();

                MessageBox.Show("Aktualizacja nie powiodła się" + Environment.NewLine + ex1.Message,
                    "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Nothing was saved, as after Zamknij.
                this.idFaktury = "";
            }

            this.Close();
        }

        /// <summary>
        /// Form-level checks shared by both document kinds, run before dispatching to the matching
        /// save method. Each failure focuses the offending field and returns without saving.
        /// </summary>
        private void ZapiszBtn_Click(object sender, EventArgs e)
        {
            if (this.trybNowy)
            {
                // New records only. A delivery date before 1 Jan 2000 is a hard error; the other
                // range checks are only confirmations.
                if (this.datData.Value.Date < new DateTime(2000, 1, 1))
                {
                    MessageBox.Show("Brak lub błędna data dostawy", "Błąd)",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.datData.Focus();
                    return;
                }
                else if (this.datData.Value.Date < (Module1.BIEZACA_DATA.AddMonths(-2)) ||
                    this.datData.Value.Date > (Module1.BIEZACA_DATA.AddDays(7)))
                {
                    // The window runs from two months before to seven days after
                    // Module1.BIEZACA_DATA. With that date at 15 March, the window is 15 January
                    // to 22 March. No is the default button, and answering No returns to the
                    // field.
                    if (MessageBox.Show("Czy data dostawy jest na pewno poprawna?", "Zdecyduj)",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
                                == DialogResult.Yes)
                    {
                    }
                    else
                    {
                        this.datData.Focus();
                        return;
                    }
                }
                // The issue date gets the same window check, again only in new mode. Edited
                // records skip both range prompts.
                if (this.datData2.Value.Date < (Module1.BIEZACA_DATA.AddMonths(-2)) ||
                    this.datData2.Value.Date > (Module1.BIEZACA_DATA.AddDays(7)))
                {
                    if (MessageBox.Show(
                        "Czy data wystawienia faktury jest na pewno poprawna?", "Zdecyduj)", MessageBoxButtons.YesNo, 
                        MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
                                == DialogResult.Yes)
                    {
                    }
                    else
                    {
                        this.datData2.Focus();
                        return;
                    }
                }
            }

            // Applies in both modes. Delivery may be at most five days after issue here, so issue
            // on the 10th allows delivery up to the 15th. Zapisz and ZapiszZbiorcza then refuse
            // any later delivery day.
            if (this.datData.Value.Date > this.datData2.Value.Date.AddDays(5))
            {
                MessageBox.Show("Błędna data dostawy w stosunku do daty wystawienia faktury", "Błąd",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.datData.Focus();
                return;
            }
            // The comparison is exact decimal equality. Netto 100.00 plus VAT 23.00 accepts brutto
            // 123.00, and 123.01 is refused.
            if (((decimal)this.txtWartoscNetto.Value + (decimal)this.txtWartoscVAT.Value) != (decimal)this.txtWartosc.Value)
            {
                MessageBox.Show("Wartość brutto nie równa się sumie wartości netto i VAT", "Błąd",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.txtWartosc.Focus();
                return;
            }
            if (this.vFakturaZbiorcza)
            {
                this.ZapiszZbiorcza();
            }
            else
            {
                this.Zapisz();
            }
        }

        /// <summary>
        /// Clearing idFaktury tells the caller nothing was saved. The designer also marks this
        /// button as DialogResult.Cancel and as the form's CancelButton, so Esc triggers it.
        /// </summary>
        private void ZamknijBtn_Click(object sender, EventArgs e)
        {
            this.idFaktury = "";

            this.Close();
        }

        /// <summary>
        /// Only the captions change. The stored dokWZ value is read from Checked when Zapisz runs.
        /// </summary>
        private void cbxDokWZ_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cbxDokWZ.Checked)
            {
                this.Label1.Text = "Nr dokumentu WZ:";

                this.Label9.Text = "Data wystawienia dokumentu WZ";
            }
            else
            {
                this.Label1.Text = "Nr faktury:";

                this.Label9.Text = "Data wystawienia faktury";
            }
        }

        /// <summary>
        /// Selecting all on entry lets typing replace the whole value. The three amount handlers
        /// below do the same.
        /// </summary>
        private void txtNazwa_Enter(object sender, EventArgs e)
        {
            this.txtNazwa.SelectAll();
        }

        private void txtWartoscNetto_Enter(object sender, EventArgs e)
        {
            this.txtWartoscNetto.SelectAll();
        }

        private void txtWartoscVAT_Enter(object sender, EventArgs e)
        {
            this.txtWartoscVAT.SelectAll();
        }

        private void txtWartosc_Enter(object sender, EventArgs e)
        {
            this.txtWartosc.SelectAll();
        }
    }    
   
}
