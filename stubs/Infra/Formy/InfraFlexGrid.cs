// Stand-in for Infra.Formy.InfraFlexGrid (in-house wrapper of ComponentOne C1FlexGrid, not available): a Control hosting a DataGridView bound to the BindingSource given as DataSource.
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Infra.Formy
{
    /// <summary>
    /// Two index spaces, as in C1: <see cref="Row"/> is the grid row and counts the <c>Rows.Fixed</c>
    /// header rows; <see cref="_BiezacyRekordIndeks"/> is the record index in the BindingSource (-1 = none).
    /// The current record is the BindingSource position, so moving the grid moves <c>bds.Current</c>.
    /// ColumnInfo and StyleInfo (serialised C1 layouts) are ignored; columns are auto-generated.
    /// </summary>
    public class InfraFlexGrid : Control, ISupportInitialize
    {
        private readonly DataGridView grid = new DataGridView();
        private BindingSource bds;

        public InfraFlexGrid()
        {
            grid.Dock = DockStyle.Fill;
            grid.AutoGenerateColumns = true;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.MultiSelect = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.RowHeadersVisible = false;
            grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) OnDoubleClick(EventArgs.Empty); };
            // A ticked check box is written to the DataRow at once, not only when the cell is left.
            grid.CurrentCellDirtyStateChanged += (s, e) =>
            {
                if (grid.IsCurrentCellDirty && grid.CurrentCell is DataGridViewCheckBoxCell)
                    grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            };
            Rows = new RowCollection(this);
            Controls.Add(grid);
        }

        /// <summary>Always a BindingSource in the callers.</summary>
        public object DataSource
        {
            get { return bds; }
            set { bds = (BindingSource)value; grid.DataSource = bds; }
        }

        public RowCollection Rows { get; }

        /// <summary>C1 default is true; the Infra wrapper's default is false (only ImportFrm sets it).</summary>
        public bool AllowEditing
        {
            get { return !grid.ReadOnly; }
            set { grid.ReadOnly = !value; }
        }

        public bool _EdycjaPoWejsciu
        {
            get { return grid.EditMode == DataGridViewEditMode.EditOnEnter; }
            set { grid.EditMode = value ? DataGridViewEditMode.EditOnEnter : DataGridViewEditMode.EditOnKeystrokeOrF2; }
        }

        public double AutoSearchDelay { get; set; }
        public string ColumnInfo { get; set; }
        public string StyleInfo { get; set; }
        public string FiltrIgnorujKolumne { get; set; }
        public string OriginalFilter { get; set; }

        public int _BiezacyRekordIndeks
        {
            get { return bds == null || bds.Count == 0 ? -1 : bds.Position; }
        }

        public DataRowView _BiezacyRekord
        {
            get { return _BiezacyRekordIndeks < 0 ? null : bds.Current as DataRowView; }
        }

        /// <summary>Grid row including the fixed rows; -1 = none. Setting a row past the end throws, as in C1
        /// (callers catch it and fall back to <c>Rows.Count - 1</c>); setting a fixed row or -1 changes nothing.</summary>
        public int Row
        {
            get { int i = _BiezacyRekordIndeks; return i < 0 ? -1 : i + Rows.Fixed; }
            set
            {
                if (value < -1 || value >= Rows.Count) throw new ArgumentOutOfRangeException(nameof(value));
                if (value >= Rows.Fixed) UstawPozycje(value - Rows.Fixed);
            }
        }

        /// <summary>Moves to the first record whose column kolumnaWartosc[0] has the text kolumnaWartosc[1]; no match changes nothing.</summary>
        public void _UstawNaWierszu(string[] kolumnaWartosc)
        {
            if (bds == null) return;
            for (int i = 0; i < bds.Count; i++)
            {
                DataRowView r = bds[i] as DataRowView;
                if (r != null && Convert.ToString(r[kolumnaWartosc[0]]) == kolumnaWartosc[1])
                {
                    UstawPozycje(i);
                    return;
                }
            }
        }

        /// <summary>Moves to record index indeksRekordu; an index out of range changes nothing
        /// (OpcjeRptFrm steps past the last record). zaznacz is always true in the callers.</summary>
        public void _UstawNaWierszu(int indeksRekordu, bool zaznacz)
        {
            if (bds != null && indeksRekordu >= 0 && indeksRekordu < bds.Count) UstawPozycje(indeksRekordu);
        }

        private void UstawPozycje(int indeks)
        {
            bds.Position = indeks;
            if (indeks < grid.Rows.Count && (grid.CurrentCell == null || grid.CurrentCell.RowIndex != indeks))
            {
                foreach (DataGridViewCell c in grid.Rows[indeks].Cells)
                    if (c.Visible) { grid.CurrentCell = c; break; }
            }
        }

        protected override void Select(bool directed, bool forward)
        {
            grid.Select();
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        /// <summary>C1-style row collection. Count includes the fixed rows; the designer's Count only applies while unbound.</summary>
        public class RowCollection
        {
            private readonly InfraFlexGrid owner;
            private int count;

            internal RowCollection(InfraFlexGrid owner)
            {
                this.owner = owner;
            }

            public int Count
            {
                get { return owner.bds == null ? count : Fixed + owner.bds.Count; }
                set { count = value; }
            }

            public int DefaultSize
            {
                get { return owner.grid.RowTemplate.Height; }
                set { owner.grid.RowTemplate.Height = value; }
            }

            public int Fixed { get; set; } = 1;
        }
    }
}
