using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FileMancerAdmin;
using Resources;

namespace App.FileTypeViews
{
    // A grid that lists IDs in a single sortable column.
    class SortableResultGrid : BetterGridView
    {
        /// <summary>
        /// Index of the only column; the grid has one column, so every valid cell is in it.
        /// </summary>
        int mGroupColumnIndex;
        public string idHeaderText = StringTable.GetString961();
        public string valueHeaderText = StringTable.GetString962();
        /// <summary>
        /// Row order of the grid: row i shows mFlatIDList[i], since the grid runs in virtual mode.
        /// </summary>
        List<int> mFlatIDList = new List<int>();
        /// <summary>
        /// Maps each ID to its row in mFlatIDList; rebuilt by BSaveNewFlatIndexes after every
        /// reload.
        /// </summary>
        Dictionary<int, int> mFlatIDToIndex = new Dictionary<int, int>();
        /// <summary>
        /// -1 means no column shows a sort glyph.
        /// </summary>
        int mLastSortColumnIndex = -1;
        bool mLastSortDirectionAscending = true;

        public event EventHandler<RowSelectedEventArgs> RowSelected;

        internal SortableResultGrid()
        {
        }

        int BGroupColumnIndex()
        {
            return mGroupColumnIndex;
        }

        internal void ConfigureGrid()
        {
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeColumns = true;
            AllowUserToResizeRows = false;
            BackgroundColor = System.Drawing.SystemColors.ControlLight;
            CellBorderStyle = DataGridViewCellBorderStyle.None;
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            HorizontalScrollBar.Visible = false;
            MultiSelect = false;
            RowHeadersVisible = false;
            RowTemplate.Height = 20;
            SelectionMode = DataGridViewSelectionMode.CellSelect;
            StandardTab = true;
            DoubleBuffered = true;
            // Virtual mode: cell values come from OnCellValueNeeded rather than being stored in
            // the rows.
            VirtualMode = true;

            Rows.Clear();
            Columns.Clear();

            // Column 0 on this freshly cleared grid; the header tip shows the value header text.
            mGroupColumnIndex = AddTippedColumn(idHeaderText, 100, valueHeaderText);

            BConstrainColumnWidths();
        }

        // Selects the first row that holds the given ID, if any.
        internal void SelectRowById(int id)
        {
            for (int index = 0; index < Rows.Count; index++)
            {
                // Assumes Rows.Count never exceeds mFlatIDList.Count, which LoadRows keeps by
                // adding one row per ID.
                if (mFlatIDList[index] == id)
                {
                    SelectRow(index);
                    return;
                }
            }
        }

        internal void ClearSelectionState()
        {
        }

        void BConstrainColumnWidths()
        {
            FillRemainingWidth(BGroupColumnIndex());
        }

        protected override void OnSelectionChanged(EventArgs e)
        {
            base.OnSelectionChanged(e);
            // Reports the ID, not the row index; -1 means no current row.
            int selectedFlatID = GetSelectedId();
            if (selectedFlatID > -1)
            {
                RaiseRowSelected(selectedFlatID);
            }
        }

        // Sorts the rows by the clicked column, toggling the direction on each click.
        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnColumnHeaderMouseClick(e);

            // Save the selected flat ID.  Once sorting occurs below, this selected ID will be used to find and select it.
            int wantedSelectedFlatID = -1;
            int wantedSelectedColumnIndex = -1;
            // The bound check guards against a current row left over from a list that has since
            // shrunk.
            if (CurrentRow != null && CurrentRow.Index > -1 && CurrentRow.Index < mFlatIDList.Count)
            {
                wantedSelectedFlatID = mFlatIDList[CurrentRow.Index];
                wantedSelectedColumnIndex = CurrentCell.ColumnIndex;
            }

            if (e.ColumnIndex == BGroupColumnIndex())
            {
                // Always sorts ascending first; descending is got by reversing below, so the list
                // never needs a custom comparer.
                mFlatIDList.Sort();
            }
            else
            {
                // Clicks on any other column change nothing.
                return;
            }

            mLastSortColumnIndex = e.ColumnIndex;

            // Toggles before the glyph update, and the initial value is true, so the first click
            // gives descending order.
            mLastSortDirectionAscending = !mLastSortDirectionAscending;

            BSortGlyphUpdate();

            if (!mLastSortDirectionAscending)
                mFlatIDList.Reverse();

            // Keeps the reordered list (setSortedList false), which also keeps the sort state just
            // set.
            LoadRows(mFlatIDList, false, false, false);

            // Reselect the same row/column cell so the user does not lose context.
            if (wantedSelectedFlatID != -1 && mFlatIDToIndex.ContainsKey(wantedSelectedFlatID))
            {
                // Duplicate IDs would make Dictionary.Add in BSaveNewFlatIndexes throw, so IDs are
                // taken to be unique.
                int newRowIndex = mFlatIDToIndex[wantedSelectedFlatID];
                BSelectCell(newRowIndex, wantedSelectedColumnIndex);
            }
        }

        // Update the graphic next to the clicked column label.
        void BSortGlyphUpdate()
        {
            foreach (DataGridViewColumn column in Columns)
            {
                column.HeaderCell.SortGlyphDirection = SortOrder.None;
            }
            // -1 after LoadRows replaces the list, so all glyphs are cleared.
            if (mLastSortColumnIndex > -1)
            {
                Columns[mLastSortColumnIndex].HeaderCell.SortGlyphDirection = mLastSortDirectionAscending ? SortOrder.Ascending : SortOrder.Descending;
            }
        }

        bool BIsValidPosition(int r, int c)
        {
            if (r >= Rows.Count || r < 0)
                return false;
            if (c >= Columns.Count || c < 0)
                return false;
            // LoadRows always replaces a null list with an empty one, but the check still keeps
            // null from reaching the indexer.
            if (mFlatIDList == null)
                return false;
            if (r >= mFlatIDList.Count)
                return false;
            return true;
        }

        protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e)
        {
            if (!BIsValidPosition(e.RowIndex, e.ColumnIndex))
                return;

            // This cell value is not used further.
            DataGridViewCell cell = Rows[e.RowIndex].Cells[e.ColumnIndex];

            int flatID = mFlatIDList[e.RowIndex];

            if (e.ColumnIndex == mGroupColumnIndex)
            {
                e.Value = flatID;
            }
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            // Rows with no value keep the default style.
            if (e.Value == null)
            {
                base.OnCellFormatting(e);
                return;
            }

            if (!BIsValidPosition(e.RowIndex, e.ColumnIndex))
                return;

            e.CellStyle.BackColor = System.Drawing.SystemColors.ControlLight;

            base.OnCellFormatting(e);
        }

        internal int GetSelectedId()
        {
            int selected = -1;
            if (CurrentRow != null)
            {
                // Throws if the current row index is past the end of mFlatIDList.
                selected = mFlatIDList[CurrentRow.Index];
            }
            return selected;
        }

        void BSaveNewFlatIndexes()
        {
            // Cleared first because Add throws on a key already present.
            mFlatIDToIndex.Clear();
            for (int index = 0; index < mFlatIDList.Count; index++)
            {
                mFlatIDToIndex.Add(mFlatIDList[index], index);
            }
        }

        // list:
        //      The IDs to show when setSortedList is true; null shows no rows.
        // setSelection:
        //      If true, the first row is selected.
        // resize:
        //      If true, the column is resized to fill the grid.
        // setSortedList:
        //      If true, the given list replaces the current one and is sorted ascending.
        internal void LoadRows(List<int> list = null, bool setSelection = true, bool resize = true, bool setSortedList = true)
        {
            // Must be paired with Resume below; no early return lies between them.
            RedrawLock.Suspend(this);

            Rows.Clear();

            if (setSortedList)
            {
                // The caller's list is kept and sorted in place, not copied.
                mFlatIDList = list;

                if (mFlatIDList == null)
                {
                    mFlatIDList = new List<int>();
                }
                mFlatIDList.Sort();

                // Start off with no sorting.
                mLastSortColumnIndex = -1;
                mLastSortDirectionAscending = true;
                BSortGlyphUpdate();
            }

            if (mFlatIDList.Count > 0)
            {
                // Rows.Add(count) creates empty rows whose values are fetched on demand.
                Rows.Add(mFlatIDList.Count);
            }

            // Rebuilt on every call, including resorts, so row lookups follow the current order.
            BSaveNewFlatIndexes();

            if (resize)
                BConstrainColumnWidths();

            if (setSelection && Rows.Count > 0)
            {
                SelectRow(0);
            }

            RedrawLock.Resume(this);
        }

        internal void SelectRow(int rIndex)
        {
            BSelectCell(rIndex, BGroupColumnIndex());
        }

        // Selects the given cell, scrolls it into view and reports the newly selected ID.
        void BSelectCell(int rIndex, int cIndex)
        {
            // Negative indexes are ignored; an index at or past Rows.Count throws.
            if (rIndex > -1)
            {
                DataGridViewRow row = Rows[rIndex];
                row.Selected = true;
                // Setting CurrentCell fires OnSelectionChanged, so RowSelected may be raised twice
                // for one selection.
                CurrentCell = row.Cells[cIndex];
                ScrollCurrentRowIntoView();

                RaiseRowSelected(mFlatIDList[row.Index]);
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            BConstrainColumnWidths();
        }

        protected void OnRowSelected(RowSelectedEventArgs e)
        {
            RowSelected?.Invoke(this, e);
        }

        protected void RaiseRowSelected(int id)
        {
            OnRowSelected(new RowSelectedEventArgs(id));
        }
    }
}
