/*
 * Holds one unmanaged pointer and how it was allocated, so Dispose frees it with the matching
 * Marshal call; the explicit cast passes the raw address to interop code.
 */
using System;
using System.Runtime.InteropServices;

namespace Database_Generator.Helper
{
    /// <summary>
    /// Owns a block of unmanaged memory and frees it on Dispose the way it was allocated.
    /// </summary>
    internal sealed class UnmanagedPointer : IDisposable
    {
        private IntPtr pointer;
        private readonly AllocMethod method;

        internal UnmanagedPointer(IntPtr pointer, AllocMethod method)
        {
            this.pointer = pointer;
            this.method = method;
        }

        public void Dispose()
        {
            if (pointer == IntPtr.Zero)
            {
                return;
            }
            // Any method other than HGlobal is freed as CoTaskMem memory.
            if (method == AllocMethod.HGlobal)
            {
                Marshal.FreeHGlobal(pointer);
            }
            else
            {
                Marshal.FreeCoTaskMem(pointer);
            }
            // Zeroing makes a second Dispose return early instead of freeing twice, and later
            // casts yield IntPtr.Zero.
            pointer = IntPtr.Zero;
        }

        public static explicit operator IntPtr(UnmanagedPointer p)
        {
            return p.pointer;
        }
    }
}
