// Stands in for DevExpress (DevExpress.XtraGrid): a grid control and its view over a DataTable, built on
// a DataGridView. Row handles are the rows' places in the view as sorted; GetDataSourceRowIndex and
// GetRowHandle map them to and from the DataTable's row indexes.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControl : Panel, ISupportInitialize
    {
        internal readonly DataGridView Grid = new DataGridView();
        internal readonly Label Caption = new Label();
        private GridView mainView;

        public GridControl()
        {
            Grid.Dock = DockStyle.Fill;
            Grid.AutoGenerateColumns = false;
            Grid.AllowUserToAddRows = false;
            Grid.AllowUserToDeleteRows = false;
            Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            Grid.RowHeadersWidth = 24;
            Grid.BackgroundColor = SystemColors.Window;
            Caption.Dock = DockStyle.Top;
            Caption.Height = 20;
            Caption.TextAlign = ContentAlignment.MiddleCenter;
            Caption.Visible = false;
            Controls.Add(Grid);
            Controls.Add(Caption);
            Grid.KeyDown += (s, e) =>
            {
                OnKeyDown(e);
                mainView?.RaiseKeyDown(e);
            };
        }

        public object DataSource
        {
            get { return Grid.DataSource; }
            set { Grid.DataSource = value; }
        }

        public GridView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (value.GridControl != this) value.GridControl = this;
            }
        }

        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        private readonly DataGridViewColumn column;
        internal OptionsColumn(DataGridViewColumn column) { this.column = column; }

        public bool AllowEdit
        {
            get { return !column.ReadOnly; }
            set { column.ReadOnly = !value; }
        }

        public bool FixedWidth
        {
            get { return column.AutoSizeMode == DataGridViewAutoSizeColumnMode.None; }
            set { column.AutoSizeMode = value ? DataGridViewAutoSizeColumnMode.None : DataGridViewAutoSizeColumnMode.NotSet; }
        }
    }

    public class GridColumn
    {
        internal readonly DataGridViewColumn Column;

        internal GridColumn(DataGridViewColumn column, int columnHandle)
        {
            Column = column;
            ColumnHandle = columnHandle;
            OptionsColumn = new OptionsColumn(column);
        }

        /// <summary>The DataTable column's index.</summary>
        public int ColumnHandle { get; }
        public string FieldName => Column.DataPropertyName;
        public OptionsColumn OptionsColumn { get; }
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        /// <summary>
        /// ColumnEdit, AppearanceCell and AppearanceHeader are never read: cells keep the check box
        /// or text column PopulateColumns picked, where DevExpress uses ColumnEdit as the cells'
        /// editor.
        /// </summary>
        public RepositoryItem ColumnEdit { get; set; }

        public bool Visible
        {
            get { return Column.Visible; }
            set { Column.Visible = value; }
        }

        public int Width
        {
            get { return Column.Width; }
            set { Column.Width = value; }
        }
    }

    public class GridColumnCollection : List<GridColumn>
    {
        public GridColumn this[string fieldName] => this.FirstOrDefault(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase));
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>
    /// The arguments carry no handles, unlike DevExpress, which passes the previous and new focused
    /// row handles; read FocusedRowHandle instead.
    /// </summary>
    public class FocusedRowChangedEventArgs : EventArgs { }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class RowObjectEventArgs : EventArgs
    {
        public RowObjectEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }

    public delegate void RowObjectEventHandler(object sender, RowObjectEventArgs e);

    public class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public void BeginInit() { }
        public virtual void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridViewAppearances
    {
        public AppearanceObject ViewCaption { get; } = new AppearanceObject();
    }

    /// <summary>
    /// Only Editable and ReadOnly are read, by ApplyOptions; the grid never lets users add or
    /// delete rows, whatever AllowAddRows or AllowDeleteRows say, and AutoSelectAllInEditor does
    /// nothing.
    /// </summary>
    public class OptionsBehavior
    {
        public DefaultBoolean AllowAddRows { get; set; }
        public DefaultBoolean AllowDeleteRows { get; set; }
        public bool AutoSelectAllInEditor { get; set; } = true;
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
    }

    /// <summary>
    /// Only AllowSort is read, and only when PopulateColumns builds the columns; moving, filtering,
    /// grouping and quick hiding are not offered whatever these say.
    /// </summary>
    public class OptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowQuickHideColumns { get; set; } = true;
        public bool AllowSort { get; set; } = true;
    }

    /// <summary>
    /// ShowGroupPanel and ShowAutoFilterRow are never read, so no group panel or filter row is
    /// drawn, unlike DevExpress, whose group panel shows by default.
    /// </summary>
    public class OptionsView
    {
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowViewCaption { get; set; }
        public bool ShowAutoFilterRow { get; set; }
    }

    public class OptionsSelection
    {
        public bool MultiSelect { get; set; }
    }

    public class GridView : BaseView
    {
        private GridControl control;
        private string viewCaption = "";
        private int lastFocused = -1;
        private bool updating;

        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public OptionsBehavior OptionsBehavior { get; } = new OptionsBehavior();
        public OptionsCustomization OptionsCustomization { get; } = new OptionsCustomization();
        public OptionsView OptionsView { get; } = new OptionsView();
        public OptionsSelection OptionsSelection { get; } = new OptionsSelection();
        public GridColumnCollection Columns { get; } = new GridColumnCollection();

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        /// <summary>
        /// Raised only when a check box cell changes, by the handler the GridControl setter adds;
        /// DevExpress raises it after any row's edits are saved, so text edits go unreported here.
        /// </summary>
        public event RowObjectEventHandler RowUpdated;
        public event KeyEventHandler KeyDown;

        public GridControl GridControl
        {
            get { return control; }
            set
            {
                if (control == value) return;
                control = value;
                if (value.MainView != this) value.MainView = this;
                Grid.CurrentCellChanged += (s, e) => RaiseFocusedRowChanged();
                // A tick in a check box cell is committed at once and reported as a row update.
                Grid.CurrentCellDirtyStateChanged += (s, e) => CommitCheck();
                Grid.CellMouseUp += (s, e) => Grid.BeginInvoke((Action)CommitCheck);
                // The handler's own changes to the row are not reported again.
                Grid.CellValueChanged += (s, e) =>
                {
                    if (updating || e.RowIndex < 0 || !(Grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)) return;
                    var row = (DataRowView)Grid.Rows[e.RowIndex].DataBoundItem;
                    updating = true;
                    try
                    {
                        row.EndEdit();
                        RowUpdated?.Invoke(this, new RowObjectEventArgs(e.RowIndex));
                    }
                    finally
                    {
                        updating = false;
                    }
                };
            }
        }

        private void CommitCheck()
        {
            // Mono's check box cell toggles its edited value without marking the cell dirty.
            DataGridViewCell cell = Grid.CurrentCell;
            if (cell is DataGridViewCheckBoxCell && (Grid.IsCurrentCellDirty || !Equals(cell.EditedFormattedValue, cell.FormattedValue)))
                Grid.EndEdit();
        }

        private DataGridView Grid => control.Grid;
        private DataTable Table => Grid.DataSource as DataTable;

        public string ViewCaption
        {
            get { return viewCaption; }
            set { viewCaption = value; ApplyOptions(); }
        }

        public override void EndInit() { ApplyOptions(); }

        /// <summary>
        /// Options take effect only here, when EndInit, PopulateColumns or the ViewCaption setter
        /// run; setting OptionsBehavior or OptionsView later changes nothing until then, whereas
        /// DevExpress applies them at once.
        /// </summary>
        private void ApplyOptions()
        {
            if (control == null) return;
            Grid.ReadOnly = !OptionsBehavior.Editable || OptionsBehavior.ReadOnly;
            Grid.MultiSelect = OptionsSelection.MultiSelect;
            control.Caption.Visible = OptionsView.ShowViewCaption;
            control.Caption.Text = viewCaption;
            control.Caption.Font = Appearance.ViewCaption.Font ?? control.Font;
        }

        /// <summary>One column per DataTable column, in the table's order.</summary>
        public void PopulateColumns()
        {
            Grid.Columns.Clear();
            Columns.Clear();
            for (int i = 0; i < Table.Columns.Count; i++)
            {
                DataColumn dc = Table.Columns[i];
                DataGridViewColumn col = dc.DataType == typeof(bool) ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                col.Name = dc.ColumnName;
                col.DataPropertyName = dc.ColumnName;
                col.HeaderText = dc.ColumnName;
                col.SortMode = OptionsCustomization.AllowSort ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
                Grid.Columns.Add(col);
                Columns.Add(new GridColumn(col, i));
            }
            ApplyOptions();
        }

        public void RefreshData() { Grid.Invalidate(); }

        private DataRow RowOf(int rowHandle) => ((DataRowView)Grid.Rows[rowHandle].DataBoundItem).Row;

        private bool IsDataRow(int rowHandle) => rowHandle >= 0 && rowHandle < Grid.Rows.Count;

        public int GetDataSourceRowIndex(int rowHandle) => IsDataRow(rowHandle) ? Table.Rows.IndexOf(RowOf(rowHandle)) : -1;

        public int GetRowHandle(int dataSourceIndex)
        {
            if (dataSourceIndex < 0 || dataSourceIndex >= Table.Rows.Count) return -1;
            DataRow row = Table.Rows[dataSourceIndex];
            for (int h = 0; h < Grid.Rows.Count; h++)
                if (RowOf(h) == row) return h;
            return -1;
        }

        public int FocusedRowHandle
        {
            get { return Grid.CurrentCell?.RowIndex ?? -1; }
            set
            {
                if (!IsDataRow(value)) return;
                DataGridViewColumn first = Grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).FirstOrDefault();
                if (first == null) return;
                Grid.CurrentCell = Grid.Rows[value].Cells[first.Index];
                Grid.ClearSelection();
                Grid.Rows[value].Selected = true;
                RaiseFocusedRowChanged();
            }
        }

        private void RaiseFocusedRowChanged()
        {
            int now = FocusedRowHandle;
            if (now == lastFocused) return;
            lastFocused = now;
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs());
        }

        public object GetFocusedRowCellValue(GridColumn column)
        {
            int h = FocusedRowHandle;
            return IsDataRow(h) ? RowOf(h)[column.FieldName] : null;
        }

        /// <summary>
        /// The invalidate argument is ignored, and a row off screen is scrolled to the top.
        /// </summary>
        public void MakeRowVisible(int rowHandle, bool invalidate)
        {
            if (IsDataRow(rowHandle) && Grid.IsHandleCreated && !Grid.Rows[rowHandle].Displayed)
                Grid.FirstDisplayedScrollingRowIndex = rowHandle;
        }

        /// <summary>The selected rows' handles in view order; without multi-select, the focused row.</summary>
        public int[] GetSelectedRows()
        {
            if (OptionsSelection.MultiSelect && Grid.SelectedRows.Count > 0)
                return Grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(h => h).ToArray();
            return IsDataRow(FocusedRowHandle) ? new[] { FocusedRowHandle } : new int[0];
        }

        public void DeleteRow(int rowHandle)
        {
            if (IsDataRow(rowHandle)) Table.Rows.Remove(RowOf(rowHandle));
        }

        public void DeleteSelectedRows()
        {
            foreach (DataRow row in GetSelectedRows().Select(RowOf).ToList())
                Table.Rows.Remove(row);
        }

        internal void RaiseKeyDown(KeyEventArgs e) { KeyDown?.Invoke(this, e); }
    }
}
