/*
 * Names constants of the Windows wintrust.dll trust-verification API as C# enums, so the numbers
 * passed to it read as words.
 */
using System.Windows.Forms;

namespace Database_Generator.Helper
{
    /* From msdn wintrust.dll APIs */

    enum AllocMethod
    {
        HGlobal = 0,
        CoTaskMem = 1
    }

    enum UnionChoice
    {
        /// <summary>
        /// Numbering starts at 1, so a zeroed value matches no member.
        /// </summary>
        File = 1,
        Catalog = 2,
        Blob = 3,
        Signer = 4,
        Cert = 5
    }

    enum UiChoice
    {
        All = 1,
        NoUI = 2,
        NoBad = 3,
        NoGood = 4
    }

    enum RevocationCheckFlags
    {
        None = 0,
        WholeChain = 1
    }

    enum StateAction
    {
        Ignore = 0,
        Verify = 1,
        Close = 2,
        AutoCache = 3,
        AutoCacheFlush = 4
    }

    enum TrustProviderFlags
    {
        /// <summary>
        /// The values are distinct powers of two, so several can be combined with bitwise OR into
        /// one flags value.
        /// </summary>
        UseIE4Trust = 1,
        NoIE4Chain = 2,
        NoPolicyUsage = 4,
        RevocationCheckNone = 16,
        RevocationCheckEndCert = 32,
        RevocationCheckChain = 64,
        RecovationCheckChainExcludeRoot = 128,
        Safer = 256,
        HashOnly = 512,
        UseDefaultOSVerCheck = 1024,
        LifetimeSigning = 2048
    }

    enum UIContext
    {
        Execute = 0,
        Install = 1
    }
}
