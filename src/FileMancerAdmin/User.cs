using FileMancer.CommonAdmin;

namespace FileMancerAdmin
{
    /// <summary>
    /// A user of the file server as the admin tool shows and edits it.
    /// </summary>
    internal class User
    {
        internal string Id = string.Empty;
        internal string UserName = string.Empty;
        internal string Password = string.Empty;
        internal string RootFolder = string.Empty;
        internal FileFilter FileFilter = new FileFilter();
        internal bool Enabled = true;

        internal User()
        {
        }

        /// <summary>
        /// Reads one line of a GetUsers reply: a Command holding the user's fields.
        /// </summary>
        internal User(string line)
        {
            Command command = (Command)Packet.Create(line);
            Id = command.userId;
            UserName = command.userName;
            Password = command.userPassword;
            RootFolder = command.userDefaultFileBasePath;
            FileFilter = command.userFileFilter ?? FileFilter;
            Enabled = command.enabled;
        }
    }
}
