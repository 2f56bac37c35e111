/*
 * Drives the dialogs for norm groups and converts a group's one-line description to and from its
 * parts. Each dialog is created with this controller and disposed after use. Adding and editing
 * also store the dialog's result in the public field grupaNorm. UtworzOpis builds the description
 * that RozbijOpis splits back into five strings.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Obiadek43
{
    class NormyCntrl
    {
        /// <summary>
        /// Tworzy frorma z grupami
        /// </summary>
        public void PokazGrupy(System.Windows.Forms.IWin32Window okno)
        {
            using ( FrmGrupyNorm frm = new FrmGrupyNorm( this ) )
            {
                frm.ShowDialog( okno );
            }
        }

        /// <summary>
        /// Zwraca dane
        /// </summary>
        public void DajGrupyNorm( DataSet ds )
        {
            GrupyNorm.DajWszystko(ds);
        }

        /// <summary>
        /// Dodaje grupę norm
        /// </summary>
        public GrupyNorm  DodajGrupe(System.Windows.Forms.IWin32Window okno )
        {
            using ( FrmGrupyNormDM frmDM = new FrmGrupyNormDM( this ) )
            {
                grupaNorm = frmDM.Dodaj( okno );
                return grupaNorm;
            }
        }

        /// <summary>
        /// Modyfikuje pozycję
        /// </summary>
        public GrupyNorm ZmienGrupe(GrupyNorm pGrupaNorm, System.Windows.Forms.IWin32Window okno)
        {
            using ( FrmGrupyNormDM frmDM = new FrmGrupyNormDM( this ) )
            {
                grupaNorm = frmDM.Zmien(pGrupaNorm,okno);
                return grupaNorm;
            }
        }

        public void UsunGrupe( GrupyNorm pGrupaNorm)
        {
            pGrupaNorm.Usun();
        }

        /// <summary>
        /// Returns sex, age from, age to, mass and activity. The defaults are empty, "0", "0", "0"
        /// and empty, and a text with no space returns all of them unchanged. Each number is
        /// reformatted with "n1", and a number that fails to parse keeps its default.
        /// </summary>
        public string[] RozbijOpis(string pOpis)
        {
            string[] czesciOpisu = { "", "0", "0", "0", "" };

            int ind = pOpis.IndexOf( " "  );

            if ( ind < 0 )
                return czesciOpisu;

            // UtworzOpis turns spaces in the sex into underscores, so the split at the first space
            // keeps a multi-word value whole. This line turns them back into spaces.
            czesciOpisu[ 0 ] = pOpis.Substring( 0, ind ).Replace( "_", " " );

            pOpis = pOpis.Substring( ind + 1 );

            ind = pOpis.IndexOf( " - " );
            try
            {
                // If " - " is missing, ind is -1 and Substring throws, so the catch leaves "0" in
                // place.
                czesciOpisu[ 1 ] = Decimal.Parse( pOpis.Substring( 0, ind ) ).ToString( "n1" );
            }
            catch { }

            // Moves past " - " (3 characters). If the separator was missing, ind is -1 and this
            // keeps the text from its third character (none when it is shorter).
            pOpis = pOpis.Substring( Math.Min( ind + 3, pOpis.Length ) );
            ind = pOpis.IndexOf( " lat; " );
            try
            {
                czesciOpisu[ 2 ] = Decimal.Parse( pOpis.Substring( 0, ind ) ).ToString( "n1" );
            }
            catch { }

            // Skips the 6 characters of " lat; " in the same way as the step above.
            pOpis = pOpis.Substring( Math.Min( ind + 6, pOpis.Length ) );
            ind = pOpis.IndexOf( "kg; Aktywność: " );
            try
            {
                czesciOpisu[ 3 ] = Decimal.Parse( pOpis.Substring( 0, ind ) ).ToString( "n1" );
            }
            catch { }


            // Skips the 15-character marker before the activity, so the rest is the activity text.
            pOpis = pOpis.Substring( Math.Min( ind + 15, pOpis.Length ) );


            czesciOpisu[ 4 ] = pOpis;
            return czesciOpisu;
        }

        public string UtworzOpis(string pPlec, decimal pWiekOd, decimal pWiekDo, decimal pMasa, string pAktywnosc)
        {
            // Example: "kobieta", 19, 30, 60, "niska" gives "kobieta 19.0 - 30.0 lat; 60.0kg;
            // Aktywność: niska" under a culture that uses a dot as the decimal separator.
            string str = pPlec.Replace( " ", "_" ) + " " + pWiekOd.ToString( "n1" ) + " - " + pWiekDo.ToString( "n1" ) + " lat; "
                + pMasa.ToString( "n1" ) + "kg; Aktywność: " + pAktywnosc;
            return str;
        }
        /// <summary>
        /// Set by DodajGrupe and ZmienGrupe to whatever their dialog returned.
        /// </summary>
        public GrupyNorm grupaNorm = null;
        public DSGrupyDefPosilkow ds = null;

    }
}
