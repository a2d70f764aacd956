namespace Decryption
{
    /// <summary>
    /// Hidden strings stay hidden: D gives back the text it is given.
    /// </summary>
    public static class Decrypt
    {
        public static string D(string text)
        {
            return text;
        }
    }
}
