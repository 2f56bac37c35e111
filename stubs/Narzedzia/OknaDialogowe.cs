// Stand-in for Narzedzia.OknaDialogowe (in-house Narzedzia dialog helpers, not available): MessageBox wrappers with the program's Polish texts.
using System;
using System.Windows.Forms;

namespace Narzedzia
{
    public static class OknaDialogowe
    {
        public static void AsteriskSzablon(string tresc, string tytul)
        {
            MessageBox.Show(tresc, tytul, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        public static void ModyfikacjaNiePowiodlaSie(IWin32Window okno)
        {
            MessageBox.Show(okno, "Modyfikacja nie powiodła się", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ModyfikacjaNiePowiodlaSie(IWin32Window okno, Exception wyjatek)
        {
            MessageBox.Show(okno, "Modyfikacja nie powiodła się" + Environment.NewLine + wyjatek.Message, "Błąd",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>"No" is the default button, so Enter does not delete.</summary>
        public static DialogResult Usunac(IWin32Window okno)
        {
            return MessageBox.Show(okno, "Czy usunąć zaznaczoną pozycję?", "Uwaga", MessageBoxButtons.YesNo,
                                   MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
        }

        public static void UsuniecieNiePowiodloSie(IWin32Window okno)
        {
            MessageBox.Show(okno, "Usunięcie nie powiodło się", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
