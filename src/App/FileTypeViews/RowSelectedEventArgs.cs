using System;

namespace App.FileTypeViews
{
    // Passes a newly selected ID via the RowSelected event.
    class RowSelectedEventArgs : EventArgs
    {
        int mId;

        public RowSelectedEventArgs(int id)
        {
            mId = id;
        }

        public int Id
        {
            get { return mId; }
            set { mId = value; }
        }
    }
}
