// Stand-in for Infra.Formy.InfraTextBox (in-house wrapper of ComponentOne C1TextBox, not available): a TextBox; the Infra/C1 settings are inert.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace Infra.Formy
{
    public class InfraTextBox : TextBox, ISupportInitialize
    {
        public string EditMask { get; set; }
        public ErrorInfoSettings ErrorInfo { get; } = new ErrorInfoSettings();
        public string NullText { get; set; }
        public string _ErrorText { get; set; }
        public string _NazwaPola { get; set; }
        public bool _PoleWymagane { get; set; }
        public bool _PowiekszajPierwszaLitere { get; set; }

        public object Value
        {
            get { return Text; }
            set { Text = Convert.ToString(value, CultureInfo.CurrentCulture); }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        public class ErrorInfoSettings
        {
            public string ErrorMessage { get; set; }
            public string ErrorMessageCaption { get; set; }
            public bool ShowErrorMessage { get; set; }
        }
    }
}
