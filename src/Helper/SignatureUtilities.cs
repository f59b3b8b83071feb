/*
 * Asks the trust provider in Wintrust.dll whether a file's signature verifies, and reduces the
 * result to a bool. The string overload packs the path into a WINTRUST_FILE_INFO and builds a
 * WINTRUST_DATA from it. It copies the action GUID and that data into separately allocated
 * unmanaged blocks, then passes their addresses to the native call.
 */
using System;
using System.Runtime.InteropServices;

namespace Database_Generator.Helper
{
	/// <summary>
	/// Provides utility methods for dealing with code signed executables.
	/// </summary>
	public static class SignatureUtilities
	{
		/// <summary>
		/// Verifies the status of the specified Authenticode signature for a target file.
		/// </summary>
		/// <param name="hWnd">Not used.</param>
		/// <param name="pgActionID">Pointer to a GUID value containing the identifier of the action to be performed.</param>
		/// <param name="pWVTData">Pointer to a WINTRUST_DATA structure containing information about what to verify and how to verify it.</param>
		/// <returns>An error code indicating whether verification succeeded or not.</returns>
		[DllImport("Wintrust.dll", EntryPoint = "WinVerifyTrust")]
		private static extern uint WinVerifyTrust(IntPtr hWnd, IntPtr pgActionID, IntPtr pWVTData);
		/// <summary>Verifies the trustworthiness of a file.</summary>
		/// <param name="fileName">The path of the file to be tested.</param>
		/// <returns>An error code indicating whether verification succeeded or not.</returns>
		private static uint WinVerifyTrust(string fileName)
		{
			Guid guid = new Guid("{00AAC56B-CD44-11d0-8CC2-00C04FC295EE}");
			uint result;
			using (WINTRUST_FILE_INFO wINTRUST_FILE_INFO = new WINTRUST_FILE_INFO(fileName, Guid.Empty))
			{
				// The native function takes both the action identifier and the data by pointer, so
				// each is marshaled into its own HGlobal block sized with Marshal.SizeOf.
				using (UnmanagedPointer unmanagedPointer = new UnmanagedPointer(Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Guid))), AllocMethod.HGlobal))
				{
					using (UnmanagedPointer unmanagedPointer2 = new UnmanagedPointer(Marshal.AllocHGlobal(Marshal.SizeOf(typeof(WINTRUST_DATA))), AllocMethod.HGlobal))
					{
						// The WINTRUST_DATA is built from the file info, so the outer using keeps
						// that file info alive until the native call returns.
						WINTRUST_DATA structure = new WINTRUST_DATA(wINTRUST_FILE_INFO);
						IntPtr intPtr = (IntPtr)unmanagedPointer;
						IntPtr intPtr2 = (IntPtr)unmanagedPointer2;
						Marshal.StructureToPtr(guid, intPtr, true);
						Marshal.StructureToPtr(structure, intPtr2, true);
						result = SignatureUtilities.WinVerifyTrust(IntPtr.Zero, intPtr, intPtr2);
					}
				}
			}
			return result;
		}
		/// <summary>Determines whether a file has a valid signature.</summary>
		/// <param name="fileName">The path of the file to be tested.</param>
		/// <returns>True if the signature is valid, false otherwise.</returns>
		public static bool IsTrusted(string fileName)
		{
			// Only a zero result counts as trusted; every other code gives false.
			return SignatureUtilities.WinVerifyTrust(fileName) == 0u;
		}
	}
}
