/*
 * Opens the meal-group and meal-definition dialogs and fills DataSets for their grids. It passes
 * itself to the forms it creates, so they can call back into it for reloads and edits.
 * DajGrupyPosilkow and DajDefPosilkow first clear their table if it exists, so repeated calls
 * replace rows rather than append them. The add and edit dialog methods return whatever the
 * dialog's Dodaj or Zmien returns.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Obiadek43
{
    class ParametryCntrl
    {
        /* Grupy posiłków ************************************************************************/
        public void PokazGrupy()
        {
            using (GrupyPosilkowFrm frm = new GrupyPosilkowFrm(this))
                frm.ShowDialog();
        }

        /// <summary>
        /// Holds the last result of ZmienGrupePosilkow or DodajGrupePosilkow and is overwritten on
        /// every call.
        /// </summary>
        public GrupyPosilkow grupaPosilkow = null;
        public GrupyNorm grupaNorm = null;

        public GrupyPosilkow ZmienGrupePosilkow(GrupyPosilkow pGrupaPosilkow, IWin32Window okno)
        {
            using (GrupyPosilkowDMFrm frm = new GrupyPosilkowDMFrm(this))
            {
                grupaPosilkow = frm.Zmien(pGrupaPosilkow, okno);
                return grupaPosilkow;
            }
        }

        public GrupyPosilkow DodajGrupePosilkow(IWin32Window okno)
        {
            using (GrupyPosilkowDMFrm frm = new GrupyPosilkowDMFrm(this))
            {
                grupaPosilkow = frm.Dodaj(okno);
                return grupaPosilkow;
            }
        }

        public void UsunGrupePosilkow(GrupyPosilkow pGrupaPosilkow)
        {
            pGrupaPosilkow.Usun();
        }

        public void UsunPosilek(GrupyPosilkow pGrupaPosilkow, DefPosilkow pPosilek)
        {
            // Only the definition's own Usun runs here; DefPosilkowFrm checks for issued meals
            // before calling.
            pPosilek.Usun();
        }

        public void DomyslneIlosciJedzacych(IWin32Window okno)
        { }

        public void DajGrupyPosilkow(DataSet ds)
        {
            if (ds.Tables.Contains("GrupyPosilkow")) ds.Tables["GrupyPosilkow"].Clear();
            GrupyPosilkow.DajWszystkoBezInwentaryzacji(Module1.podmiot, ds);
        }

        public void DajGrupyNorm(DataSet ds)
        {
            GrupyNorm.DajWszystko(ds);
        }

        public int DajOstatniNastepnyGrupyPosilkow()
        {
            // The next group number is the last one plus one; a last number of 7 gives 8.
            int nastepny = GrupyPosilkow.DajOstatniNumerGrupy(Module1.podmiot) + 1;
            return nastepny;
        }

        // Kwestie zdefiniowej grupy posiłków
        public void DajDefPosilkow(int pIdGrupy, DataSet ds)
        {
            // Clearing first keeps a reused DataSet from holding rows of a previously shown group.
            if (ds.Tables.Contains("DefPosilkow")) ds.Tables["DefPosilkow"].Clear();
            DefPosilkow.DajWszystkoGrupa(Module1.podmiot, pIdGrupy, ds);
        }

        public void PosilkiGrupyPosilkow(GrupyPosilkow pGrupaPosilkow, IWin32Window okno)
        {
            using (DefPosilkowFrm frm = new DefPosilkowFrm(pGrupaPosilkow, this))
            {
                // Modal and owned by okno; the using block disposes the form once it closes.
                frm.ShowDialog(okno);
            }
        }

        public void IlosciGrupyPosilkow(GrupyPosilkow pGrupaPosilkow, IWin32Window okno)
        {
            using (GrupyPosilkowIlosciOsobFrm frm = new GrupyPosilkowIlosciOsobFrm(false, pGrupaPosilkow, null))
            {
                frm.ShowDialog(okno);
            }
        }

        public DefPosilkow DodajDefPosilku(GrupyPosilkow pGrupaPosilkow, IWin32Window okno)
        {
            using (DefPosilkowDMFrm frm = new DefPosilkowDMFrm(pGrupaPosilkow))
            {
                // A null return is treated by DefPosilkowFrm as nothing added; the form is
                // disposed after the value is returned.
                return frm.Dodaj(okno);
                
            }
        }

        public DefPosilkow ZmienDefPosilkow(GrupyPosilkow pGrupaPosilkow, DefPosilkow ent, IWin32Window okno)
        {
            using (DefPosilkowDMFrm frm = new DefPosilkowDMFrm(pGrupaPosilkow))
            {
                // Passes the existing definition to the edit dialog and returns its result.
                return frm.Zmien(ent, okno);
            }
        }
    }
}
