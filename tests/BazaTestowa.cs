using System;
using System.Reflection;
using System.Windows.Forms;
using Infra.Bazy;

namespace Obiadek43.Tests
{
    /// <summary>
    /// Test helpers: a fresh database on the MariaDB stand-in, prepared as the main window does,
    /// and the text of a message box that the code under test shows.
    /// </summary>
    public static class BazaTestowa
    {
        public static readonly object Blokada = new object();

        /// <summary>Drops the database and prepares it again as ObiadekGlowna does on start.</summary>
        public static void Nowa(string nazwa)
        {
            new DostepBd(Module1.ConnectionString + ObiadekGlowna.NAZWA_BAZY).PolBezW("drop database if exists " + nazwa);
            Module1.podmiot = 0;
            ObiadekGlowna.PrzygotujBaze(nazwa);
            Module1.InicjacjaBazy();
        }

        /// <summary>Runs the action and closes the message boxes it shows; returns their texts.</summary>
        public static string Komunikat(Action dzialanie)
        {
            string teksty = "";
            using (Timer zegar = new Timer { Interval = 100 })
            {
                zegar.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms)
                    {
                        if (!f.GetType().Name.Contains("MessageBox")) continue;
                        FieldInfo pole = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        teksty += pole != null ? pole.GetValue(f) : f.Text;
                        f.Close();
                        break;
                    }
                };
                zegar.Start();
                dzialanie();
            }
            return teksty;
        }

        /// <summary>Runs the action; when a window of type T shows up, hands it once to obsluga.</summary>
        public static void WOknie<T>(Action<T> obsluga, Action dzialanie) where T : Form
        {
            bool obsluzone = false;
            using (Timer zegar = new Timer { Interval = 100 })
            {
                zegar.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms)
                        if (!obsluzone && f is T && f.Visible)
                        {
                            obsluzone = true;
                            obsluga((T)f);
                            break;
                        }
                };
                zegar.Start();
                dzialanie();
            }
        }

        public static void Wywolaj(object obiekt, string metoda)
        {
            obiekt.GetType().GetMethod(metoda, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(obiekt, new object[] { null, EventArgs.Empty });
        }

        public static void UstawTekst(object obiekt, string pole, string tekst)
        {
            Pole<Control>(obiekt, pole).Text = tekst;
        }

        public static T Pole<T>(object obiekt, string pole)
        {
            return (T)obiekt.GetType().GetField(pole, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obiekt);
        }
    }
}
