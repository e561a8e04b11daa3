using System;

namespace App.FileTypeViews
{
    // Passes a newly selected ID via the RowSelected event.
    class RowSelectedEventArgs : EventArgs
    {
        /// <summary>
        /// Holds the selected ID that the grid passes in, even though the property is named
        /// RowIndex.
        /// </summary>
        int mIndex;

        public RowSelectedEventArgs(int index)
        {
            mIndex = index;
        }

        public int RowIndex
        {
            get { return mIndex; }
            set { mIndex = value; }
        }
    }
}
