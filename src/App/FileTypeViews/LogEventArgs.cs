/*
 * Carries one formatted log line to handlers of the Logged event; the message can be replaced
 * after construction.
 */
using System;

namespace App.FileTypeViews
{
    class LogEventArgs : EventArgs
    {
        private string _message;

        internal LogEventArgs(string message)
        {
            _message = message;
        }

        internal string Message { get { return _message; } set { _message = value; } }
    }
}
