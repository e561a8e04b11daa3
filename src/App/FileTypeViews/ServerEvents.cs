/*
 * Connects to a named pipe whose path is the license's data location plus a string-table suffix,
 * and turns messages from that pipe into two static events. The single static pipeClient is shared
 * by all members: Connect creates it, Disconnect disposes and clears it, and IsConnected and Send
 * depend on it. Each incoming message is parsed by Packet.Create; a Response raises
 * ResponseReceived and a Notification raises NotificationReceived. Exceptions from connecting,
 * disconnecting, sending and parsing are caught and not rethrown.
 */
using FileMancer.CommonAdmin;
using Resources;
using System;

namespace App.FileTypeViews
{
    class ServerEvents
    {
        private static PipeClient pipeClient;

        internal static void Connect()
        {
            try
            {
                // pipeClient is assigned before Connect runs, so if Connect throws, the object
                // stays in place and IsConnected reports the pipe's own state rather than false
                // from a null check.
                pipeClient = new PipeClient(LicenseManager.ValidateLicense().DataLocation + StringTable.GetText346(), System.IO.Pipes.PipeDirection.InOut);
                // The handler is attached before Connect, so messages that arrive during or right
                // after connecting reach PipeClient_MessageReceived.
                pipeClient.MessageReceived += PipeClient_MessageReceived;
                pipeClient.Connect(2 * 60 * 1000);
            }
            catch (Exception) { }
        }

        internal static void Disconnect()
        {
            try
            {
                if (pipeClient != null)
                    pipeClient.Dispose();
                // Clearing the field makes IsConnected return false and Send return false until
                // Connect builds a new client.
                pipeClient = null;
            }
            catch (Exception) { }
        }

        internal static bool IsConnected { get { return pipeClient != null && pipeClient.IsPipeConnected; } }

        /// <summary>
        /// Returns false instead of throwing, including when Connect was never called and
        /// pipeClient is null.
        /// </summary>
        internal static bool Send(string message)
        {
            bool success = false;
            try
            {
                pipeClient.Send(message);
                // Reached only if pipeClient.Send returned without throwing.
                success = true;
            }
            catch (Exception) { }

            return success;
        }

        private static void PipeClient_MessageReceived(object sender, MessageReceivedEventArgs e)
        {
            // Null or empty messages are dropped without being parsed.
            if (!string.IsNullOrEmpty(e.Message))
            {
                try
                {
                    Packet packet = Packet.Create(e.Message);
                    // A packet that is neither a Response nor a Notification is ignored.
                    if (packet is Response)
                    {
                        Response response = packet as Response;
                        RaiseResponseReceived(new ResponseEventArgs(response.commandType, response.message, response.error));
                    }
                    else if (packet is Notification)
                    {
                        Notification notification = packet as Notification;
                        RaiseNotificationReceived(new NotificationEventArgs(notification.notificationType, notification.contents));
                    }
                }
                catch (Exception) { }
            }
        }

        internal static event EventHandler<ResponseEventArgs> ResponseReceived;

        internal class ResponseEventArgs : EventArgs
        {
            internal ResponseEventArgs(FileMancer.CommonAdmin.Command.CommandType commandType, string message, string error)
            {
                CommandType = commandType;
                Message = message;
                Error = error;
            }

            internal string Message { get; private set; }
            internal string Error { get; private set; }
            internal FileMancer.CommonAdmin.Command.CommandType CommandType { get; private set; }
        }

        internal static void RaiseResponseReceived(ResponseEventArgs e)
        {
            // Copying the delegate to a local keeps a handler removed between the null check and
            // the call from leaving a null delegate to invoke.
            var handler = ResponseReceived;
            if (handler == null)
                return;

            // The sender is null because the class has no instance to pass.
            handler(null, e);
        }

        internal static event EventHandler<NotificationEventArgs> NotificationReceived;

        internal class NotificationEventArgs : EventArgs
        {
            internal NotificationEventArgs(FileMancer.CommonAdmin.Notification.NotificationType type, string contents)
            {
                NotificationType = type;
                Contents = contents;
            }

            internal string Contents { get; private set; }
            internal FileMancer.CommonAdmin.Notification.NotificationType NotificationType { get; private set; }
        }

        internal static void RaiseNotificationReceived(NotificationEventArgs e)
        {
            var handler = NotificationReceived;
            if (handler == null)
                return;

            handler(null, e);
        }
    }
}
