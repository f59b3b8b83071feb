/*
 * Starts a single desktop instance of the database generator, finds and opens two library database
 * files, compares their schema versions with DB_Version and converts older ones before showing the
 * main window. Static path fields are built once at type initialization from the startup folder
 * and shell special folders. Main may retarget the shipped library path when the copy beside the
 * program is missing. In update mode, selected by a third argument of "update", Main reports its
 * outcome through MainForm.sendMsg and exits without opening a window. Interactive mode uses
 * warning dialogs instead. Every early return after opening libraries closes the connections it
 * opened.
 */
using System;
using System.Text;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Data;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.IO;
using System.Data.OleDb;
using Database_Generator.Helper;
using System.Text.RegularExpressions; //matching
using System.Threading;
using NLog;
using System.Runtime.Serialization.Json;

namespace Database_Generator
{
	static class Program
	{
		/// <summary>
		/// Set from the second command-line argument when more than one argument is given.
		/// </summary>
		public static string handle;//main windows handle
		[DllImport("user32.dll")]
		static extern void SetProcessDPIAware();
		[DllImport("Shell32.dll")]
		public static extern int SHGetSpecialFolderPath(IntPtr hwndOwner, StringBuilder lpszPath, int nFolder, int fCreate);
		static Logger logger = LogManager.GetCurrentClassLogger();
		/// <summary>
		/// Static fields initialize in textual order, so sysName must stay above filter, and filter
		/// above _quatatoLibrary, or those initializers would read null.
		/// </summary>
		static string sysName = AccessHelper.Distinguish64or32System();
        static string filter = GetFilter(sysName);

        /// <summary>
        /// Parent of the startup folder plus the library subfolder; Main replaces it with the
        /// Program Files location when the shipped library is only found there.
        /// </summary>
        public static string _library = Program.GetPath() + "\\Configurator\\Library\\";
        public static string library = (Program.GetPath("CSIDL_COMMON_DOCUMENTS") + "\\QUATATO\\VK6000\\Configurator\\Other1.vkd").Replace('\\', Path.DirectorySeparatorChar);
        public static string temp = (Program.GetPath("CSIDL_COMMON_DOCUMENTS") + "\\QUATATO\\VK6000\\Configurator\\temp.vkd");
		
		/// <summary>
		/// Fallback location of the shipped library, under the Program Files folder chosen by
		/// GetFilter; used only when quatatoLibrary does not exist.
		/// </summary>
		public static string _quatatoLibrary = (Program.GetPath(filter) + "\\QUATATO\\VK6000\\Configurator\\Library\\Quatato.vkd").Replace('\\', Path.DirectorySeparatorChar);
        /// <summary>
        /// First place Main looks for the shipped library, relative to the parent of the startup
        /// folder.
        /// </summary>
        public static string quatatoLibrary = (Program.GetPath() + "\\Configurator\\Library\\Quatato.vkd").Replace('\\', Path.DirectorySeparatorChar);
        public static string myLibrary = (Program.GetPath("CSIDL_COMMON_DOCUMENTS") + "\\QUATATO\\VK6000\\Configurator\\My Library\\MyLib.vkd").Replace('\\', Path.DirectorySeparatorChar);
        public static string myLibraryTemp = (Program.GetPath("CSIDL_COMMON_DOCUMENTS") + "\\QUATATO\\VK6000\\Configurator\\My Library\\MyLibTemp.vkd");
        public static string backUp = (Program.GetPath("CSIDL_COMMON_DOCUMENTS") + "\\QUATATO\\VK6000\\Configurator\\My Library\\");

        public static string Library_1 = string.Empty;
        public static string Library_2 = string.Empty;
        public static string Library_3 = string.Empty;

        /// <summary>
        /// Target schema version: libraries below it are converted up to it, and libraries above it
        /// are rejected or reported.
        /// </summary>
        public static int DB_Version = 8;
	    public static bool isConvertOK = false;
	    public static bool isUpdate = false;
	    public static bool isUserLib = false;//UserLib.vkd
		public static int maxWidth = 0;//display width of the user's desktop screen
	    public static int maxHeight = 0;//display height of the user's desktop screen
		public static double DPI = 1d;//DPI for operating system	
	    
	    public static int MainFormX = 0;
	    public static int MainFormY = 0;
	    public static int MainFormWidth = 0;
		public static int MainFormHeight = 0;	    
		public static bool ImportTab = false;
		public static int TypeMemoValue = 203;
		
		public static string ControlboxDevice = String.Empty;
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			using (Mutex m = new Mutex(false, "Database_Generator"))
			{
				// A zero timeout makes WaitOne return at once; false means another process already
				// owns the named mutex, so this instance shows a message and exits.
				if (!m.WaitOne(TimeSpan.Zero, true))
				{
					logger.Trace("Another DBG instance is running.");
					logger.Fatal("Another DBG instance is running.");
					MessageBox.Show("The Database Generator is already running. Please close the Database Generator.");
					return;
				}
				// CatchException mode routes UI-thread exceptions to Application.ThreadException;
				// WinForms requires this call before any window is created.
				Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
				AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
                Application.ThreadException += Application_ThreadException;
                
                logger.Trace("Start logging of DBG...");
				Form_property.getMainFormUI();
				Form_property.getImportFormUI();
				Form_property.getEditFormUI();
				Form_property.getEditHTTPCommandFormUI();
				Form_property.getPreferenceFormUI();
				Form_property.getSerialFormUI();
				Form_property.getRelayFormUI();
				Form_property.getQuickFormUI();
				Form_property.getSummaryFormUI();
				Form_property.getWelcomeFormUI();
				Form_property.getReplaceFormUI();
				
				Form_property.getSendFormUI();	
				Form_property.getCustomFormUI();
				Form_property.getFeedBackFormUI();
				Form_property.getfrmAboutFormUI();		
				
		    	Form_property.getScanFormUI();	
		    	Form_property.getMessageFormUI();
                Form_property.getWaitFormUI();
                Form_property.getIRTipFormUI();
                Form_property.getIRMessageFormUI();
                Form_property.getScanAdveFormUI();
                
		        // Called before any form is created, so window and font sizes are laid out at the
		        // real screen DPI.
		        SetProcessDPIAware();
				Application.SetCompatibleTextRenderingDefault(false);
				string argStr = string.Empty;
				try
				{
					if (args.Length != 0)
					{
						if (args.Length > 1)
						{
							handle = args[1];
						}
						// The first argument is a library file path with its commas turned into
						// spaces; for example "Lib,A.vkd" becomes "Lib A.vkd".
						argStr = args[0].Replace(",", " ");
						// Update mode needs at least three arguments; a path containing
						// "UserLib.vkd" then switches work from MyLib.vkd to that user library.
						if (args.Length >= 3 && args[2].Equals("update"))
						{
							isUpdate = true;
							if (argStr.Contains("UserLib.vkd"))
							{
								isUserLib = true;
							}else
							{
								isUserLib = false;
							}
						}
						
					}
				}catch(Exception ex)
				{
					GlobalHelper.ShowWarning(ex.ToString(), "Attention");
				}
				
				try
				{
					// Settings come from cfg.ini in the startup folder; missing keys fall back to
					// showing the add-device form and an IR timeout of 5.
					IniFiles ini = new IniFiles(Application.StartupPath + "\\cfg.ini");
					GlobalHelper.IsShowAddDeviceForm = ini.ReadBool("SHOW", "IsShowAddDeviceForm", true);
					GlobalHelper.IR_Timeout = ini.ReadInteger("Preference", "IR_Timeout", 5);

					int language = ini.ReadInteger("Preference", "Language_Type_Index", 0);
					// Index 0 to 4 picks a language; any other value, such as 7, falls back to
					// English.
					switch (language)
					{
						case 0:
							Language._Language = "English";
							break;
						case 1:
							Language._Language = "Traditional Chinese";
							break;
						case 2:
							Language._Language = "Simplified Chinese";
							break;
						case 3:
							Language._Language = "Japanese";
							break;
						case 4:
							Language._Language = "Korean";
							break;
						default:
							Language._Language = "English";
							break;
					}
					Language language2 = new Language();
					language2.ChangeLang();

					#region need to judge QUATATO library and My library file exists
					// The copy beside the program wins; the Program Files copy is used only if the
					// first is absent, and if neither exists the program stops.
					if (!File.Exists(quatatoLibrary))
					{
						if (!File.Exists(_quatatoLibrary))
						{
							var err = quatatoLibrary + "\r\n" + language2.GetString(DataBase_Generator.English_Mapping_Table.LIBRARY_NOT_FOUND);
							logger.Trace("QUATATO library not found.");
							logger.Fatal("QUATATO library not found.");
							GlobalHelper.ShowWarning(err, FormStartPosition.CenterScreen);
							return;
						}
						else
						{
							quatatoLibrary = _quatatoLibrary;
							_library = Program.GetPath(filter) + "\\QUATATO\\VK6000\\Configurator\\Library\\";
						}
					}
					if (!File.Exists(myLibrary))
					{
						var err = myLibrary + "\r\n" + language2.GetString(DataBase_Generator.English_Mapping_Table.LIBRARY_NOT_FOUND);
						logger.Trace("My library not found.");
						logger.Fatal("My library not found.");
						GlobalHelper.ShowWarning(err, FormStartPosition.CenterScreen);
						return;
					}
					#endregion
					if (!AccessHelper.OpenQuatato(quatatoLibrary))//open Quatato.vkd
					{
						logger.Trace("Fail to open QUATATO library.");
						logger.Fatal("Fail to open QUATATO library.");
						return;
					}
					if (!AccessHelper.OpenMy(myLibrary))//open MyLib.vkd
					{
						logger.Trace("Fail to open My library.");
						logger.Fatal("Fail to open My library.");
						return;
					}
					// Both versions are read before any check so that each branch below can
					// compare against DB_Version.
					int dbQuatato = AddToMyDataDao.GetDBVersion(AccessHelper.connQuatato);
					int dbMy = AddToMyDataDao.GetDBVersion(AccessHelper.connMy);
					int dbUser = 0;
					// In update mode, a shipped library newer than this program supports aborts
					// the run.
					if (isUpdate && dbQuatato > DB_Version)
					{
						logger.Trace("dbQuatato > Program.DB_Version");
						logger.Fatal("dbQuatato > Program.DB_Version");
						MainForm.sendMsg("finish", null, (int)Enum_DBG.MyEnum.中断);
						AccessHelper.CloseQuatato();
						AccessHelper.CloseMy();
						return;
					}
					// With DB_Version at 8, a My library at version 8 is reported with the
					// equal-version result and a version 9 with the abort result; either way
					// nothing is converted.
					if (isUpdate && (!isUserLib) && dbMy >= DB_Version)
					{
						logger.Trace("dbMy >= Program.DB_Version");
						logger.Fatal("dbMy >= Program.DB_Version");
						if (dbMy == DB_Version)
						{
							MainForm.sendMsg("finish", null, (int)Enum_DBG.MyEnum.成功但库版本相等);
						}else
						{
							MainForm.sendMsg("finish", null, (int)Enum_DBG.MyEnum.中断);
						}
						AccessHelper.CloseQuatato();
						AccessHelper.CloseMy();
						return;
					}
					if (isUserLib)
					{
						// Only reached in update mode, since isUserLib is set only there; the user
						// library path is the rewritten first argument.
						if (!AccessHelper.OpenUser(argStr))
						{
							logger.Trace("Fail to open User library.");
							logger.Fatal("Fail to open User library.");
							return;
						}
						dbUser = AddToMyDataDao.GetDBVersion(AccessHelper.connUser);
						if (dbUser >= DB_Version)
						{
							logger.Trace("dbUser >= Program.DB_Version");
							logger.Fatal("dbUser >= Program.DB_Version");
							if (dbUser == DB_Version)
							{
								MainForm.sendMsg("finish", null, (int)Enum_DBG.MyEnum.成功但库版本相等);
							}else
							{
								MainForm.sendMsg("finish", null, (int)Enum_DBG.MyEnum.中断);
							}
							AccessHelper.CloseQuatato();
							AccessHelper.CloseUser();
							return;
						}
					}
					// Interactively, any library newer than DB_Version produces an upgrade prompt
					// instead of opening.
					if (!isUpdate)
					{
						if (dbQuatato > DB_Version || dbMy > DB_Version)
						{
							logger.Trace("UPGRADE_QUATATO_SOFTWARE_PROMPT");
							logger.Fatal("UPGRADE_QUATATO_SOFTWARE_PROMPT");
							GlobalHelper.ShowWarning(language2.GetString(DataBase_Generator.English_Mapping_Table.UPGRADE_QUATATO_SOFTWARE_PROMPT), FormStartPosition.CenterScreen);
							AccessHelper.CloseQuatato();
							AccessHelper.CloseMy();
							return;
						}

					}
					
					// The second test makes the first redundant while DB_Version is 8: a shipped
					// library at version 7 passes, while version 6 ends the run.
					if (dbQuatato < DB_Version && dbQuatato < 7)
					{
						logger.Trace("dbQuatato < Program.DB_Version");
						logger.Fatal("dbQuatato < Program.DB_Version");
						if (isUpdate)
						{
							MainForm.sendMsg("finish", null, (int)Enum_DBG.MyEnum.版本不匹配);
						}else
						{
							GlobalHelper.ShowWarning(language2.GetString(DataBase_Generator.English_Mapping_Table.DB_VERSION_CONFLICT), FormStartPosition.CenterScreen);
						}
						AccessHelper.CloseQuatato();
						AccessHelper.CloseMy();
						if (isUserLib)
						{
							AccessHelper.CloseUser();
						}
						return;
					}
					// Stays true when no conversion runs, so the check below passes.
					bool ret = true;//Convert the MyLib.vkd/UserLib.vkd data to the latest Database_8 structure
					// The connection is closed before converting, and the conversion runs on a
					// background thread while a modal waiting dialog is shown. Join after
					// ShowDialog makes sure ret holds the thread's result before it is tested.
					if ((!isUpdate) && dbMy < DB_Version)
					{
						logger.Trace("!isUpdate && dbMy < Program.DB_Version");
						AccessHelper.CloseMy();
						isConvertOK = false;
						Thread t = new Thread(new ThreadStart(() =>
						{
							ret = DatabaseConvert.ConvertDB(dbMy, DB_Version, "My Database", string.Empty);
						}));
						t.IsBackground = true;
						t.Start();
						WaitingControl control = new WaitingControl(FormStartPosition.CenterScreen);
						control.MessageInfo = language2.GetString(DataBase_Generator.English_Mapping_Table.LIBRARY_UPDATED);
						control.TitleInfo = language2.GetString(DataBase_Generator.English_Mapping_Table.ATTENTION);
						control.ShowMode = WaitingControl.DialogButtons.Waiting;
						control.ShowDialog();
						t.Join();
					}
					// In update mode the same conversion runs synchronously, with no dialog.
					if (isUpdate && (!isUserLib) && dbMy < DB_Version)
					{
						logger.Trace("isUpdate && !isUserLib && dbMy < Program.DB_Version");
						AccessHelper.CloseMy();
						isConvertOK = false;
						ret = DatabaseConvert.ConvertDB(dbMy, DB_Version, "My Database", string.Empty);
					}
					// A user library is converted in place, with its path passed as the last
					// argument of ConvertDB.
					if (isUserLib && dbUser < DB_Version)
					{
						logger.Trace("isUserLib && dbUser < Program.DB_Version");
						AccessHelper.CloseUser();
						isConvertOK = false;
						ret = DatabaseConvert.ConvertDB(dbUser, DB_Version, "User Database", argStr);
					}
					// One failure check covers whichever conversion ran; update mode reports it
					// through sendMsg, interactive mode through a warning.
					if (!ret)
					{
						logger.Fatal("DB Generator convert failed.");
						if (isUpdate)
						{
							MainForm.sendMsg("finish", null, (int)Enum_DBG.MyEnum.失败);
						}else
						{
							GlobalHelper.ShowWarning(language2.GetString(DataBase_Generator.English_Mapping_Table.CONVERT_DB_FAILED), FormStartPosition.CenterScreen);
						}
						AccessHelper.CloseQuatato();
						AccessHelper.CloseMy();
						return;
					}
		            
					// Update mode ends here after reporting success, without opening the main
					// window.
					if (isUpdate)//Drag the Library or User Library35 file to open the Database Generator
					{
						MainForm.sendMsg("finish", null, (int)Enum_DBG.MyEnum.成功);
						logger.Trace("DB Generator send finish mode = 3 over");
					}
					else//Double click running the Database Generator.exe open the Database Generator
					{
						// Interactive path: visual styles are enabled before the first form, and
						// the window limits are fixed at 1280 by 900 before MainForm runs.
						Application.EnableVisualStyles();
						DatabaseConvert.SelectControlbox();
						maxWidth = 1280;
						maxHeight = 900;
						Application.Run(new MainForm());
					}
				}catch(Exception ex)
				{
					GlobalHelper.ShowWarning(ex.ToString(), "Attention");
					Debug.WriteLine(ex.ToString());
					logger.Trace(ex, ex.ToString());
					logger.Fatal(ex, ex.ToString());
				}				
				m.ReleaseMutex();
				logger.Trace("End logging of DBG.");
			}
		}
		/// <summary>
		/// Sets the invariant culture on the calling thread only, so number and date formatting on
		/// that thread no longer depends on the user's regional settings.
		/// </summary>
		public static void setProvider()
		{
			Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
		}
		/// <summary>
        /// Gets the path.
		/// </summary>
		/// <param name="filter"> CSIDL_COMMON_DOCUMENTS; CSIDL_PROGRAM_FILES; CSIDL_PROGRAM_FILESX86</param>
		/// <returns></returns>
		public static string GetPath(string filter)
		{
			// 260 characters is the buffer SHGetSpecialFolderPath expects. An unrecognized filter
			// matches no case, leaves the buffer empty and returns an empty string.
			StringBuilder sb = new StringBuilder(260);
			switch (filter) {
				case "CSIDL_COMMON_DOCUMENTS":
					SHGetSpecialFolderPath(IntPtr.Zero, sb, 46, 0);
					break;
				case "CSIDL_PROGRAM_FILES":
					SHGetSpecialFolderPath(IntPtr.Zero, sb, 38, 0);
					break;
				case "CSIDL_PROGRAM_FILESX86":
					SHGetSpecialFolderPath(IntPtr.Zero, sb, 42, 0);
					break;
			}
			string folderPath2 = sb.ToString();
			return folderPath2;
		}
		
		/// <summary>
		/// The parent folder of the application's startup folder
		/// </summary>
		/// <returns></returns>
		public static string GetPath()
		{
			// Cuts the startup path at its last separator; for example "C:\App\Bin" gives
			// "C:\App".
			return Application.StartupPath.Substring(0, Application.StartupPath.LastIndexOf(Path.DirectorySeparatorChar));
		}
		
		/// <summary>
		/// The path of Quatato.vkd CSIDL_PROGRAM_FILES/CSIDL_PROGRAM_FILESX86
		/// </summary>
		/// <param name="systemName">"64" or "32"</param>
		/// <returns>the folder filter name</returns>
		public static string GetFilter(string systemName)
		{
			// "64" selects CSIDL_PROGRAM_FILESX86; "32" and any other value select
			// CSIDL_PROGRAM_FILES.
			if (systemName.Equals("64"))
			{
				return "CSIDL_PROGRAM_FILESX86";
			}else if (systemName.Equals("32"))
			{
				return "CSIDL_PROGRAM_FILES";
			}else
			{
				return "CSIDL_PROGRAM_FILES";
			}
		}
		
		/// <summary>
		/// Writes a full-memory minidump named with the current time, down to the second, into the
		/// DB_Generator folder under Common Documents. FileMode.Create overwrites a dump taken in
		/// the same second, and FileStream throws if the folder does not exist.
		/// </summary>
		private static void CurrentDomain_UnhandledException(Object sender, UnhandledExceptionEventArgs e)
		{
			var dumpPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments) + "\\QUATATO\\DB_Generator", "dbg-crash-dump-" + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss") + ".dmp");
			using (var s = new FileStream(dumpPath, FileMode.Create, FileAccess.ReadWrite, FileShare.Write))
			{
				MiniDump.Write(s.SafeFileHandle, MiniDump.Option.WithFullMemory, MiniDump.ExceptionInfo.Present);
			}
		}
		
		/// <summary>
		/// Same dump as the domain handler, for UI-thread exceptions. Because CatchException mode
		/// is set, handling them here lets the application keep running after the dump is written.
		/// </summary>
		private static void Application_ThreadException(Object sender, ThreadExceptionEventArgs e)
		{
			var dumpPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments) + "\\QUATATO\\DB_Generator", "dbg-crash-dump-" + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss") + ".dmp");
			using (var s = new FileStream(dumpPath, FileMode.Create, FileAccess.ReadWrite, FileShare.Write))
			{
				MiniDump.Write(s.SafeFileHandle, MiniDump.Option.WithFullMemory, MiniDump.ExceptionInfo.Present);
			}
		}
		
	}
}
