// Stand-in for Infra.Formy.InfraNumericEdit (in-house wrapper of ComponentOne C1NumericEdit, not available): a TextBox whose Value is always a boxed decimal kept in step with Text.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1Input;

namespace Infra.Formy
{
    /// <summary>
    /// Setting Text parses it into Value (pl-PL form first, with any spaces incl. U+00A0 as group
    /// separators, then the current culture; empty or unreadable text gives 0). Setting Value writes
    /// Text in the current culture without group separators, with _CyfrPoPrzecinku decimals, or none
    /// when DataType is int or _CyfrPoPrzecinku is 0. Min/max, length and the C1 settings are inert.
    /// </summary>
    public class InfraNumericEdit : TextBox, ISupportInitialize
    {
        private static readonly CultureInfo Polska = new CultureInfo("pl-PL");
        private decimal wartosc;
        private bool zapisTekstu;

        public ButtonImageSet ButtonImages { get; } = new ButtonImageSet();
        public Type DataType { get; set; } = typeof(decimal);
        public FormatTypeEnum FormatType { get; set; }
        public decimal MaksymalnaWartosc { get; set; }
        public decimal MinimalnaWartosc { get; set; }
        public string NullText { get; set; }
        public NumericInputKeyFlags NumericInputKeys { get; set; }
        public DropDownControlButtonFlags VisibleButtons { get; set; }
        public bool ZezwalajNaZnakMinus { get; set; } = true;
        public int _CyfrPoPrzecinku { get; set; } = 2;
        public int _CyfrPrzedPrzecinkiem { get; set; }
        public bool _KontrolujDlugosc { get; set; }
        public bool _PozwalajNaWartoscZerowa { get; set; }
        public bool _Wymagane { get; set; }

        private bool Calkowita
        {
            get { return DataType == typeof(int) || _CyfrPoPrzecinku == 0; }
        }

        public object Value
        {
            get { return wartosc; }
            set
            {
                wartosc = value == null || value is DBNull ? 0m : Convert.ToDecimal(value, CultureInfo.CurrentCulture);
                if (Calkowita) wartosc = decimal.Round(wartosc);
                zapisTekstu = true;
                try { Text = wartosc.ToString(Calkowita ? "F0" : "F" + _CyfrPoPrzecinku, CultureInfo.CurrentCulture); }
                finally { zapisTekstu = false; }
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (!zapisTekstu) wartosc = Parsuj(Text);
            base.OnTextChanged(e);
        }

        private static decimal Parsuj(string tekst)
        {
            string s = new string((tekst ?? "").Where(c => !char.IsWhiteSpace(c)).ToArray());
            decimal d;
            if (decimal.TryParse(s, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, Polska, out d)) return d;
            if (decimal.TryParse(s, NumberStyles.Number, CultureInfo.CurrentCulture, out d)) return d;
            return 0m;
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        public class ButtonImageSet
        {
            public Image DropImage { get; set; }
        }
    }
}
