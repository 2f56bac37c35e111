/*
 * Shows meal groups in a grid bound through bds to the dataset ds, and hands every add, edit,
 * delete, meals and default-count action to the ParametryCntrl passed to the constructor. Data
 * loads when the form is first shown. The handlers that act on a selected row first check that a
 * record is current. They then re-read that group by its IdGrupy and call the controller. Most of
 * them then refill ds and put the grid back on a sensible row.
 */
using System;
using System.Windows.Forms;
using Narzedzia;
using Infra.Standardy;

namespace Obiadek43
{
	public partial class GrupyPosilkowFrm : Form
	{
		/// <summary>
		/// Supplied once by the constructor; SetData and every handler dereference it.
		/// </summary>
		private ParametryCntrl cntrl;
		internal GrupyPosilkowFrm(ParametryCntrl pCntrl)
		{
			InitializeComponent();
			this.cntrl = pCntrl;
		}

		private void GrupyPosilkowFrm_Shown(object sender, EventArgs e)
		{
			this.SetData();
		}

		private void SetData()
		{
			// Fills ds with groups, then norms; the grid shows only the GrupyPosilkow table
			// through bds.
			this.cntrl.DajGrupyPosilkow(ds);
			this.cntrl.DajGrupyNorm(ds);
		}

		private void DodajBtn_Click(object sender, EventArgs e)
		{
			// Saved before the reload, because refilling ds can move the grid position.
			int skad = this.dgMain.Row;
			GrupyPosilkow grupa;

			grupa= this.cntrl.DodajGrupePosilkow(this);

			this.cntrl.DajGrupyPosilkow(ds);

			// A non-null result means the add succeeded, so the grid jumps to the new group's row
			// by its IdGrupy.
			if (grupa != null)//udalo sie !
			{
				this.dgMain._UstawNaWierszu(new string[] { "IdGrupy", grupa.idGrupy.Value.ToString() });
			}
			else
			{
				try
				{
					// If setting the saved row throws, the grid falls back to the last row,
					// Rows.Count - 1, a count that includes the two fixed header rows.
					this.dgMain.Row = skad;
				}
				catch
				{
					this.dgMain.Row = this.dgMain.Rows.Count - 1;
				}
			}
		}

		private void ZmienKatBtn_Click(object sender, EventArgs e)
		{
			// -1 means no data record is selected.
			if (this.dgMain._BiezacyRekordIndeks == -1)
			{
				OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
				return;
			}

			try
			{
				GrupyPosilkow grupa;
				// Loads the group from storage by the selected IdGrupy rather than using the grid
				// row's values.
				grupa = GrupyPosilkow.DajObiekt(Module1.podmiot, int.Parse(this.dgMain._BiezacyRekord["IdGrupy"].ToString()));

				int skad = this.dgMain.Row;
				grupa = this.cntrl.ZmienGrupePosilkow(grupa, this);

				this.cntrl.DajGrupyPosilkow(ds);
				if (grupa != null)//udalo sie !
				{
					this.dgMain._UstawNaWierszu(new string[] { "IdGrupy", grupa.idGrupy.ToString() });
				}
				else
				{
					try
					{
						this.dgMain.Row = skad;
					}
					catch
					{
						this.dgMain.Row = this.dgMain.Rows.Count - 1;
					}
				}
			}
			catch (Exception ex)
			{
				OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
			}
		}

		private void UsunKatBtn_Click(object sender, EventArgs e)
		{
			if (this.dgMain._BiezacyRekordIndeks == -1)
			{
				OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
				return;
			}
			// Anything but Yes in the confirmation cancels the delete.
			if (OknaDialogowe.Usunac(this) != System.Windows.Forms.DialogResult.Yes)
			{
				return;
			}

			try
			{
				GrupyPosilkow grupa;
				grupa = GrupyPosilkow.DajObiekt(Module1.podmiot, int.Parse(this.dgMain._BiezacyRekord["IdGrupy"].ToString()));
				// Deletion is refused if meals exist for the group in either Posilki or
				// PosilkiNext; both checks run before anything is removed.
				if (Posilki.CzySaPosilkiDlaGrupy(Module1.podmiot, grupa.idGrupy.Value))
				{
					MessageBox.Show("Dla tej grupy już wydano posiłki - usuwanie niemożliwe", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				if (PosilkiNext.CzySaPosilkiDlaGrupy(Module1.podmiot, grupa.idGrupy.Value))
				{
					MessageBox.Show("Dla tej grupy już wydano posiłki - usuwanie niemożliwe", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				int skad = this.dgMain.Row;
				this.cntrl.UsunGrupePosilkow(grupa);
				this.cntrl.DajGrupyPosilkow(ds);
				try
				{
					this.dgMain.Row = skad;
				}
				catch
				{
					this.dgMain.Row = this.dgMain.Rows.Count - 1;
				}
			}
			catch
			{
				// Any failure here, including a failed parse, shows only the generic
				// deletion-failed dialog.
				OknaDialogowe.UsuniecieNiePowiodloSie(this);
			}		
		}

		private void btnPosilki_Click(object sender, EventArgs e)
		{
			if (this.dgMain._BiezacyRekordIndeks == -1)
			{
				OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
				return;
			}

			try
			{
				GrupyPosilkow grupa;
				grupa = GrupyPosilkow.DajObiekt(Module1.podmiot, int.Parse(this.dgMain._BiezacyRekord["IdGrupy"].ToString()));

				int skad = this.dgMain.Row;
				// ds is not refilled after this call; only the row position is restored.
				this.cntrl.PosilkiGrupyPosilkow(grupa, this);

				try
				{
					this.dgMain.Row = skad;
				}
				catch
				{
					this.dgMain.Row = this.dgMain.Rows.Count - 1;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}		
		}

		private void btnDomIlosci_Click(object sender, EventArgs e)
		{
			if (this.dgMain._BiezacyRekordIndeks == -1)
			{
				OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
				return;
			}

			try
			{
				GrupyPosilkow grupa;
				grupa = GrupyPosilkow.DajObiekt(Module1.podmiot, int.Parse(this.dgMain._BiezacyRekord["IdGrupy"].ToString()));
				int skad = this.dgMain.Row;
				this.cntrl.IlosciGrupyPosilkow(grupa, this);
				this.cntrl.DajGrupyPosilkow(ds);
				try
				{
					this.dgMain.Row = skad;
				}
				catch
				{
					this.dgMain.Row = this.dgMain.Rows.Count - 1;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}		
		}
	}
}
