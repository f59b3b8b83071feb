// Stand-in for the maker's own EncryDec encryption library (its EncryDecryFile encrypts and
// decrypts the *.vkd library files), which cannot be had: both calls copy the file as it is,
// overwriting the destination, so libraries are read and written unencrypted.
using System.IO;

namespace Database_Generator
{
    public static class EncryDecryFile
    {
        public static void encryFiles(string sourcePath, string destPath)
        {
            File.Copy(sourcePath, destPath, true);
        }

        public static void decryFile(string sourcePath, string destPath)
        {
            File.Copy(sourcePath, destPath, true);
        }
    }
}
