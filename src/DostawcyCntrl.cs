/*
 * Coordinates supplier, delivery-document and delivery-line operations for the current
 * Module1.podmiot. Supplier add, change and delete validate their input first and turn failures
 * into messages. ZmienDostawce runs the supplier update and the collective-invoice rename between
 * explicit connection and transaction open and close calls. The dialog helpers open DostawcyFrm
 * and DostawyFrm modally and pass them this controller. ZapiszPozycje derives gross, net and VAT
 * amounts before it inserts or updates a line.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Obiadek43
{
    /// <summary>
    /// Dostawcy, ich dokumenty dostaw (faktury, WZ, faktury zbiorcze) i pozycje dostaw do magazynu.
    /// Metody zwracają "" po udanej operacji, a w przeciwnym razie tekst dla użytkownika.
    /// </summary>
    public class DostawcyCntrl
    {
        public void PokazDostawcyDokumenty(IWin32Window okno)
        {
            using (DostawcyFrm frm = new DostawcyFrm(this))
            {
                frm.ShowDialog(okno);
            }
        }

        public string DodajDostawce(string idDostawcy, string nazwa)
        {
            // Values that are empty or only whitespace count as missing.
            if (string.IsNullOrWhiteSpace(idDostawcy) || string.IsNullOrWhiteSpace(nazwa))
                return "Podaj identyfikator i nazwę dostawcy";
            if (Dostawcy.CzyIstnieje(Module1.podmiot, idDostawcy))
                return "Dostawca o podanym identyfikatorze już istnieje";
            new Dostawcy(Module1.podmiot, idDostawcy, nazwa, "", DateTime.Now).Dopisz();
            return "";
        }

        /// <summary>
        /// Zmiana nazwy i identyfikatora; dokumenty i dostawy idą za identyfikatorem (FK cascade),
        /// faktury zbiorcze (bez FK) zmienia ModyfikujIdDostawcy.
        /// </summary>
        public string ZmienDostawce(string staryId, string idDostawcy, string nazwa)
        {
            if (string.IsNullOrWhiteSpace(idDostawcy) || string.IsNullOrWhiteSpace(nazwa))
                return "Podaj identyfikator i nazwę dostawcy";
            // When the id is unchanged the existence check is skipped, because the supplier's own
            // row would otherwise be reported as a duplicate.
            if (idDostawcy != staryId && Dostawcy.CzyIstnieje(Module1.podmiot, idDostawcy))
                return "Dostawca o podanym identyfikatorze już istnieje";
            // The connection and transaction are opened before both writes and closed on both
            // paths: with true after the writes succeed, and with false when either write throws.
            Module1.db.OtworzPolaczenie();
            Module1.db.OtworzTransakcje();
            try
            {
                new Dostawcy(Module1.podmiot, idDostawcy, nazwa, "", DateTime.Now).Modyfikuj(Module1.podmiot, staryId);
                // Collective invoices are rewritten only when the id actually changes.
                if (idDostawcy != staryId)
                    FakturyZbiorcze.ModyfikujIdDostawcy(Module1.podmiot, staryId, idDostawcy);
                Module1.db.ZamknijTransakcje(true);
                Module1.db.ZamknijPolaczenie();
            }
            catch (Exception ex)
            {
                Module1.db.ZamknijTransakcje(false);
                Module1.db.ZamknijPolaczenie();
                return "Aktualizacja nie powiodła się" + Environment.NewLine + ex.Message;
            }
            return "";
        }

        public string UsunDostawce(string idDostawcy)
        {
            // A supplier with any deliveries is refused before the delete is attempted.
            if (Dostawy.CzyIstniejeDlaDostawcy(Module1.podmiot, idDostawcy))
                return "Dostawca ma zapisane dostawy - nie można go usunąć";
            try
            {
                // Any exception, including one from DajObiekt, becomes a message instead of
                // propagating.
                Dostawcy.DajObiekt(Module1.podmiot, idDostawcy).Usun();
            }
            catch (Exception ex)
            {
                return "Usunięcie nie powiodło się" + Environment.NewLine + ex.Message;
            }
            return "";
        }

        /// <summary>Otwiera FakturaFrm; zwraca nr zapisanego dokumentu albo "" (Zamknij).</summary>
        public string EdytujDokument(IWin32Window okno, bool trybNowy, string idDostawcy, string nr, bool zbiorcza)
        {
            using (FakturaFrm frm = new FakturaFrm(trybNowy, idDostawcy, nr, zbiorcza))
            {
                frm.ShowDialog(okno);
                // idFaktury is read after ShowDialog returns and before the using block disposes
                // the form.
                return frm.idFaktury;
            }
        }

        /// <summary>
        /// Dokumenty o numerach zastrzeżonych (0BRAK, INWENT+, INWENT(0)) nie mają nagłówka w FakturaFrm;
        /// wiersz Faktury, którego wymaga klucz obcy dostaw, jest zakładany przy pierwszym użyciu.
        /// </summary>
        public string DokumentZastrzezony(string idDostawcy, string nr)
        {
            // The header is created only when it is missing, so repeated calls for the same
            // supplier and number add no duplicate, and nr is returned unchanged.
            if (!Faktury.CzyIstnieje(Module1.podmiot, idDostawcy, nr))
                new Faktury(Module1.podmiot, idDostawcy, nr, null, false, null, null, 0, 0, 0, "", DateTime.Now).Dopisz();
            return nr;
        }

        /// <summary>Dołącza dokument WZ do faktury zbiorczej albo go odłącza (fakturaZbiorcza null).</summary>
        public void DolaczDoZbiorczej(string idDostawcy, string nrWZ, string fakturaZbiorcza)
        {
            Faktury f = Faktury.DajObiekt(Module1.podmiot, idDostawcy, nrWZ);
            f.fakturaZbiorcza = fakturaZbiorcza;
            f.Modyfikuj();
        }

        public decimal WartoscDokumentowZbiorczej(string idDostawcy, string fakturaZbiorcza)
        {
            decimal suma = 0;
            // Sums Wartosc over every document of the collective invoice, and no rows give 0.
            foreach (DataRow r in Faktury.DajDlaFakturyZbiorczej(Module1.podmiot, idDostawcy, fakturaZbiorcza, new DataSet()).Tables["Faktury"].Rows)
                suma += (decimal)r["Wartosc"];
            return suma;
        }

        public void PokazPozycje(IWin32Window okno, string idDostawcy, string faktura)
        {
            using (DostawyFrm frm = new DostawyFrm(this, idDostawcy, faktura))
            {
                frm.ShowDialog(okno);
            }
        }

        /// <summary>
        /// Wartość brutto = ilość × cena jednostkowa (brutto), netto wyliczone ze stawki VAT, VAT jako reszta.
        /// Pozycja dokumentu inwentaryzacyjnego jest oznaczona jako inwentaryzacja.
        /// </summary>
        public string ZapiszPozycje(Dostawy d)
        {
            // A missing or non-positive product id and a non-positive quantity are rejected before
            // anything on d is changed.
            if (d.idProduktu == null || d.idProduktu <= 0 || d.ilosc <= 0)
                return "Wybierz produkt i podaj ilość";
            d.podmiot = Module1.podmiot;
            // The rate is looked up from vATNazwa on every save, so the stored percentage follows
            // the rate name.
            d.vATProcent = Module1.DajProcentZVATNazwa(d.vATNazwa);
            d.wartosc = Math.Round((decimal)d.ilosc * (decimal)d.cenaJedn, 2, MidpointRounding.AwayFromZero);
            // Example: ilosc 2.5 × cenaJedn 4.00 gives 10.00 gross. At 8%, net is 10.00 × 100 /
            // 108 = 9.259…, which rounds to 9.26, and VAT = 10.00 − 9.26 = 0.74, so net plus VAT
            // always equals gross.
            d.wartoscNetto = Math.Round((decimal)d.wartosc * 100 / (decimal)(100 + d.vATProcent), 2, MidpointRounding.AwayFromZero);
            d.wartoscVAT = d.wartosc - d.wartoscNetto;
            // The inventory flag is recomputed from the document number on every save.
            d.inwentaryzacja = d.faktura == Module1.INWENTP || d.faktura == Module1.INWENT0;
            if (d.nrProtInwent == null) d.nrProtInwent = "";
            try
            {
                // A positive idDostawy means an existing line, which is marked as edited with the
                // current time and updated; any other value inserts a new line.
                if (d.idDostawy > 0)
                {
                    d.czyEdytowane = true;
                    d.dataEdycji = DateTime.Now;
                    d.Modyfikuj();
                }
                else
                    d.Dopisz();
            }
            catch (Exception ex)
            {
                return "Aktualizacja nie powiodła się" + Environment.NewLine + ex.Message;
            }
            return "";
        }

        public string UsunPozycje(Dostawy d)
        {
            try
            {
                d.Usun();
            }
            catch
            {
                // Every exception from Usun gets this same message, whatever its cause.
                return "Z tej dostawy wydano już towar - pozycji nie można usunąć";
            }
            return "";
        }

        public void DrukujPZ(IWin32Window okno, string idDostawcy, string faktura)
        {
            // Builds a PZ report for the given supplier and document and shows it over okno.
            new CtrlRaporty(CtrlRaporty.DOKUMENT_PZ, idDostawcy, faktura).PokazRaport(okno);
        }
    }
}
