using System;
using System.Windows.Forms;
using Infra.Bazy;

namespace Obiadek43
{
    /// <summary>
    /// The main window. On start it connects to the database, creates the missing tables, asks for
    /// the entity's password and then loads the entity's settings.
    /// </summary>
    public partial class ObiadekGlowna : Form
    {
        /// <summary>
        /// The name of the database appended to Module1.ConnectionString.
        /// </summary>
        public const string NAZWA_BAZY = "Obiadek";

        /// <summary>
        /// Store tree mode: true lists the products alphabetically, false under their categories.
        /// Module1.IndeksProd reads it to decode the tree's node keys.
        /// </summary>
        public static bool produktyAlfabet = false;

        public ObiadekGlowna()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Connects to the database and prepares it: creates the missing tables and, on a new
        /// installation, the entity's row with an empty password, which the login reads.
        /// </summary>
        public static void PrzygotujBaze(string nazwaBazy)
        {
            Module1.db = new DostepBd(Module1.ConnectionString + nazwaBazy);
            Struktury.ZalozTabele();
            Struktury.SprawdzWersjeDB();
            if (!Podmioty.CzyIstnieje(Module1.podmiot))
                new Podmioty(Module1.podmiot, "", "", "", "", "", DateTime.Now).Dopisz();
        }

        private void ObiadekGlowna_Load(object sender, EventArgs e)
        {
            PrzygotujBaze(NAZWA_BAZY);
            using (IntroFrm intro = new IntroFrm())
            {
                intro.ShowDialog();
                if (!intro.logowanieOK)
                {
                    Close();
                    return;
                }
            }
            Module1.InicjacjaBazy();
            Module1.DZISIAJ_DATA = DateTime.Today;
            Module1.BIEZACA_DATA = Module1.DZISIAJ_DATA;
            Text = "Obiadek " + Module1.WERSJA_PROGRAMU;
        }
    }
}
