using System;
namespace Database_Generator.Helper
{
    // SKELETON (issue 2)
    internal sealed class UnmanagedPointer : IDisposable
    {
        internal UnmanagedPointer(IntPtr pointer, AllocMethod method) => throw null;
        public void Dispose() => throw null;
        public static explicit operator IntPtr(UnmanagedPointer p) => throw null;
    }
    internal struct WINTRUST_DATA
    {
        public WINTRUST_DATA(WINTRUST_FILE_INFO fileInfo) => throw null;
    }
}
