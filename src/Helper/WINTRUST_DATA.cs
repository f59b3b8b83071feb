/*
 * Sequential layout mirrors the native structure that WinVerifyTrust reads, so field order and
 * types must stay as declared. The constructor copies a WINTRUST_FILE_INFO into a new HGlobal
 * block referenced by pInfoStruct and marks the union as a file. It also selects no UI, no
 * revocation checks, an ignored state action and the Safer provider flag.
 */
using System;
using System.Runtime.InteropServices;

namespace Database_Generator.Helper
{
    /// <summary>
    /// The WINTRUST_DATA structure passed to WinVerifyTrust, set up to verify one file without UI.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct WINTRUST_DATA
    {
        public uint cbStruct;
        public IntPtr pPolicyCallbackData;
        public IntPtr pSIPClientData;
        public UiChoice dwUIChoice;
        public RevocationCheckFlags fdwRevocationChecks;
        public UnionChoice dwUnionChoice;
        public IntPtr pInfoStruct;
        public StateAction dwStateAction;
        public IntPtr hWVTStateData;
        public IntPtr pwszURLReference;
        public TrustProviderFlags dwProvFlags;
        public UIContext dwUIContext;

        public WINTRUST_DATA(WINTRUST_FILE_INFO fileInfo)
        {
            // cbStruct must equal the marshalled size of this struct, taken here from the declared
            // layout.
            cbStruct = (uint)Marshal.SizeOf(typeof(WINTRUST_DATA));
            // The file info is copied into a block that WinVerifyTrust reads through pInfoStruct.
            pInfoStruct = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(WINTRUST_FILE_INFO)));
            // fDeleteOld is false because the freshly allocated block holds no earlier structure
            // to release.
            Marshal.StructureToPtr(fileInfo, pInfoStruct, false);
            dwUnionChoice = UnionChoice.File;
            pPolicyCallbackData = IntPtr.Zero;
            pSIPClientData = IntPtr.Zero;
            dwUIChoice = UiChoice.NoUI;
            fdwRevocationChecks = RevocationCheckFlags.None;
            dwStateAction = StateAction.Ignore;
            hWVTStateData = IntPtr.Zero;
            pwszURLReference = IntPtr.Zero;
            dwProvFlags = TrustProviderFlags.Safer;
            dwUIContext = UIContext.Execute;
        }
    }
}
