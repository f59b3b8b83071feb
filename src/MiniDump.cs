using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Database_Generator
{
    /// <summary>
    /// Writes a crash dump of this process into an open file through dbghelp's MiniDumpWriteDump.
    /// </summary>
    public static class MiniDump
    {
        /// <summary>MINIDUMP_TYPE flags.</summary>
        [Flags]
        public enum Option : uint
        {
            WithFullMemory = 0x00000002
        }

        public enum ExceptionInfo
        {
            None,
            Present
        }

        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        private struct MiniDumpExceptionInformation
        {
            public uint ThreadId;
            public IntPtr ExceptionPointers;
            [MarshalAs(UnmanagedType.Bool)]
            public bool ClientPointers;
        }

        [DllImport("dbghelp.dll", EntryPoint = "MiniDumpWriteDump", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        private static extern bool MiniDumpWriteDump(IntPtr hProcess, uint processId, SafeHandle hFile, uint dumpType,
            ref MiniDumpExceptionInformation expParam, IntPtr userStreamParam, IntPtr callbackParam);

        [DllImport("dbghelp.dll", EntryPoint = "MiniDumpWriteDump", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        private static extern bool MiniDumpWriteDump(IntPtr hProcess, uint processId, SafeHandle hFile, uint dumpType,
            IntPtr expParam, IntPtr userStreamParam, IntPtr callbackParam);

        /// <summary>
        /// Returns false when the dump could not be written, including when dbghelp is absent.
        /// </summary>
        public static bool Write(SafeHandle fileHandle, Option options, ExceptionInfo exceptionInfo)
        {
            try
            {
                Process process = Process.GetCurrentProcess();
                IntPtr processHandle = process.Handle;
                uint processId = (uint)process.Id;
                if (exceptionInfo == ExceptionInfo.None)
                {
                    return MiniDumpWriteDump(processHandle, processId, fileHandle, (uint)options, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
                }
                MiniDumpExceptionInformation info = new MiniDumpExceptionInformation();
                info.ThreadId = (uint)AppDomain.GetCurrentThreadId();
                try
                {
                    info.ExceptionPointers = Marshal.GetExceptionPointers();
                }
                catch (NotImplementedException)
                {
                    // Mono has no exception pointers; the dump is written without them.
                    info.ExceptionPointers = IntPtr.Zero;
                }
                info.ClientPointers = false;
                return MiniDumpWriteDump(processHandle, processId, fileHandle, (uint)options, ref info, IntPtr.Zero, IntPtr.Zero);
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
