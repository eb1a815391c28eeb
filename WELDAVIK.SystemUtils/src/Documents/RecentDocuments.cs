using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.IO;
using System.Security;

namespace WELDAVIK.SystemUtils.Documents
{
	#region RecentDocuments WindowsAPICodePack
	
	/// <summary>
	/// Provides methods for adding, removing, and clearing documents from the 
	/// Windows Recent Documents list.  This property mirrors SHAddToRecentDocs 
	/// WinAPI. More information at: http://msdn2.microsoft.com/en-us/library/bb762517.aspx
	/// </summary>
	public sealed class RecentDocuments
	{

		#region private enums and methods
		/// <summary>
		/// Defines values that specify whether an item is to be added to the recent documents list using a path or a ShellItem PIDL.
		/// </summary>
		internal enum AddRecentDocsFlags : int {
			/// <summary>
			///  lpData points to an item identifier list (PIDL) that identifies the item.
			/// </summary>
			PIDL = 0x001, 
			/// <summary>
			///  lpData points to an ANSI string that contains a path
			/// </summary>
            PATHA = 0x002, 
			/// <summary>
			/// lpData points to a Unicode string that contains a path.
			/// </summary>
			PATHW = 0x003 

		}; 

		/// <summary>
		/// Used only by ClearList: a null pointer with the PIDL flag makes the shell clear the
		/// whole recent documents list.
		/// </summary>
		[DllImport("shell32.dll", CharSet = CharSet.Auto)]
        [SuppressUnmanagedCodeSecurity]
		static extern void SHAddToRecentDocs (AddRecentDocsFlags 
		   uFlags, 
			IntPtr pv);

		/// <summary>
		/// With CharSet.Auto the string is marshaled at the platform's default width, so the flag
		/// passed with it must come from AnsiOrUnicode to match.
		/// </summary>
		[DllImport("shell32.dll", CharSet = CharSet.Auto)]
        [SuppressUnmanagedCodeSecurity]
		static extern void SHAddToRecentDocs(AddRecentDocsFlags 
			uFlags,
			[MarshalAs(UnmanagedType.LPTStr)] string pv);
		#endregion 
	
		// utility class, not meant to be instatiated
		private RecentDocuments() { } 
		/// <summary>
		/// Gets a known folder path for the Start Menu's Recent documents
		/// Folder
		/// </summary>
		/// <value>File system folder path as a string</value>
		public static string MyRecentDocuments {
			get { 
				return Environment.GetFolderPath(Environment.SpecialFolder.Recent); 
			} 
		}

		/// <summary>
		/// Adds an item to the recent documents list. 
		/// </summary>
		/// <param name="path">Full path to the document to add.</param>
		public static void Add(string path)
		{
			// No Windows shell and no Recent folder outside Windows (Mono on Linux): nothing to record.
			if (Environment.OSVersion.Platform != PlatformID.Win32NT) return;

			// ensure path is fully qualified
			path = Path.GetFullPath(path);

			// check permissions
			string dir = MyRecentDocuments;
			// The demand walks the call stack, so callers without path discovery rights on the
			// Recent folder get a SecurityException before the native call runs.
			FileIOPermission permissions = new FileIOPermission(FileIOPermissionAccess.PathDiscovery, dir);
			permissions.Demand();

			// call the method in the API
			SHAddToRecentDocs( (AddRecentDocsFlags) AnsiOrUnicode( 
				(int) AddRecentDocsFlags.PATHA, 
				(int) AddRecentDocsFlags.PATHW), path); 
		} 

		/// <summary>
		/// Clears the recent documents list 
		/// </summary>
		public static void ClearList()
		{
			// No Windows shell and no Recent folder outside Windows (Mono on Linux): nothing to record.
			if (Environment.OSVersion.Platform != PlatformID.Win32NT) return;

			// check permissions
			string dir = MyRecentDocuments;
			FileIOPermission permissions = new FileIOPermission(FileIOPermissionAccess.PathDiscovery, dir);
			permissions.Demand();

			// call the method in the API
			SHAddToRecentDocs (AddRecentDocsFlags.PIDL, IntPtr.Zero); 
		}	

		/// <summary>
		/// Picks the flag that matches how strings are marshaled: with PATHA = 2 and PATHW = 3, a
		/// 2-byte default char size returns 3.
		/// </summary>
		internal static int AnsiOrUnicode(int ansiValue, int unicodeValue) {
			if (Marshal.SystemDefaultCharSize == 1) {
				return ansiValue;
			}
			return unicodeValue;
		} 
	}
	#endregion
}
