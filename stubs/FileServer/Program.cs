// Stand-in for the FileMancer file server, which these machines lack. It serves the admin pipe as
// the admin tool expects it: a Connect response greets each connection, then it answers the
// commands it reads (SetPort, GetUsers, AddUser, EditUser, RemoveUser, ApplyConditions,
// UpdateSearchCache, Shutdown) with responses, and after each change of its in-memory user table it
// sends a UserUpdate and a HistoryLogEntry notification. It shares no files; it serves no users.
// The pipe's name is its first argument or the FILEMANCER_PIPE environment variable.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Text;
using App.FileTypeViews;
using FileMancer.CommonAdmin;
using Resources;

namespace FileServer
{
    static class Program
    {
        static readonly List<Command> users = new List<Command>();
        static int nextUserId = 1;
        static int port;

        static void Main(string[] args)
        {
            string pipeName = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("FILEMANCER_PIPE");
            while (true)
            {
                using (NamedPipeServerStream pipe = OpenPipe(pipeName))
                {
                    pipe.WaitForConnection();
                    Serve(pipe);
                }
            }
        }

        // The admin tool reads whole messages where the system has message pipes; Mono has none.
        static NamedPipeServerStream OpenPipe(string pipeName)
        {
            try
            {
                return new NamedPipeServerStream(pipeName, PipeDirection.InOut, 1, PipeTransmissionMode.Message);
            }
            catch (PlatformNotSupportedException)
            {
                return new NamedPipeServerStream(pipeName, PipeDirection.InOut, 1, PipeTransmissionMode.Byte);
            }
        }

        static void Serve(Stream pipe)
        {
            Send(pipe, new Response { commandType = Command.CommandType.Connect, message = StringTable.GetString418() + typeof(Program).Assembly.GetName().Version });
            StreamReader reader = new StreamReader(pipe, Encoding.UTF8);
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                Command command = Packet.Create(AppInfo.UnpackMessage(line)) as Command;
                if (command != null)
                    Handle(pipe, command);
            }
        }

        static void Handle(Stream pipe, Command command)
        {
            string message = string.Empty;
            string error = string.Empty;
            Command user = users.FirstOrDefault(candidate => candidate.userId == command.userId);
            Command named = users.FirstOrDefault(candidate => candidate.userName == command.userName);
            switch (command.commandType)
            {
                case Command.CommandType.Shutdown:
                    Environment.Exit(0);
                    break;
                case Command.CommandType.SetPort:
                    port = command.serverPort;
                    message = port.ToString();
                    break;
                case Command.CommandType.GetUsers:
                    message = UserList();
                    break;
                case Command.CommandType.AddUser:
                case Command.CommandType.EditUser:
                    bool adding = command.commandType == Command.CommandType.AddUser;
                    if (string.IsNullOrWhiteSpace(command.userName))
                        error = "A user needs a name.";
                    else if (!adding && user == null)
                        error = "There is no user with the id " + command.userId + ".";
                    else if (named != null && named != user)
                        error = "There is a user named " + command.userName + " already.";
                    else
                    {
                        command.userId = adding ? (nextUserId++).ToString() : command.userId;
                        users.Remove(user);
                        users.Add(command);
                        message = command.userName;
                    }
                    break;
                case Command.CommandType.RemoveUser:
                    if (named == null)
                        error = "There is no user named " + command.userName + ".";
                    else
                        users.Remove(named);
                    break;
            }
            Send(pipe, new Response { commandType = command.commandType, message = message, error = error });

            bool changed = error.Length == 0 && (command.commandType == Command.CommandType.AddUser || command.commandType == Command.CommandType.EditUser || command.commandType == Command.CommandType.RemoveUser);
            if (changed)
            {
                Send(pipe, new Notification { notificationType = Notification.NotificationType.UserUpdate, contents = UserList() });
                Send(pipe, new Notification { notificationType = Notification.NotificationType.HistoryLogEntry, contents = command.commandType + " " + command.userName });
            }
        }

        // A GetUsers reply: one user a line, each a Command holding the user's fields.
        static string UserList()
        {
            return string.Join(Environment.NewLine, users.Select(user => user.ToConfigString()));
        }

        static void Send(Stream pipe, Packet packet)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(AppInfo.PackMessage(packet.ToConfigString()));
            pipe.Write(bytes, 0, bytes.Length);
            pipe.Flush();
        }
    }
}
