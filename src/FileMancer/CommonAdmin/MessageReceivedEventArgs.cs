/*
 * Event data that carries a single received message string to the handlers of an event.
 */
namespace FileMancer.CommonAdmin
{
    using System;

    public class MessageReceivedEventArgs : EventArgs
    {
        private String message;

        public MessageReceivedEventArgs(String message)
        {
            this.Message = message;
        }

        public String Message
        {
            get
            {
                return this.message;
            }

            // Only the constructor assigns this, so the message stays fixed afterward; a null
            // message is stored as given.
            private set
            {
                this.message = value;
            }
        }
    }
}
