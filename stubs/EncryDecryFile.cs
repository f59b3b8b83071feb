namespace Database_Generator
{
    // SKELETON (issue 3)
    public static class EncryDecryFile
    {
        public static void encryFiles(string sourcePath, string destPath) => throw null;
        public static void decryFile(string sourcePath, string destPath) => throw null;
    }
}
