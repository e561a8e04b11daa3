using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.IO.Pipes;
using System.Linq;
using App.FileTypeViews;
using FileMancer.CommonAdmin;
using Resources;

namespace FileMancer.Tests
{
    /// <summary>
    /// The file server stand-in (stubs/FileServer), installed from an archive beside the program
    /// and started by Logger.StartServer, with the program's own PipeClient connected to it as
    /// ServerEvents' pipe. Mono's pipe client cannot read messages, so Receive reads the next one
    /// from the pipe and hands it to ServerEvents as the client's read loop would.
    /// </summary>
    sealed class ServerStandIn : IDisposable
    {
        readonly IDisposable entries;
        readonly IDisposable savedStateEntries = Harness.SavedStateEntries();
        readonly StreamReader replies;
        internal readonly Process Process;

        internal ServerStandIn(bool connect = true)
        {
            entries = Harness.Entries(249, ".");
            string pipeName = "fm-test-" + Guid.NewGuid().ToString("N");
            Environment.SetEnvironmentVariable("FILEMANCER_PIPE", pipeName);
            string archive = Path.Combine(Harness.ProgramFolder, StringTable.GetText296());
            File.Delete(archive);
            using (ZipArchive zip = ZipFile.Open(archive, ZipArchiveMode.Create))
                zip.CreateEntryFromFile(Path.Combine(Harness.ProgramFolder, "FileServer.exe"), StringTable.GetText310());
            Logger.ApplyUpdate();
            File.Delete(archive);

            if (!Logger.StartServer())
                throw new InvalidOperationException();
            Process = (Process)Harness.Get(typeof(Logger), "process");
            if (!connect)
                return;

            PipeClient client = new PipeClient(pipeName, PipeDirection.InOut);
            try
            {
                client.Connect(20000);
            }
            catch (PlatformNotSupportedException)
            {
                // Mono: connected, but without message reads.
            }
            Harness.SetStatic(typeof(ServerEvents), "pipeClient", client);
            replies = new StreamReader((Stream)Harness.Get(client, "Client"));
        }

        internal Packet Receive()
        {
            string message = AppInfo.UnpackMessage(replies.ReadLine());
            Harness.Call(typeof(ServerEvents), "PipeClient_MessageReceived", null, new MessageReceivedEventArgs(message));
            return Packet.Create(message);
        }

        // The replies to the main window's start: Connect, then SetPort, then GetUsers.
        internal void ReceiveHandshake()
        {
            ReceiveResponse();
            ReceiveResponse();
            ReceiveResponse();
        }

        // The next response, after any notifications before it.
        internal Response ReceiveResponse()
        {
            Packet packet;
            while (!((packet = Receive()) is Response))
            {
            }
            return (Response)packet;
        }

        public void Dispose()
        {
            Harness.SetStatic(typeof(ServerEvents), "ResponseReceived", null);
            Harness.SetStatic(typeof(ServerEvents), "NotificationReceived", null);
            // The server goes first: it may end by itself once its client has gone.
            foreach (Process server in new[] { Process, (Process)Harness.Get(typeof(Logger), "process") }.Distinct())
            {
                if (server != null && !server.HasExited)
                    server.Kill();
            }
            ServerEvents.Disconnect();
            Harness.SetStatic(typeof(Logger), "process", null);
            entries.Dispose();
            savedStateEntries.Dispose();
        }
    }
}
