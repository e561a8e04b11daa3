namespace App.FileTypeViews
{
    /// <summary>
    /// Copying this struct shares the same arrays; a default instance holds eight nulls.
    /// </summary>
    internal struct ByteBlockSet
    {
        internal byte[] Block1;
        internal byte[] Block2;
        internal byte[] Block3;
        internal byte[] Block4;
        internal byte[] Block5;
        internal byte[] Block6;
        internal byte[] Block7;
        internal byte[] Block8;
    }
}
