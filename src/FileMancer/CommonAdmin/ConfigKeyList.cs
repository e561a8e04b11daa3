namespace FileMancer.CommonAdmin
{
    /// <summary>
    /// The file types a new user is offered.
    /// </summary>
    public static class ConfigKeyList
    {
        public static readonly string[] Keys = { ".doc", ".jpg", ".mp3", ".pdf", ".txt" };
    }
}
