// Stand-in for ComponentOne C1.Win.C1Preview.C1PrintPreviewControl (report preview, not available): a read-only text box showing the page of the C1Report stand-in.
using System.Drawing;
using System.Windows.Forms;
using Raport = C1.Win.C1Report.C1Report;

namespace C1.Win.C1Preview
{
    public class C1PrintPreviewControl : TextBox
    {
        private object dokument;

        public C1PrintPreviewControl()
        {
            Multiline = true;
            ReadOnly = true;
            WordWrap = false;
            ScrollBars = ScrollBars.Both;
            BackColor = Color.White;
            Font = new Font(FontFamily.GenericMonospace, 9F);
        }

        /// <summary>The report whose page is shown.</summary>
        public object Document
        {
            get { return dokument; }
            set
            {
                dokument = value;
                Text = dokument is Raport ? ((Raport)dokument).Strona() : "";
                Select(0, 0);
            }
        }
    }
}
