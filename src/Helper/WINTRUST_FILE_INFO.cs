/*
 * Lays out the file description passed to WinVerifyTrust, holding the path and an optional subject
 * GUID that it copies into unmanaged memory it owns. The constructor records the struct's
 * marshaled size. Dispose releases the GUID block only when one was allocated, so values built
 * with Guid.Empty, as SignatureUtilities builds them, need no unmanaged cleanup.
 */
using System;
using System.Runtime.InteropServices;

namespace Database_Generator.Helper
{
	/// <summary>
	/// Contains information about the disk file to be verified.
	/// </summary>
	internal struct WINTRUST_FILE_INFO : IDisposable
	{
		/// <summary>Size, in bytes, of this structure.</summary>
		public uint cbStruct;
		/// <summary>String that contains the full path and file name of the file to be verified.</summary>
		[MarshalAs(UnmanagedType.LPTStr)]
		public string pcwszFilePath;
		/// <summary>Handle to the file, if the file is already open, otherwise, it is NULL and WinVerifyTrust must open the file.</summary>
		public IntPtr hFile;
		/// <summary>Pointer to a GUID that identifies the file. For example, the identifier can be the file's subject value type. If not NULL this GUID is copied to the pgKnownSubject member of the WINTRUST_DATA structure and the related pcwszFilePath member is copied to the pcwszDisplayName member of the WINTRUST_SIGNATURE_SETTINGS structure that are used to create an instance of the WINTRUST_DATA structure. If NULL, the signing tool is not identified.</summary>
		public IntPtr pgKnownSubject;
		/// <summary>Initializes a new instance of the <see cref="Database_Generator.Helper.WINTRUST_FILE_INFO"/> struct.</summary>
		/// <param name="fileName">Name of the file.</param>
		/// <param name="subject">The subject.</param>
		public WINTRUST_FILE_INFO(string fileName, Guid subject)
		{
			// The size comes from the marshaled layout, so adding or reordering fields changes the
			// size the native side sees.
			this.cbStruct = (uint)Marshal.SizeOf(typeof(WINTRUST_FILE_INFO));
			this.pcwszFilePath = fileName;
			bool flag = subject != Guid.Empty;
			if (flag)
			{
				// The copy lives in a block owned by this value and is freed only through Dispose.
				this.pgKnownSubject = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Guid)));
				Marshal.StructureToPtr(subject, this.pgKnownSubject, true);
			}
			else
			{
				// IntPtr.Zero marks "no subject" both for the native call and for the check in
				// Dispose.
				this.pgKnownSubject = IntPtr.Zero;
			}
			this.hFile = IntPtr.Zero;
		}
		/// <summary>Releases all resource used by the Database_Generator.Helper.WINTRUST_FILE_INFO object.</summary>
		/// <remarks>Call Dispose when you are finished using the Database_Generator.Helper.WINTRUST_FILE_INFO. The Dispose method leaves the Database_Generator.Helper.WINTRUST_FILE_INFO in an unusable state. After calling Dispose, you must release all references to the Database_Generator.Helper.WINTRUST_FILE_INFO so the garbage collector can reclaim the memory that the Database_Generator.Helper.WINTRUST_FILE_INFO was occupying.</remarks>
		public void Dispose()
		{
			// Forwards with true; the disposing argument does not change what is released.
			this.Dispose(true);
		}
		/// <summary>Releases the unmanaged resources used by the WINTRUST_FILE_INFO and optionally releases the managed resources.</summary>
		/// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
		private void Dispose(bool disposing)
		{
			bool flag = this.pgKnownSubject != IntPtr.Zero;
			if (flag)
			{
				// DestroyStructure runs before FreeHGlobal, pairing with the StructureToPtr call
				// in the constructor.
				Marshal.DestroyStructure(this.pgKnownSubject, typeof(Guid));
				Marshal.FreeHGlobal(this.pgKnownSubject);
			}
		}
	}
}
