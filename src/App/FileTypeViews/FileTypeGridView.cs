using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using FileMancer;
using FileMancer.CommonAdmin;
using Resources;

namespace App.FileTypeViews
{
    //------------------------------------------------------------------------
    class FileTypeGridView : FileMancerAdmin.BetterGridView // DataGridView
    {
        int includedColumn;
        int extensionColumn;
        int sortColumn = -1;
        bool sortAscending = true; // order by asc
        bool suppressValueChange;
        public List<FileTypeSpec> FileTypes = new List<FileTypeSpec>();
        Dictionary<FileTypeSpec, int> rowIndexByType = new Dictionary<FileTypeSpec, int>();
        //------------------------------------------------------------------------
        internal FileTypeGridView()
            : base()
        {
            this.InitializeComponent();
        }
        //------------------------------------------------------------------------
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();

            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        //------------------------------------------------------------------------
        private int GetDefaultColumn()
        {
            return includedColumn;
        }


        //------------------------------------------------------------------------
        internal void ConfigureGrid()
        {
            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;
            this.AllowUserToResizeColumns = true;   
            this.AllowUserToResizeRows = false;
            this.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ColumnHeadersDefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnHeadersHeight = 20;
            this.HorizontalScrollBar.Visible = false;
            this.MultiSelect = false;
            this.RowHeadersVisible = false;
            this.RowTemplate.Height = 20;

            this.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.StandardTab = true;
            this.DoubleBuffered = true;
            this.VirtualMode = true;

            this.Rows.Clear();
            this.Columns.Clear();

            includedColumn = AddSizedEditableCheckBoxColumn(StringTable.GetString956(), 60, true);
            SetAutoSizeEnabled(includedColumn, false); // Header Checkbox
            SetColumnToolTip(includedColumn, StringTable.GetString957()); // Header text
            extensionColumn = AddAlignedColumn(StringTable.GetString958(), 60, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter);
            SetColumnToolTip(extensionColumn, StringTable.GetString959());

            this.ResizeColumns();
        }
        //------------------------------------------------------------------------
        private void ResizeColumns()
        {
            if (this.Columns.Count > 0)
            {
                RedrawLock.Suspend(this);
                int cw = this.ClientRectangle.Width;
                if (cw > 0)
                {
                    int usedWidth = 0, checkWidth = 0;
                    using (Graphics graphics = this.CreateGraphics())
                    {
                        checkWidth = (int)graphics.MeasureString(StringTable.GetString960(), this.Font).Width;
                    }
                    // The checkbox column is sized to the measured width of a string, so it
                    // follows the font.
                    usedWidth += (this.Columns[includedColumn].Width = checkWidth);
                    System.Windows.Forms.VScrollBar vSbar = this.Controls.OfType<VScrollBar>().First();
                    // The vertical scroll bar's width is reserved only while it is shown.
                    bool vScrollBarVisible = (vSbar != null && vSbar.Visible);
                    // Subtracting Columns.Count leaves one pixel per column so the columns never
                    // quite fill the client width. Example: width 300, check column 40, scroll bar
                    // 17, two columns gives 300 - 40 - 17 - 2 = 241 for the extension column.
                    int remaining = (cw - usedWidth - (vScrollBarVisible ? System.Windows.Forms.SystemInformation.VerticalScrollBarWidth : 0)) - this.Columns.Count;
                    this.Columns[extensionColumn].Width = Math.Max(this.Columns[extensionColumn].MinimumWidth, remaining); // Extension fits to remaining space, no less than its minimum
                }
                RedrawLock.Resume(this);
            }
        }
        //------------------------------------------------------------------------
        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnColumnHeaderMouseClick(e);

            // Selection
            FileTypeSpec selectedType = null;
            int selectedColumn = -1;
            // The selected type is captured before sorting, because after the reload the same row
            // index points at a different type.
            if (this.CurrentRow != null && this.CurrentRow.Index > -1 && this.CurrentRow.Index < FileTypes.Count)
            {
                selectedType = FileTypes[this.CurrentRow.Index];
                selectedColumn = this.CurrentCell.ColumnIndex;
            }

            // Sort
            if (e.ColumnIndex == includedColumn)
            {
                // OrderBy is a stable sort, so rows with equal values keep their previous relative
                // order.
                this.FileTypes = this.FileTypes.OrderBy(fo => fo.included).ToList();
            }
            else if (e.ColumnIndex == extensionColumn)
            {
                this.FileTypes = this.FileTypes.OrderBy(fo => fo.fileExtension).ToList();
            }
            else
            {
                return;
            }
            this.sortColumn = e.ColumnIndex;
            // The direction flips on every header click, even when the user switches to the other
            // column, so the new column's first order depends on the last click.
            this.sortAscending = !this.sortAscending;

            this.UpdateSortGlyphs();

            // The list was just sorted ascending by OrderBy, so reversing it gives the descending
            // order. The glyphs above are set from the same flag.
            if (!this.sortAscending) this.FileTypes.Reverse();

            // The arguments are false because a header sort must keep the sorted list, its sort
            // glyph, the column widths and the current selection, which is restored below.
            this.LoadFileTypes(this.FileTypes, false, false, false);

            // Selection
            if (selectedType != null && this.rowIndexByType.ContainsKey(selectedType))
            {
                int rowIndex = this.rowIndexByType[selectedType];
                SelectCell(rowIndex, selectedColumn);
            }
        }

        //------------------------------------------------------------------------
        private void UpdateSortGlyphs()
        {
            foreach (System.Windows.Forms.DataGridViewColumn column in this.Columns)
            {
                column.HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.None;
            }
            if (this.sortColumn > -1) this.Columns[this.sortColumn].HeaderCell.SortGlyphDirection = this.sortAscending ? System.Windows.Forms.SortOrder.Ascending : System.Windows.Forms.SortOrder.Descending;
        }

        //------------------------------------------------------------------------
        internal void ReservedHook()
        {
        }
        //------------------------------------------------------------------------
        private bool IsValidCell(int rowIndex, int columnIndex)
        {
            return rowIndex < this.Rows.Count && rowIndex >= 0 && columnIndex < this.Columns.Count && columnIndex >= 0 && this.FileTypes != null && rowIndex < this.FileTypes.Count;
        }
  

        //------------------------------------------------------------------------
        protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e)
        {
            // In virtual mode the grid asks for every visible cell, so indexes outside the current
            // list are ignored instead of throwing.
            if (!this.IsValidCell(e.RowIndex, e.ColumnIndex)) return;

            DataGridViewCell cell = this.Rows[e.RowIndex].Cells[e.ColumnIndex];

            // Every column except the include checkbox is made read only when its value is first
            // requested, so only the checkbox can be edited.
            if (e.ColumnIndex != includedColumn) // check mark excluded
            {
                cell.ReadOnly = true;
            }

            FileTypeSpec fileType = this.FileTypes[e.RowIndex];
            if (e.ColumnIndex == includedColumn)
            {
                e.Value = fileType.included;
            }
            else if (e.ColumnIndex == extensionColumn)
            {
                e.Value = fileType.fileExtension;
            }

        }
        //------------------------------------------------------------------------
        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            base.OnCellValueChanged(e);

            if (!this.IsValidCell(e.RowIndex, e.ColumnIndex)) return;

            if (!this.suppressValueChange)
            {
                FileTypeSpec fileType = this.FileTypes[e.RowIndex];

                if (e.ColumnIndex == this.includedColumn)
                {
                    // The stored flag is toggled rather than read from the cell. This relies on
                    // each value change of the checkbox column being one flip. suppressValueChange
                    // turns the toggle off.
                    fileType.included = !fileType.included;
                }
            }         
        }

        //------------------------------------------------------------------------
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            if (e.Value != null)
            {
                if (!this.IsValidCell(e.RowIndex, e.ColumnIndex)) return;

                e.CellStyle.BackColor = System.Drawing.SystemColors.ControlLight;
            }
            base.OnCellFormatting(e);
        }
        //------------------------------------------------------------------------
        internal FileTypeSpec GetCurrentFileType()
        {
            FileTypeSpec current = null;
            // This indexes FileTypes directly, so it expects the current row to be inside the
            // list. The header click handler checks the bounds explicitly.
            if (this.CurrentRow != null) current = FileTypes[this.CurrentRow.Index];
            return current;
        }
        //------------------------------------------------------------------------
        internal bool RemoveCurrentFileType()
        {
            FileTypeSpec current = GetCurrentFileType();
            bool removed = current != null && FileTypes.Remove(current);
            if (removed)
            {
                // After a removal the list is reloaded with reset, so any user sort is dropped,
                // the list goes back to extension order and the first row is selected.
                LoadFileTypes(FileTypes, true, true, true);
                return removed;
            }
            else
            {
                // A beep is the only feedback when nothing is selected or the type is not in the
                // list.
                Logger.PlayWarningBeep();
            }
            return removed;
        }
        //------------------------------------------------------------------------
        private void RebuildRowIndex()
        {
            rowIndexByType.Clear();
            for (int index = 0; index < FileTypes.Count; index++)
            {
                // Dictionary.Add throws on a duplicate key, so the same FileTypeSpec must not
                // appear twice in the list.
                rowIndexByType.Add(FileTypes[index], index);
            }
        }
        //------------------------------------------------------------------------
        internal void LoadFileTypes(List<FileTypeSpec> fileTypes = null, bool selectFirst = true, bool resize = true, bool reset = true)
        {
            // Rows are cleared first so the row count matches the list. In virtual mode the rows
            // only stand for list indexes and hold no data.
            this.Rows.Clear();

            if (reset)
            {
                // With reset, the passed list is replaced by a sorted copy, so later edits to the
                // caller's list no longer show in the grid. A null list gives an empty grid.
                this.FileTypes = fileTypes;
                if (this.FileTypes == null) this.FileTypes = new List<FileTypeSpec>();
                this.FileTypes = this.FileTypes.OrderBy(fo => fo.fileExtension).ToList();
                this.sortColumn = -1;
                this.sortAscending = true;
                this.UpdateSortGlyphs(); // set sortglyph none
            }

            // Rows.Add(0) would throw, so an empty list adds no rows.
            if(FileTypes.Count > 0)
                this.Rows.Add(this.FileTypes.Count);

            // The index map has to be rebuilt after every reload, because the lookups in selection
            // use row positions from the current order.
            this.RebuildRowIndex();

            if (resize) this.ResizeColumns();

            if (selectFirst && this.Rows.Count > 0) this.SelectRow(0); // Select Only 1st Row

        }
        //------------------------------------------------------------------------
        internal bool SelectFileType(FileTypeSpec fileType)
        {
            bool found = false;
            if (this.rowIndexByType.ContainsKey(fileType))
            {
                int rowIndex = this.rowIndexByType[fileType];
                SelectRow(rowIndex);
                found = true;
            }
            return found;
        }

        //------------------------------------------------------------------------
        internal void SelectRow(int rowIndex)
        {
            SelectCell(rowIndex, this.GetDefaultColumn());
        }

        //------------------------------------------------------------------------
        private void SelectCell(int rowIndex, int columnIndex)
        {
            // A negative index selects nothing. Indexes past the last row are not checked here.
            if (rowIndex > -1)
            {
                DataGridViewRow r = this.Rows[rowIndex];
                r.Selected = true;
                this.CurrentCell = r.Cells[columnIndex];
                this.ScrollCurrentRowIntoView();
            }
        }
        //------------------------------------------------------------------------
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Column widths are recomputed on every resize so the extension column keeps filling
            // the leftover width.
            this.ResizeColumns();
        }        
    }
}
