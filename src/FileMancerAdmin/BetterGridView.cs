/*
 * Extends DataGridView with fixed single-cell selection, a focus-dependent highlight on the
 * current cell, helpers that add typed columns and fill cells with read-only styling, scrolling
 * that skips hidden rows, delimited text export and type-to-search inside chosen columns. Typed
 * characters build up _TypedKeys, move the current cell to the nearest visible row whose cell
 * contains them, and send a tooltip text to the registered handlers. Mouse clicks, header clicks,
 * focus changes, moving to another column, navigation keys and ten idle seconds clear that text.
 * The idle reset runs on the timer only after SetSearchActive(true), though key handlers also
 * check the timeout themselves. SuspendDrawing and ResumeDrawing share a nesting counter, so only
 * the outermost pair does the work.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using App.FileTypeViews;
using Resources;

namespace FileMancerAdmin {
	public class BetterGridView : DataGridView {
		/// <summary>
		/// Ticks every second once SetSearchActive(true) starts it, and clears the search text when
		/// no key has arrived for typedKeysResetSeconds.
		/// </summary>
		System.Windows.Forms.Timer typedKeysTimer;
		IContainer components;
		/// <summary>
		/// Nesting depth of SuspendDrawing calls; ResumeDrawing only resumes when it falls back to
		/// zero.
		/// </summary>
		private int suspendCount;
		/// <summary>
		/// Delegate chain built by AddFilterChangedHandler and RemoveFilterChangedHandler;
		/// OnTypedKeysChanged invokes it with a null sender.
		/// </summary>
		private EventHandler<SearchChangedEventArgs> _TypedKeysChanged;
		/// <summary>
		/// Column indexes where typed keys start a search; the key handlers ignore typing in any
		/// other column.
		/// </summary>
		private List<int> _TypeSearchableCols = new List<int>();
		private string _TypedKeys = String.Empty;
		/// <summary>
		/// Column that was current when the search text last changed, or -1 if there was no current
		/// cell; OnSelectionChanged clears the search when the current cell moves to a different
		/// column.
		/// </summary>
		private int _TypedKeysColumn = -1;
		/// <summary>
		/// Starting at MinValue makes the first key press find the timeout already elapsed, so the
		/// search always begins from empty text.
		/// </summary>
		private DateTime _TypedKeysLastAccessed = DateTime.MinValue;
		private const int typedKeysResetSeconds = 10;
		// Classes
		protected class SortParams {
			internal int SortColumn = -1;
			internal bool SortAscending = true;
		}
		/// <summary>
		/// Stored in a column's Tag by SetAutoSizeEnabled and read by FillRemainingWidth; a column
		/// whose Tag holds no ColumnState counts as auto-sizing.
		/// </summary>
		private class ColumnState {
			internal bool AutoSizeEnabled = true;
		}
		/// <summary>
		/// Carries the tooltip text built by CreateSearchLabelTooltip; an empty text means the
		/// search was cleared.
		/// </summary>
		internal class SearchChangedEventArgs {
			private readonly string _Text = String.Empty;
			internal SearchChangedEventArgs(string text) { _Text = text; }
			internal string GetText() { return _Text; }
		}

		// Constructors
		internal BetterGridView() {
			// Creates the timer and hooks the Enter and Leave handlers before any look or
			// behaviour is set.
			InitializeComponent();

			BackgroundColor = SystemColors.Control;
			// Cells share the control background; the Set*Cell methods repeat this per cell so
			// cell styles match it.
			DefaultCellStyle.BackColor = BackgroundColor;

			// Users cannot add, delete or resize rows, only one cell is selected at a time, and
			// with StandardTab the Tab key moves focus to the next control instead of the next
			// cell.
			AllowUserToAddRows = false;
			AllowUserToDeleteRows = false;
			AllowUserToResizeRows = false;
			CellBorderStyle = DataGridViewCellBorderStyle.None;
			ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			MultiSelect = false;
			RowHeadersVisible = false;
			SelectionMode = DataGridViewSelectionMode.CellSelect;
			StandardTab = true;
		}

		/// <summary>
		/// Selection colour of the current cell while the grid has focus; without focus the cell
		/// falls back to its inherited selection colour.
		/// </summary>
		internal Color FocusedSelectionColor = Color.Orchid;
		internal Color ReadOnlyForeColor = Color.DarkBlue;
		internal char Separator = ',';

		/// <summary>
		/// Header cells have a negative row index and are skipped; an empty Color clears the cell's
		/// own selection colour so the inherited one applies again.
		/// </summary>
		protected override void OnCellEnter(DataGridViewCellEventArgs e) {
			base.OnCellEnter(e);

			if (e.RowIndex >= 0)
				base[e.ColumnIndex, e.RowIndex].Style.SelectionBackColor = Focused ? FocusedSelectionColor : new Color();
		}
		/// <summary>
		/// Clears the highlight from the cell being left so only the current cell keeps
		/// FocusedSelectionColor.
		/// </summary>
		protected override void OnCellLeave(DataGridViewCellEventArgs e) {
			base.OnCellLeave(e);

			if (e.RowIndex >= 0)
				base[e.ColumnIndex, e.RowIndex].Style.SelectionBackColor = new Color();
		}

		protected override void OnSizeChanged(EventArgs e) {
			base.OnSizeChanged(e);

			// Forces a full repaint after every resize.
			Invalidate();
		}

		/// <summary>
		/// OnCellEnter only runs when the current cell changes, so regaining focus has to reapply
		/// the highlight to the cell that is already current.
		/// </summary>
		protected override void OnEnter(EventArgs e) {
			base.OnEnter(e);

			if (CurrentCell != null)
				CurrentCell.Style.SelectionBackColor = FocusedSelectionColor;
		}
		protected override void OnLeave(EventArgs e) {
			base.OnLeave(e);

			// The Leave handler clears the text as well; that second call changes nothing because
			// SetSearchText ignores an unchanged value.
			SetSearchText(String.Empty);

			if (CurrentCell != null)
				CurrentCell.Style.SelectionBackColor = new Color();
		}

		/// <summary>
		/// A header click may re-sort the rows, so the search is dropped and the current row is
		/// scrolled back into view if it moved out.
		/// </summary>
		protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e) {
			base.OnColumnHeaderMouseClick(e);

			SetSearchText(String.Empty);

			ScrollCurrentRowIntoView();
		}

		protected override void Dispose(bool disposing) {
			// components owns typedKeysTimer, so disposing it releases the timer as well.
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}

		/// <summary>
		/// Shows the file length in whole kibibytes by integer division, so 5000 bytes gives 4 and
		/// anything under 1024 bytes gives 0, followed by the string-table suffix. An IOException,
		/// which includes a missing file, leaves the cell and its alignment untouched; other
		/// exceptions propagate.
		/// </summary>
		internal void SetFileSizeCell(int row, int col, string fileName) {
			try {
				FileInfo fileInfo = new FileInfo(fileName);
				string fileSize = (fileInfo.Length / 1024).ToString(StringTable.GetText316()) + StringTable.GetText317();
				SetTextCell(row, col, fileSize);

				Rows[row].Cells[col].Style.Alignment = DataGridViewContentAlignment.MiddleRight;
			}
			catch (IOException exc) { }
		}

		/// <summary>
		/// Builds a narrow 20-pixel, read-only, fixed-width text column with a large bold red font,
		/// and excludes it from auto-sizing so FillRemainingWidth leaves its width alone.
		/// </summary>
		internal int AddHeaderColumn(string headerText) {
			DataGridViewTextBoxColumn iconCol;
			iconCol = new DataGridViewTextBoxColumn();
			iconCol.HeaderText = headerText;
			iconCol.ReadOnly = true;
			iconCol.Width = 20;
			iconCol.Resizable = DataGridViewTriState.False;

			DataGridViewCellStyle iconColStyle = iconCol.DefaultCellStyle;
			iconColStyle.Font = new Font(DefaultCellStyle.Font.FontFamily, 12.5f, FontStyle.Bold);
			iconColStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			iconColStyle.ForeColor = Color.Red;
			iconColStyle.SelectionForeColor = Color.LightGreen;

			var returnCol = Columns.Add(iconCol);
			SetColumnToolTip(returnCol, StringTable.GetText318());
			SetAutoSizeEnabled(returnCol, false);

			return returnCol;
		}

		/// <summary>
		/// Unlike the sized variants below, this column stays editable; only the header and left
		/// alignment are set.
		/// </summary>
		internal int AddComboColumn(string headerText) {
			DataGridViewComboBoxColumn column = new DataGridViewComboBoxColumn();
			column.HeaderText = headerText;
			column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

			return Columns.Add(column);
		}
		/// <summary>
		/// Editable text column; AddSizedTextColumn and everything built on it turn it read-only.
		/// </summary>
		internal int AddTextColumn(string headerText) {
			DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
			column.HeaderText = headerText;
			column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

			return Columns.Add(column);
		}
		internal int AddSizedTextColumn(string headerText, int width) {
			var returnCol = AddTextColumn(headerText);
			Columns[returnCol].Width = width;
			Columns[returnCol].ReadOnly = true;
			return returnCol;
		}
		/// <summary>
		/// Chains AddAlignedColumn, which chains AddSizedTextColumn, so the result is read-only,
		/// sized and aligned, with a header tooltip.
		/// </summary>
		internal int AddTippedAlignedColumn(string headerText, int width, string headerToolTipText, DataGridViewContentAlignment cellAlignment) {
			var returnCol = AddAlignedColumn(headerText, width, cellAlignment);
			Columns[returnCol].ToolTipText = headerToolTipText;
			return returnCol;
		}
		internal int AddAlignedColumn(string headerText, int width, DataGridViewContentAlignment cellAlignment) {
			var returnCol = AddSizedTextColumn(headerText, width);
			Columns[returnCol].DefaultCellStyle.Alignment = cellAlignment;
			return returnCol;
		}
		internal int AddTippedColumn(string headerText, int width, string headerToolTipText) {
			var returnCol = AddSizedTextColumn(headerText, width);
			Columns[returnCol].ToolTipText = headerToolTipText;
			return returnCol;
		}

		/// <summary>
		/// The cell must be a DataGridViewImageCell: the as cast yields null for any other cell,
		/// and the next line then throws.
		/// </summary>
		internal void SetImageCell(int row, int col, Image image) {
			DataGridViewImageCell imageCell = (Rows[row].Cells[col] as DataGridViewImageCell);
			imageCell.Value = image;
			imageCell.ReadOnly = true;

			imageCell.Style.ForeColor = ReadOnlyForeColor;
			imageCell.Style.BackColor = BackgroundColor;
		}
		/// <summary>
		/// Marks the cell read-only and gives it ReadOnlyForeColor; these per-cell styles override
		/// the column's defaults.
		/// </summary>
		internal void SetTextCell(int row, int col, string item) {
			DataGridViewCell newCell = Rows[row].Cells[col];
			newCell.Value = item;
			newCell.ReadOnly = true;
			newCell.Style.ForeColor = ReadOnlyForeColor;
			newCell.Style.BackColor = BackgroundColor;
		}
		/// <summary>
		/// Unlike SetTextCell this leaves ReadOnly alone, so a checkbox keeps the editability its
		/// column or SetCheckBoxCell gave it.
		/// </summary>
		internal void SetBoolCell(int row, int col, bool item) {
			DataGridViewCell newCell = Rows[row].Cells[col];
			newCell.Value = item;
			newCell.Style.ForeColor = ReadOnlyForeColor;
			newCell.Style.BackColor = BackgroundColor;
		}
		internal void SetNullableBoolCell(int row, int col, Nullable<bool> item) {
			DataGridViewCell newCell = Rows[row].Cells[col];
			// A null value is stored as the cell value unchanged.
			newCell.Value = item;
			newCell.Style.ForeColor = ReadOnlyForeColor;
			newCell.Style.BackColor = BackgroundColor;
		}
		internal void SetCheckBoxCell(int row, int col, bool editable) {
			// The direct cast throws InvalidCastException when the cell is not a checkbox cell.
			DataGridViewCheckBoxCell newCell = (DataGridViewCheckBoxCell)Rows[row].Cells[col];

			// A checkbox that is not editable is shown flat and read-only, so it looks inert and
			// cannot be toggled.
			newCell.ReadOnly = !editable;
			newCell.FlatStyle = editable ? FlatStyle.Standard : FlatStyle.Flat;
			newCell.Style.BackColor = BackgroundColor;
		}

		protected override void OnCurrentCellDirtyStateChanged(EventArgs e) {
			base.OnCurrentCellDirtyStateChanged(e);

			// This line of code is crucial. Without the line, when user checks a checkbox, the value doesn't actually change immediately.
			// The value only changes after user clicks to another cell.
			CommitEdit(DataGridViewDataErrorContexts.Commit);
		}

		/// <summary>
		/// Read-only, flat checkbox column.
		/// </summary>
		internal int AddCheckBoxColumn(string headerText) {
			return AddEditableCheckBoxColumn(headerText, false);
		}
		internal int AddEditableCheckBoxColumn(string headerText, bool editable) {
			DataGridViewCheckBoxColumn checkBoxColumn = new DataGridViewCheckBoxColumn();
			// Sorting by header click is enabled explicitly for checkbox columns.
			checkBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
			checkBoxColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			checkBoxColumn.ReadOnly = !editable;
			checkBoxColumn.FlatStyle = editable ? FlatStyle.Standard : FlatStyle.Flat;

			return AddColumn(headerText, checkBoxColumn);
		}
		internal int AddImageColumn(string headerText, int imageWidth) {
			DataGridViewImageColumn imageCol = new DataGridViewImageColumn();
			imageCol.SortMode = DataGridViewColumnSortMode.Automatic;
			imageCol.ReadOnly = true;
			imageCol.Width = imageWidth;
			// Zoom scales each image to fit the cell while keeping its aspect ratio.
			imageCol.ImageLayout = DataGridViewImageCellLayout.Zoom;
			imageCol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			imageCol.DefaultCellStyle.Padding = new Padding(1, 1, 1, 0);

			return AddColumn(headerText, imageCol);
		}
		internal int AddFixedWidthCheckBoxColumn(string headerText, int width) {
			return AddSizedEditableCheckBoxColumn(headerText, width, false);
		}
		internal int AddSizedEditableCheckBoxColumn(string headerText, int width, bool editable) {
			var returnCol = AddEditableCheckBoxColumn(headerText, editable);
			Columns[returnCol].Width = width;
			return returnCol;
		}
		/// <summary>
		/// Every Add*Column method returns the index that Columns.Add assigns, which callers then
		/// pass to the cell setters.
		/// </summary>
		internal int AddColumn(string headerText, DataGridViewColumn customCol) {
			customCol.HeaderText = headerText;
			return Columns.Add(customCol);
		}
		/// <summary>
		/// Only affects columns that exist now; columns added later keep their own sort mode.
		/// </summary>
		internal void DisableColumnSorting() {
			foreach (DataGridViewColumn col in Columns)
				col.SortMode = DataGridViewColumnSortMode.NotSortable;
		}

		/// <summary>
		/// The ColumnState is created in Tag on first use; Tag must be null or already hold a
		/// ColumnState, since any other object makes the as cast yield null and the assignment
		/// throw.
		/// </summary>
		internal void SetAutoSizeEnabled(int colNumber, bool enabled) {
			DataGridViewColumn col = Columns[colNumber];
			if (col.Tag == null)
				col.Tag = new ColumnState();

			(col.Tag as ColumnState).AutoSizeEnabled = enabled;
		}
		/// <summary>
		/// Sizes every visible column except one to its preferred width for all cells plus 2
		/// pixels, unless auto-sizing is switched off for it, then gives the leftover client width
		/// to the excluded column. Passing -1 picks the last column. Hidden columns are neither
		/// resized nor counted, and nothing happens when the client width is zero.
		/// </summary>
		internal void FillRemainingWidth(int colNumberToExclude) {
			if (Columns.Count > 0 && colNumberToExclude < Columns.Count) {
				if (colNumberToExclude == -1)
					colNumberToExclude = Columns.Count - 1;

				var portWidth = ClientRectangle.Width;
				if (portWidth > 0) {
					int finalWidth = 0;

					for (int x = 0; x < Columns.Count; x++) {
						if (x != colNumberToExclude) {
							if (Columns[x].Visible) {
								var columnState = Columns[x].Tag as ColumnState;
								if (columnState == null || columnState.AutoSizeEnabled)
									Columns[x].Width = Columns[x].GetPreferredWidth(DataGridViewAutoSizeColumnMode.AllCells, true) + 2;

								finalWidth += Columns[x].Width;
							}
						}
					}

					// The grid's own vertical scrollbar decides whether its width is subtracted
					// from the leftover.
					var vScrollBar = Controls.OfType<VScrollBar>().First();
					bool vScrollBarVisible = vScrollBar != null && vScrollBar.Visible;
					// The last listed column absorbs the leftover width, but no less than its
					// minimum. For example, a port of 800, other columns totalling 500 and a
					// visible 17-pixel scrollbar give 800 - 500 - 17 - 3 = 280.
					Columns[colNumberToExclude].Width = Math.Max(Columns[colNumberToExclude].MinimumWidth, portWidth - finalWidth - (vScrollBarVisible ? SystemInformation.VerticalScrollBarWidth : 0) - 3); // Extra padding
				}
			}
		}

		/// <summary>
		/// A negative row is ignored; the colour is set cell by cell, so it overrides the grid's
		/// default background.
		/// </summary>
		internal void SetRowBackColor(int row, Color color) {
			if (row >= 0)
				foreach (DataGridViewCell cell in Rows[row].Cells)
					cell.Style.BackColor = color;
		}

		internal void ScrollToCurrentRowTop() {
			// Note: sets CurrentRow to TOP
			if (CurrentRow != null) {
				try {
					// Setting FirstDisplayedScrollingRowIndex throws for rows that cannot be
					// scrolled to, such as hidden ones; such errors are ignored and the scroll
					// position stays as it was.
					FirstDisplayedScrollingRowIndex = CurrentRow.Index;
				}
				catch (Exception) { }
			}
		}
		/// <summary>
		/// Places the current row in the middle of the view: with 10 rows displayed and row 30
		/// current, row 25 becomes the top, and the top never goes below 0. When two or fewer rows
		/// fit, the current row goes to the top.
		/// </summary>
		internal void ScrollToCurrentRowCenter() {
			if (CurrentRow != null) {
				try {
					int displayRowCount = DisplayedRowCount(true);
					if (displayRowCount > 2)
						FirstDisplayedScrollingRowIndex = Math.Max(CurrentRow.Index - (displayRowCount / 2), 0);
					else
						FirstDisplayedScrollingRowIndex = CurrentRow.Index;
				}
				catch (Exception) { }
			}
		}


		private bool RowIsVisible(int rowIndex) {
			return Rows[rowIndex].Visible;
		}
		private bool RowExistsInGridView(int rowIndex) {
			return rowIndex >= 0 && Rows.Count > rowIndex;
		}

		/// <summary>
		/// Zero or negative counts are skipped, since Rows.Add rejects a count below 1.
		/// </summary>
		protected void AddRows(int count) {
			if (count > 0)
				Rows.Add(count);
		}

		/// <summary>
		/// Returns the row itself if it is visible, else the nearest visible row above it, else the
		/// nearest below, else -1; an out-of-range index also gives -1. With rows 3 and 4 hidden
		/// and row 2 visible, asking for row 4 returns 2.
		/// </summary>
		private int RowIndexForwards_OrBackwardsWithinLimits(int currRow) {
			int returnRow = -1;

			if (RowExistsInGridView(currRow)) {
				// Current
				if (RowIsVisible(currRow))
					returnRow = currRow;

				// Preceding
				if (returnRow == -1)
					for (int rowIndex = currRow - 1; rowIndex >= 0; rowIndex--) {
						if (RowIsVisible(rowIndex)) {
							returnRow = rowIndex;
							break;
						}
					}

				// Following
				if (returnRow == -1)
					for (int rowIndex = currRow + 1; rowIndex < Rows.Count; rowIndex++) {
						if (RowIsVisible(rowIndex)) {
							returnRow = rowIndex;
							break;
						}
					}
			}

			return returnRow;
		}
		/// <summary>
		/// Walks forward from the first displayed row while the next row is Displayed; a hidden row
		/// stops the walk, and running past the last row throws and is swallowed, ending the walk
		/// there. With no rows, or no displayed row, it returns FirstDisplayedScrollingRowIndex as
		/// is.
		/// </summary>
		private int LastDisplayedScrollingRowIndex() {
			int lastRow = FirstDisplayedScrollingRowIndex;

			if (Rows.Count > 0 && lastRow >= 0 && lastRow + 1 < Rows.Count)
				try {
					for (; Rows[lastRow + 1].Displayed; lastRow++) { }
				}
				catch (Exception exc) { }

			return lastRow;
		}
		/// <summary>
		/// Returns last minus first, one less than the rows shown: rows 10 to 19 displayed give 9,
		/// and a single displayed row gives 0.
		/// </summary>
		private int DisplayedScrollingCount() {
			int displayedRows = 0;
			if (Rows.Count > 0) {
				int lastDisplayedScrollingRowIndex = LastDisplayedScrollingRowIndex();

				try {
					int firstDisplayedScrollingRowIndex = FirstDisplayedScrollingRowIndex;
					if (firstDisplayedScrollingRowIndex > -1 && lastDisplayedScrollingRowIndex > -1 && lastDisplayedScrollingRowIndex > firstDisplayedScrollingRowIndex)
						displayedRows = lastDisplayedScrollingRowIndex - firstDisplayedScrollingRowIndex;
				}
				catch (Exception exception) { }
			}

			return displayedRows;
		}

		/// <summary>
		/// Moves the target to the nearest visible row, then scrolls only if it lies outside the
		/// view. Above the view it becomes the top row; at or beyond first plus count it is placed
		/// about mid-view. With rows 10 to 19 shown the count is 9, so target 25 sets the top to 25
		/// - 4 + 1 = 22, and even row 19 scrolls, to 16.
		/// </summary>
		internal void ScrollRowIntoView(int rowIndex) {
			try {
				rowIndex = RowIndexForwards_OrBackwardsWithinLimits(rowIndex);

				if (rowIndex >= 0) {
					int displayedScrollingCount = DisplayedScrollingCount();
					int firstDisplayedScrollingRowIndex = FirstDisplayedScrollingRowIndex;

					if (rowIndex < firstDisplayedScrollingRowIndex) {
						FirstDisplayedScrollingRowIndex = rowIndex;
					}
					else if (rowIndex >= firstDisplayedScrollingRowIndex + displayedScrollingCount) {
						int firstRow = RowIndexForwards_OrBackwardsWithinLimits(rowIndex - (displayedScrollingCount / 2) + 1);
						if (firstRow >= 0)
							FirstDisplayedScrollingRowIndex = firstRow;
					}
				}
			}
			catch (Exception exc) { }
		}
		/// <summary>
		/// Scrolls only when the target lies outside first to first plus count minus 1, then makes
		/// target - count + 1 the top row, never below 0. With a count of 9, target 40 makes row 32
		/// the top.
		/// </summary>
		internal void ScrollRowIntoViewBottom(int rowIndex) {
			try {
				rowIndex = RowIndexForwards_OrBackwardsWithinLimits(rowIndex);

				if (rowIndex >= 0) {
					int displayedScrollingCount = DisplayedScrollingCount();
					int firstDisplayedScrollingRowIndex = FirstDisplayedScrollingRowIndex;

					if (rowIndex < firstDisplayedScrollingRowIndex || rowIndex > firstDisplayedScrollingRowIndex + displayedScrollingCount - 1) {
						int newRowIndex = rowIndex - displayedScrollingCount + 1;
						if (newRowIndex < 0)
							newRowIndex = 0;

						if (newRowIndex >= RowCount)
							newRowIndex = RowCount - displayedScrollingCount;

						FirstDisplayedScrollingRowIndex = newRowIndex;
					}
				}
			}
			catch (Exception exc) { }
		}

		/// <summary>
		/// A null value counts as unchecked; any non-null value must be a bool, or the unboxing
		/// cast throws.
		/// </summary>
		internal bool IsCellChecked(DataGridViewRow row, int cellIndex) {
			var cell = row.Cells[cellIndex];
			bool isChecked = false;
			var currChecked = cell.Value;
			if (currChecked != null && (bool)currChecked)
				isChecked = true;
			return isChecked;
		}

		/// <summary>
		/// Only the first, unnested call suspends layout and calls RedrawLock.Suspend; nested calls
		/// just raise the count.
		/// </summary>
		protected void SuspendDrawing() {
			if (suspendCount++ <= 0) {
				RedrawLock.Suspend(this);
				SuspendLayout();
			}
		}
		/// <summary>
		/// Each call lowers the count; at zero it resumes layout, calls RedrawLock.Resume and
		/// repaints at once. force sets the count to 1 so any depth ends in one call, and extra
		/// calls keep the count at zero instead of going negative.
		/// </summary>
		protected void ResumeDrawing(bool force = false) {
			if (force)
				suspendCount = 1;

			if (--suspendCount <= 0) {
				suspendCount = 0;
				ResumeLayout();

				RedrawLock.Resume(this);
				Invalidate();
				Update();
			}
		}

		/// <summary>
		/// Scrolls only when the current row is not displayed; if reading Displayed throws, the row
		/// is treated as not displayed.
		/// </summary>
		internal void ScrollCurrentRowIntoView() {
			if (CurrentRow != null) {
				bool rowIsDisplayed = false;
				try {
					rowIsDisplayed = CurrentRow.Displayed;
				}
				catch (Exception exc) { }

				if (!rowIsDisplayed)
					ScrollRowIntoView(CurrentRow.Index);
			}
		}

		internal void SetColumnToolTip(int col, string tooltip) {
			Columns[col].ToolTipText = tooltip;
		}

		/// <summary>
		/// Builds the header line and then one line per row, each row preceded by
		/// Environment.NewLine, so there is no trailing line break. It uses the delimiter argument,
		/// not Separator, and does not quote values. Excluded columns are matched by Index. Columns
		/// A and B with one row of 1 and 2 give A,B, a line break, then 1,2.
		/// </summary>
		internal virtual string ToDelimitedString(char delimiter, int[] excludedCols = null) {
			StringBuilder returner = new StringBuilder();

			bool firstColumn = true;
			foreach (DataGridViewColumn col in Columns) {
				if (excludedCols == null || !excludedCols.Contains(col.Index)) {
					if (!firstColumn)
						returner.Append(delimiter);

					returner.Append(col.HeaderText);
					firstColumn = false;
				}
			}

			foreach (DataGridViewRow row in Rows) {
				bool firstColInRow = true;
				foreach (DataGridViewColumn col in Columns) {
					if (excludedCols == null || !excludedCols.Contains(col.Index)) {
						if (!firstColInRow)
							returner.Append(delimiter);
						else
							returner.Append(Environment.NewLine);

						returner.Append(row.Cells[col.Index].FormattedValue.ToString());
						firstColInRow = false;
					}
				}
			}

			return returner.ToString();
		}
		/// <summary>
		/// Writes headers joined by Separator without quoting; the line break after them comes only
		/// if at least one column was written.
		/// </summary>
		protected virtual void ExportColumnHeaders(StreamWriter writer, int[] excludedCols = null) {
			bool firstColumn = true;

			foreach (DataGridViewColumn col in Columns) {
				if (excludedCols == null || !excludedCols.Contains(col.Index)) {
					if (!firstColumn)
						writer.Write(Separator);

					writer.Write(col.HeaderText);
					firstColumn = false;
				}
			}

			// This should only print if there's headers
			if (!firstColumn)
				writer.Write(Environment.NewLine);
		}
		/// <summary>
		/// An excluded column appends nothing, not even a separator; callers pass false for
		/// appendSeparator on the last column to avoid a trailing Separator.
		/// </summary>
		protected void AppendColumnValue(StringBuilder sb, int colNumber, string value, int[] excludedCols, bool appendSeparator = true) {
			// First - ensure the column isn't one to exclude
			if (excludedCols == null || !excludedCols.Contains(colNumber)) {
				// Second - closed in quotations where it has to be
				value = QuoteIfNeeded(value);

				// Third - append this CELL
				sb.Append(value);
				if (appendSeparator) sb.Append(Separator);
			}
		}

		// A value that contains our separator, a quotation mark or a line break has to be closed in
		// quotations, its own quotation marks doubled.
		private string QuoteIfNeeded(string value) {
			// When the value holds Separator, the string-table quote text or a CR or LF, the whole
			// value is wrapped in that quote text and each quote text inside it is written twice;
			// otherwise the value is returned unchanged.
			string quote = StringTable.GetText319();
			return value.Contains(Separator) || value.Contains(quote) || value.IndexOfAny(new[] { '\r', '\n' }) >= 0 ? quote + value.Replace(quote, quote + quote) + quote : value;
		}

		/// <summary>
		/// Writes the headers, then each row starting on a new line, its values passed through
		/// QuoteIfNeeded and joined by Separator.
		/// </summary>
		internal virtual void ExportDelimited(StreamWriter writer, int[] excludedCols = null) {
			ExportColumnHeaders(writer, excludedCols);

			foreach (DataGridViewRow row in Rows) {
				bool firstColInRow = true;
				foreach (DataGridViewColumn col in Columns) {
					if (excludedCols == null || !excludedCols.Contains(col.Index)) {
						if (!firstColInRow)
							writer.Write(Separator);
						else
							writer.Write(Environment.NewLine);

						string valueToWrite = row.Cells[col.Index].FormattedValue.ToString();

						valueToWrite = QuoteIfNeeded(valueToWrite);

						writer.Write(valueToWrite);
						firstColInRow = false;
					}
				}
			}
		}

		/// <summary>
		/// The timer gets a 1000 ms interval but is not started here; only SetSearchActive(true)
		/// starts it.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.typedKeysTimer = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// typedKeysTimer
			// 
			this.typedKeysTimer.Interval = 1000;
			this.typedKeysTimer.Tick += new System.EventHandler(this.typedKeysTimer_Tick);
			// 
			// BetterGridView
			// 
			this.Enter += new System.EventHandler(this.BetterGridView_Enter);
			this.Leave += new System.EventHandler(this.BetterGridView_Leave);
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// A column already in the list is not added again.
		/// </summary>
		internal void AddSearchColumn(int col) {
			if (!_TypeSearchableCols.Contains(col))
				_TypeSearchableCols.Add(col);
		}
		internal bool IsSearchEnabled() { return _TypeSearchableCols != null && _TypeSearchableCols.Count >= 0; }

		/// <summary>
		/// Clears the search whether the timeout timer is being started or stopped.
		/// </summary>
		internal void SetSearchActive(bool active) {
			SetSearchText(String.Empty);
			if (active) typedKeysTimer.Start(); else typedKeysTimer.Stop();
		}
		protected override void OnSelectionChanged(EventArgs e) {
			// Clearing happens before the base call, so SelectionChanged handlers already see the
			// cleared text. Moving within the same column, for example by a search jump, keeps the
			// text.
			if (CurrentCell != null && CurrentCell.ColumnIndex != _TypedKeysColumn)
				SetSearchText(String.Empty);

			base.OnSelectionChanged(e);
		}

		/// <summary>
		/// Blank search text yields an empty tooltip; otherwise it combines the 1-based row number,
		/// the column header and the typed keys using string-table formats. A current cell must
		/// exist whenever the text is not blank.
		/// </summary>
		private void CreateSearchLabelTooltip() {
			string newTooltip = String.IsNullOrWhiteSpace(_TypedKeys) ? String.Empty : String.Format(StringTable.GetText320(), CurrentCell.RowIndex + 1, Columns[CurrentCell.ColumnIndex].HeaderText) + StringTable.GetText321() + _TypedKeys + StringTable.GetText322();

			OnTypedKeysChanged(newTooltip);
		}

		internal string GetSearchText() {
			return _TypedKeys;
		}
		/// <summary>
		/// Unchanged values are ignored, so repeated clears raise no change event and do not move
		/// _TypedKeysColumn.
		/// </summary>
		internal void SetSearchText(string value) {
			if (_TypedKeys != value) {
				_TypedKeys = value;

				_TypedKeysColumn = CurrentCell != null ? CurrentCell.ColumnIndex : -1;

				CreateSearchLabelTooltip();
			}
		}
		/// <summary>
		/// Swaps the combined delegate in with CompareExchange and retries whenever another thread
		/// changed the field between the read and the swap, so no concurrent add or remove is lost.
		/// </summary>
		internal void AddFilterChangedHandler(EventHandler<SearchChangedEventArgs> value) {
			EventHandler<SearchChangedEventArgs> current = _TypedKeysChanged;
			EventHandler<SearchChangedEventArgs> expected;
			do {
				expected = current;
				EventHandler<SearchChangedEventArgs> updated = (EventHandler<SearchChangedEventArgs>)Delegate.Combine(expected, value);
				current = Interlocked.CompareExchange<EventHandler<SearchChangedEventArgs>>(ref _TypedKeysChanged, updated, expected);
			} while (current != expected);
		}
		internal void RemoveFilterChangedHandler(EventHandler<SearchChangedEventArgs> value) {
			EventHandler<SearchChangedEventArgs> current = _TypedKeysChanged;
			EventHandler<SearchChangedEventArgs> expected;
			do {
				expected = current;
				EventHandler<SearchChangedEventArgs> updated = (EventHandler<SearchChangedEventArgs>)Delegate.Remove(expected, value);
				current = Interlocked.CompareExchange<EventHandler<SearchChangedEventArgs>>(ref _TypedKeysChanged, updated, expected);
			} while (current != expected);
		}
		private void OnTypedKeysChanged(SearchChangedEventArgs e) { if (_TypedKeysChanged != null) _TypedKeysChanged(null, e); }
		private void OnTypedKeysChanged(string text) { OnTypedKeysChanged(new SearchChangedEventArgs(text)); }

		/// <summary>
		/// OnEnter and OnLeave clear the search as well; the second clear is a no-op.
		/// </summary>
		private void BetterGridView_Enter(object sender, EventArgs e) { SetSearchText(String.Empty); }
		private void BetterGridView_Leave(object sender, EventArgs e) { SetSearchText(String.Empty); }
		private void typedKeysTimer_Tick(object sender, EventArgs e) { // Reset after timeout
			// Clears only after typedKeysResetSeconds have passed since the last key handled by
			// OnKeyPress or OnKeyDown.
			if (DateTime.Now.Subtract(_TypedKeysLastAccessed).TotalSeconds >= typedKeysResetSeconds)
				SetSearchText(String.Empty);
		}

		/// <summary>
		/// Steps one row up or down and wraps around: with 5 rows, up from 0 gives 4 and down from
		/// 4 gives 0.
		/// </summary>
		private int ChangeRowIndex(bool goUp, int currRow) {
			int returner = goUp ? currRow - 1 : currRow + 1;
			if (returner < 0) returner = RowCount + returner; // Loop
			else if (returner >= RowCount) returner -= RowCount; // Loop
			return returner;
		}
		/// <summary>
		/// Scans visible rows of column col for a cell whose formatted text contains the search
		/// text, case-insensitively unless caseSensitive is set, and wraps past either end. The
		/// scan stops on returning to the current row, so with allowCurrentRow false that row is
		/// never tested. The first hit becomes the current cell; an empty search, no current cell
		/// or fewer than two rows give no hit, and a miss plays the exclamation sound.
		/// </summary>
		private void JumpToRowContainingTypedString(bool goUp, bool allowCurrentRow, int col, bool caseSensitive = false) {
			bool typeSearchSuccess = false;
			if (!String.IsNullOrEmpty(GetSearchText()) && CurrentCell != null && CurrentCell.RowIndex >= 0 && RowCount > 1) {
				int currRow = CurrentCell.RowIndex;
				if (!allowCurrentRow) currRow = ChangeRowIndex(goUp, currRow);

				do {
					if (Rows[currRow].Visible) {
						string currRowCell = Rows[currRow].Cells[col].FormattedValue.ToString();
						if (caseSensitive ? currRowCell.Contains(GetSearchText()) : currRowCell.ToLower().Contains(GetSearchText().ToLower())) {
							// Select Current Row
							CurrentCell = Rows[currRow].Cells[col];
							ScrollCurrentRowIntoView();
							CreateSearchLabelTooltip();

							typeSearchSuccess = true;

							break;
						}
					}
					currRow = ChangeRowIndex(goUp, currRow);
				} while (currRow != CurrentCell.RowIndex);
			}
			if (!typeSearchSuccess) System.Media.SystemSounds.Exclamation.Play();
		}
		/// <summary>
		/// Only handles keys in a searchable current column while ControlLayout.IsShiftDown() is
		/// false. Backspace drops the last character without searching again; a printable character
		/// is appended and the search starts at the current row itself. Any other control
		/// character, including Backspace on empty text, clears the search and goes to the base
		/// grid.
		/// </summary>
		protected override void OnKeyPress(KeyPressEventArgs e) {
			if (IsSearchEnabled() && CurrentCell != null && _TypeSearchableCols.Contains(CurrentCell.ColumnIndex) && !ControlLayout.IsShiftDown()) {
				// Reset after timeout
				if (DateTime.Now.Subtract(_TypedKeysLastAccessed).TotalSeconds >= typedKeysResetSeconds)
					SetSearchText(String.Empty);
				_TypedKeysLastAccessed = DateTime.Now;

				// Backspace
				if (e.KeyChar == (char)8 && GetSearchText().Length > 0) {
					SetSearchText(_TypedKeys.Substring(0, _TypedKeys.Length - 1));
					e.Handled = true;
				}
				else if (!Char.IsControl(e.KeyChar)) {
					SetSearchText(GetSearchText() + e.KeyChar.ToString());
					JumpToRowContainingTypedString(false, true, CurrentCell.ColumnIndex);
					e.Handled = true;
				}
				else {
					SetSearchText(String.Empty);
					base.OnKeyPress(e);
				}
			}
			else
				base.OnKeyPress(e);
		}
		/// <summary>
		/// In a searchable column, Up or Down with Shift held jumps to the previous or next match,
		/// skipping the current row, and is not passed to the grid; without Shift they clear the
		/// search and move normally. Page Up, Page Down, Home, End and Return also clear it. The
		/// keys are read from KeyboardProbe rather than from e.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e) {
			bool passToNextHandler = true;
			if (IsSearchEnabled() && CurrentCell != null && _TypeSearchableCols.Contains(CurrentCell.ColumnIndex)) {
				// Reset after timeout
				if (DateTime.Now.Subtract(_TypedKeysLastAccessed).TotalSeconds >= typedKeysResetSeconds)
					SetSearchText(String.Empty);
				_TypedKeysLastAccessed = DateTime.Now;

				bool keyUp = KeyboardProbe.ForKey(Keys.Up).IsDown();
				bool keyDown = KeyboardProbe.ForKey(Keys.Down).IsDown();
				if (keyUp || keyDown) {
					if (ControlLayout.IsShiftDown()) {
						passToNextHandler = false;
						JumpToRowContainingTypedString(keyUp, false, CurrentCell.ColumnIndex);
					}
					else {
						SetSearchText(String.Empty);
					}
				}
				else if (KeyboardProbe.ForKey(Keys.PageUp).IsDown() ||
					KeyboardProbe.ForKey(Keys.PageDown).IsDown() ||
					KeyboardProbe.ForKey(Keys.Home).IsDown() ||
					KeyboardProbe.ForKey(Keys.End).IsDown() ||
					KeyboardProbe.ForKey(Keys.Return).IsDown()) {
					SetSearchText(String.Empty);
				}
			}
			if (passToNextHandler) base.OnKeyDown(e);
		}
		/// <summary>
		/// Any mouse press ends the search after the grid has handled the click.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e) {
			base.OnMouseDown(e);
			SetSearchText(String.Empty);
		}

		/// <summary>
		/// A column showing no sort glyph reports false, the same as a descending one.
		/// </summary>
		protected bool IsColumnAscending(int column) {
			return Columns[column].HeaderCell.SortGlyphDirection == SortOrder.Ascending;
		}
		protected void SetSortGlyphs(int sortColumn, bool sortAscending) {
			SortParams sortParams = new SortParams();
			sortParams.SortColumn = sortColumn; sortParams.SortAscending = sortAscending; SetSortGlyphs(sortParams);
		}
		/// <summary>
		/// Clears every header glyph before setting one, so at most one column shows a glyph; a
		/// SortColumn of -1 leaves all of them cleared.
		/// </summary>
		protected void SetSortGlyphs(SortParams sortParams) {
			// Clear all glyphs
			foreach (DataGridViewColumn col in Columns)
				col.HeaderCell.SortGlyphDirection = SortOrder.None;

			if (sortParams.SortColumn > -1) {
				Columns[sortParams.SortColumn].HeaderCell.SortGlyphDirection = sortParams.SortAscending ? SortOrder.Ascending : SortOrder.Descending;
			}
		}
	}
}
