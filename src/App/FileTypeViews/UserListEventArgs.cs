using System;
using FileMancerAdmin;

namespace App.FileTypeViews
{
    // Carries the user of a grid row to UserChanged handlers.
    class UserListEventArgs : EventArgs
    {
        internal UserListEventArgs(User user)
        {
            User = user;
        }

        internal User User { get; private set; }
    }
}
