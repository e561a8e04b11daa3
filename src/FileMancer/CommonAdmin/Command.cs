namespace FileMancer.CommonAdmin
{
    /// <summary>
    /// A request from the admin tool to the server. A user line of a GetUsers reply is a Command
    /// too, holding the user's fields.
    /// </summary>
    public class Command : Packet
    {
        public enum CommandType
        {
            Connect,
            SetPort,
            GetUsers,
            AddUser,
            EditUser,
            RemoveUser,
            ApplyConditions,
            Shutdown,
            UpdateSearchCache
        }

        public CommandType commandType;
        public string userId;
        public string userName;
        public string userPassword;
        public string userDefaultFileBasePath;
        public FileFilter userFileFilter;
        public bool enabled;
        public int serverPort;
    }
}
