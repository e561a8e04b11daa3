namespace App.FileTypeViews
{
    static class HashExtensions
    {
        // Stable hash over the even and odd characters of the text, up to the first null character.
        internal static int ComputeHash(this string text)
        {
            // Unchecked so the shifts and multiply wrap around instead of throwing on overflow.
            unchecked
            {
                // Two djb2-style hashes (h*33 ^ c), one over even and one over odd positions; for
                // "ab", evenHash = 5381*33^'a', oddHash = 5381*33^'b'.
                int evenHash = 5381;
                int oddHash = evenHash;
                int i = 0;
                while (i < text.Length && text[i] != '\0')
                {
                    evenHash = ((evenHash << 5) + evenHash) ^ text[i];
                    // For odd length the last character goes only into evenHash.
                    if (i == text.Length - 1 || text[i + 1] == '\0')
                        break;
                    oddHash = ((oddHash << 5) + oddHash) ^ text[i + 1];
                    i += 2;
                }
                return evenHash + oddHash * 1566083941;
            }
        }
    }
}
