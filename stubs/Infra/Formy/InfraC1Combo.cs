// Stand-in for Infra.Formy.InfraC1Combo (in-house wrapper of ComponentOne C1Combo, not available): a DropDownList ComboBox; DataSource/DisplayMember/ValueMember/SelectedValue/SelectedIndex come from ComboBox, the C1 appearance settings are inert.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1List;

namespace Infra.Formy
{
    public class InfraC1Combo : ComboBox, ISupportInitialize
    {
        public InfraC1Combo()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public char AddItemSeparator { get; set; }
        public string Caption { get; set; }
        public int CaptionHeight { get; set; }
        public CharacterCasing CharacterCasing { get; set; }
        public int ColumnCaptionHeight { get; set; }
        public int ColumnFooterHeight { get; set; }
        /// <summary>
        /// Only stored: the box stays the DropDownList set in the constructor, so nothing can be
        /// typed whatever this holds, unlike C1Combo, where ComboStyle decides whether its text
        /// part accepts typing.
        /// </summary>
        public ComboStyleEnum ComboStyle { get; set; }
        public int ContentHeight { get; set; }
        public Color DeadAreaBackColor { get; set; }
        public Color EditorBackColor { get; set; }
        public Font EditorFont { get; set; }
        public Color EditorForeColor { get; set; }
        public int EditorHeight { get; set; }
        public List<Image> Images { get; } = new List<Image>();
        public string KolumnaOpisu { get; set; }
        public Control KontrolkaOpisu { get; set; }
        public long MatchEntryTimeout { get; set; }
        public Cursor MouseCursor { get; set; }
        public string NullText { get; set; }
        public string PropBag { get; set; }
        public Color ReadOnlyBackColor { get; set; }
        public Color ReadOnlyForeColor { get; set; }
        public RowDividerSettings RowDivider { get; } = new RowDividerSettings();
        public Color RowSubDividerColor { get; set; }
        public string _NazwaPola { get; set; }
        public int _PierwszaWartosc { get; set; }
        public bool _Wymagane { get; set; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        public class RowDividerSettings
        {
            public Color Color { get; set; }
            public LineStyleEnum Style { get; set; }
        }
    }
}
