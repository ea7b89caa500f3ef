/*
 * Main starts the application. It loads settings, languages and skins, opens a log, and exits if
 * another copy is running or the system check fails. It then rebuilds working folders under the
 * user's application data, hands existing-file arguments to MainForm, checks the stored
 * registration, runs the form, and removes temporary folders once the form closes. Shared paths
 * and flags live in the static ParamLists, so the folder setup must finish before the form runs.
 * SerializationDataItem holds a project's data, and SerializationDataBinder limits which types
 * reading one can create.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using daltavik.client.DVDCreater.Properties;
using PublicUntility;
using ProjectInfoManager;
using FaceManager;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;

namespace daltavik.client.DVDCreater
{
    /// <summary>
    /// For a project to load through SerializationDataBinder, every type reachable from these
    /// fields must pass its Allowed check.
    /// </summary>
    [Serializable]
    public class SerializationDataItem
    {
        public System.Drawing.Color MenuColor;
        public string MenuMusicPath; //主菜单视频文件完整路径 
        public System.Drawing.Font MenuTextFont; //主菜单视频文本字体类型
        public string MenuText; // 主菜单本文
        public string MenuBGPath;   //主菜单背景图片完整路径  
        public List<string> FilePath; //视频，音频文件路径
        public bool isLocalFile;//列表是从工程文件还是*.mft文件中打开的
        public Dictionary<int, UtilityHelper.DVDMenuInfo> currUsedDvdMenuInfo; //当前DVD使用的菜单文件
        public List<FileItemInfo> ListFileInfo; //项目文件列表
        public Dictionary<int, UtilityHelper.TextInfo> currUsedTextInfo; //当前工程使用的字幕文件
    }

    /// <summary>
    /// Lets a project file make only the types a SerializationDataItem holds: this program's own
    /// records, enums and primitives, and the framework types of their fields and collections.
    /// </summary>
    public class SerializationDataBinder : System.Runtime.Serialization.SerializationBinder
    {
        /// <summary>
        /// Holds generic definitions plus exact framework types. The comparer entry is the generic
        /// definition behind EqualityComparer&lt;int&gt;.Default, which a Dictionary serializes
        /// with its entries.
        /// </summary>
        private static readonly Type[] FrameworkTypes = { typeof(string), typeof(List<>), typeof(Dictionary<,>), typeof(KeyValuePair<,>),
            EqualityComparer<int>.Default.GetType().GetGenericTypeDefinition(), typeof(System.Drawing.Color), typeof(System.Drawing.Font),
            typeof(System.Drawing.Point), typeof(System.Drawing.Bitmap) };

        /// <summary>
        /// Resolves the name as "typeName, assemblyName". A type that cannot be resolved or is not
        /// allowed throws, ending the read; for example, System.Diagnostics.Process is rejected
        /// because it is not in the list.
        /// </summary>
        public override Type BindToType(string assemblyName, string typeName)
        {
            Type type = Type.GetType(typeName + ", " + assemblyName);
            if (type == null || !Allowed(type))
            {
                throw new System.Runtime.Serialization.SerializationException("A project file holds no " + typeName + ".");
            }
            return type;
        }

        /// <summary>
        /// Checks recursively. Arrays are judged by their element type, so Point[] passes. Generic
        /// types need a listed definition and allowed arguments, so Dictionary&lt;int, string&gt;
        /// passes and List&lt;object&gt; fails. Other types pass if they are primitive, any enum,
        /// declared in this assembly, or listed exactly. Generic types declared in this assembly
        /// still need a listed definition.
        /// </summary>
        private static bool Allowed(Type type)
        {
            if (type.IsArray)
            {
                return Allowed(type.GetElementType());
            }
            if (type.IsGenericType)
            {
                return Array.IndexOf(FrameworkTypes, type.GetGenericTypeDefinition()) >= 0 && Array.TrueForAll(type.GetGenericArguments(), Allowed);
            }
            return type.IsPrimitive || type.IsEnum || type.Assembly == typeof(SerializationDataItem).Assembly || Array.IndexOf(FrameworkTypes, type) >= 0;
        }
    }

    static class Program
    {
        private static string reglibCode = "272172136166";

        /// <summary>
        /// Read linkid from reg.
        /// </summary>
        private static void LoadLinkIDFromReg()
        {
            RegistryKeys registry = new RegistryKeys("CURRENT_USER");
            // Reads LinkID under HKCU Software\<CompanyName>\<ProductName>\information; a missing
            // or empty value leaves ReleaseInfo.LinkID as it was.
            string linkID = registry.GetRegVal("Software\\" + ReleaseInfo.CompanyName + "\\" + ReleaseInfo.ProductName + "\\information", "LinkID", "");
            if (!string.IsNullOrEmpty(linkID))
            {
                ReleaseInfo.LinkID = linkID;
            }

        }

        private static void createlogifle()
        {
            // The previous log is deleted so each run starts a fresh file. Failures in deleting or
            // creating the folder are swallowed, and the listener is added regardless.
            string path = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Log Files\\DVDCreater.log";

            try
            {
                if (System.IO.File.Exists(path))
                {
                    System.IO.File.Delete(path);
                }
                if (!System.IO.Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Log Files"))
                {
                    System.IO.Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Log Files");
                }
            }
            catch { }
            Trace.Listeners.Add(new TextWriterTraceListener(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Log Files\\" + "DVDCreater.log"));
            // AutoFlush writes every Trace line at once, so the log survives an abrupt exit.
            Trace.AutoFlush = true;
        }

        private static void deleteTempFolder()
        {
            // Each folder has its own try, so one failure does not stop the rest. FramPic and
            // dvdVideo sit inside ConvertPath, which Main ends with a backslash, and they go
            // before ConvertPath itself. BurnPath and templetePath are kept.
            try
            {
                if (System.IO.Directory.Exists(ParamLists.ConvertPath + "FramPic"))
                {
                    System.IO.Directory.Delete(ParamLists.ConvertPath + "FramPic", true);
                }
            }
            catch (Exception err)
            {
                Trace.WriteLine("Failed to delete temp folder," + "\n" + ParamLists.ConvertPath + "FramPic" + "\n" + " error:" + "\n" + err.Message);
            }
            try
            {
                if (System.IO.Directory.Exists(ParamLists.ConvertPath + "dvdVideo"))
                {
                    System.IO.Directory.Delete(ParamLists.ConvertPath + "dvdVideo", true);
                }
            }
            catch (Exception err)
            {
                Trace.WriteLine("Failed to delete temp folder," + "\n" + ParamLists.ConvertPath + "dvdVideo" + "\n" + " error:" + "\n" + err.Message);
            }
            try
            {
                if (System.IO.Directory.Exists(ParamLists.ConvertPath))
                {
                    System.IO.Directory.Delete(ParamLists.ConvertPath, true);
                }
            }
            catch (Exception err)
            {
                Trace.WriteLine("Failed to delete temp folder," + "\n" + ParamLists.ConvertPath + "\n" + " error:" + "\n" + err.Message);
            }
            try
            {
                if (System.IO.Directory.Exists(ParamLists.TempBurnPath))
                {
                    System.IO.Directory.Delete(ParamLists.TempBurnPath, true);
                }
            }
            catch (Exception err)
            {
                Trace.WriteLine("Failed to delete temp folder," + "\n" + ParamLists.TempBurnPath + "\n" + " error:" + "\n" + err.Message);
            }
        }

        /// <summary>
        /// 设置默认浏览器
        /// </summary>
        private static void SetDefaultBrowser()
        {
            //通过Htto协议来查询注册表，可以获取注册表中默认的浏览器路径
            try
            {
                // A missing key or value fails inside the try. For example, a command
                // "C:\Apps\browser.exe" -- "%1" yields C:\Apps\browser.exe.
                RegistryKey key = Registry.ClassesRoot.OpenSubKey(@"http\shell\open\command\");
                string browserCommand = key.GetValue("").ToString();
                // The command names the browser first, quoted when its path holds spaces.
                ParamLists.DefaultBrowser = browserCommand.StartsWith("\"") ? browserCommand.Split('"')[1] : browserCommand.Split(' ')[0];
            }
            catch (Exception)
            {
                Trace.WriteLine("[Waring] Failed to get default browser.");
            }
            // When no browser was found, a fixed executable name is used.
            if (string.IsNullOrEmpty(ParamLists.DefaultBrowser))
            {
                ParamLists.DefaultBrowser = "Iexplore.exe";
            }
        }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            //先设置基础信息
            try
            {
                SetDefaultBrowser();
                createlogifle();
                //Read linkid from reg.
                LoadLinkIDFromReg();

                // SysSettingInfo loads first because its language and skin directories feed the
                // next calls. A failure here is shown, and startup goes on.
                SysSettingInfo.LoadSysSetInfo();
                UserSettingInfo.LoadUserSettingInfo(SysSettingInfo.LanguageDirectory + "\\en_us.lan");
                FaceOption.LoadLanguages(SysSettingInfo.LanguageDirectory);
                FaceOption.LoadSkins(SysSettingInfo.SkinsDirectory);
                FaceOption.Icon = Resources.DVD_Maker;
            }
            catch (Exception err)
            {
                MessageBox.Show("Failed to init info, " + err.Message);
            }

            //判断是否已经运行
            if (IsRuning())
            {
                MsgBox.Show("Information", "\n\r\n\r\n\rDVD Maker is running!", (int)SysMessageBoxButtons.OKOption);
                return;
            }

            //删除说明文档
            if (System.IO.File.Exists(Application.StartupPath + "\\DVD&CD光盘刻录SDK授权说明(DVD&CD Burning SDK license).txt"))
            {
                System.IO.File.Delete(Application.StartupPath + "\\DVD&CD光盘刻录SDK授权说明(DVD&CD Burning SDK license).txt");
            }

            Trace.WriteLine("Program initialization is complete.");
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            //检查系统环境，知道是否支持运行
            int checkBroken = PublicUntility.RegistInfo.NativeMethods.checkSystemBroken();
            // A nonzero code means the system check failed; its text comes from getErrorInfo, and
            // the program exits.
            if (checkBroken != 0)
            {
                string msg = string.Empty;
                msg = PublicUntility.RegistInfo.NativeMethods.getErrorInfo(checkBroken, msg, 0);
                MsgBox.Show("Information", msg, 1);
                return;
            }

            //Init Folders.
            string productDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + ReleaseInfo.CompanyName + "\\" + ReleaseInfo.ProductName;
            ParamLists.ConvertPath = productDataFolder + "\\Convert";
            ParamLists.BurnPath = productDataFolder + "\\Burn";
            ParamLists.TempBurnPath = productDataFolder + "\\Temp";
            ParamLists.templetePath = productDataFolder + "\\Templete";
            try
            {
                // The convert folder is wiped and recreated on every start, together with FramPic,
                // so leftovers from earlier runs are gone.
                if (Directory.Exists(ParamLists.ConvertPath))
                {
                    Directory.Delete(ParamLists.ConvertPath, true);
                }
                if (Directory.Exists(ParamLists.ConvertPath + " " + ReleaseInfo.ProductName))
                {
                    Directory.Delete(ParamLists.ConvertPath + " " + ReleaseInfo.ProductName, true);
                }
                // With the trailing backslash, later code appends names directly, such as
                // ConvertPath + "FramPic".
                ParamLists.ConvertPath += "\\";
                Directory.CreateDirectory(ParamLists.ConvertPath);
                Directory.CreateDirectory(ParamLists.ConvertPath + "FramPic");

                if (!Directory.Exists(ParamLists.BurnPath))
                {
                    Directory.CreateDirectory(ParamLists.BurnPath);
                }

                // When CheckEncode accepts the startup path, templates are copied once into app
                // data, and an existing Template folder is kept. Otherwise the startup folder
                // itself serves as templetePath.
                if (ParamLists.CheckEncode(Application.StartupPath.ToString()) == true)
                {
                    if (!Directory.Exists(ParamLists.templetePath + "\\Template"))
                    {
                        Directory.CreateDirectory(ParamLists.templetePath + "\\Template");
                        ParamLists.CopyFiles(Application.StartupPath + "\\Template", ParamLists.templetePath + "\\Template");
                    }
                }
                else
                {
                    ParamLists.templetePath = Application.StartupPath.ToString();
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("Failed to initialization working directory," + err.ToString());
                return;
            }

            //Process registration parameters from the command line.
            ProcessCMD(args);

            //获取DVE文件列表
            if (args != null && args.Length > 0)
            {
                string projectFiles = "";
                // Joins every argument that names an existing file, separated by spaces. For
                // example, {"a.dvep", "-regist=N C"} gives "a.dvep".
                for (int i = 0; i < args.Length; i++)
                {
                    if (File.Exists(args[i]))
                    {
                        projectFiles = projectFiles + " " + args[i];
                    }
                }
                MainForm.DvepFilePath = projectFiles.Trim();
            }

            //Check current user.
            Trace.WriteLine("Check  current user.");
            RegistryKeys key = new RegistryKeys("CURRENT_USER");
            string defaultUserName = string.Empty;
            string defaultlic = string.Empty;
            // Empty defaults are used when no name or license is stored. The raw result code is
            // kept in ParamLists.IsRegist.
            string szUserName = key.GetRegVal(ReleaseInfo.KeyPath, ReleaseInfo.KeyName_Regname, defaultUserName);
            string szLic = key.GetRegVal(ReleaseInfo.KeyPath, ReleaseInfo.KeyName_License, defaultlic);
            PublicUntility.RegistInfo.RegistrationInfo stRegInfo;
            stRegInfo = new PublicUntility.RegistInfo.RegistrationInfo();
            stRegInfo.companyName = ReleaseInfo.DOrEmiSofT;
            stRegInfo.productName = ReleaseInfo.wEbCAmFORwiN;
            stRegInfo.userName = szUserName;
            stRegInfo.md5LicenseCode = szLic;
            int result = PublicUntility.RegistInfo.NativeMethods.checkRegCode(ref stRegInfo);
            Trace.WriteLine("Running main form, result=" + result + ".");
            ParamLists.IsRegist = result;
            Application.Run(new MainForm());

            // Application.Run returns only when the main form closes, so cleanup runs at exit.
            deleteTempFolder();

            Trace.WriteLine("Program end.");
        }

        private static void ProcessCMD(string[] args)
        {
            if (args == null || args.Length <= 0)
            {
                return;
            }
            for (int i = 0; i < args.Length; i++)
            {
                // Matches "-regist=" anywhere in an argument. The text after it is split on
                // spaces, and the first two non-empty parts become name and license, so
                // "-regist=Name Code" must arrive as one quoted argument. Extra parts are ignored.
                if (args[i].Contains("-regist="))
                {
                    int start = args[i].IndexOf("-regist=");
                    if (start >= 0)
                    {
                        string param = args[i].Substring(start + "-regist=".Length);
                        if (!string.IsNullOrEmpty(param))
                        {
                            string[] regInfo = param.Split(' ');
                            if (regInfo != null && regInfo.Length >= 2 &&
                                !string.IsNullOrEmpty(regInfo[0]) && !string.IsNullOrEmpty(regInfo[1]))
                            {
                                string name = regInfo[0];
                                string lic = regInfo[1];
                                PublicUntility.RegistInfo.NativeMethods.CheckRegCode(name, lic);
                            }
                        }
                    }
                }
            }
        }

        private static bool IsRuning()
        {
            Process currentApp = Process.GetCurrentProcess();
            // Under Mono every copy is listed under the runtime's name, and its command line names the program.
            ProcessModule mainModule = currentApp.MainModule;
            Process[] appProcess = System.Diagnostics.Process.GetProcessesByName(Path.GetFileNameWithoutExtension(mainModule.FileName));
            // Only processes named after this program's main module are checked, excluding this
            // one. A process counts as another copy when it has no /proc cmdline file, or when one
            // of its NUL-separated arguments has the module's file name.
            foreach (Process app in appProcess)
            {
                string commandLine = "/proc/" + app.Id + "/cmdline";
                if (app.Id != currentApp.Id && (!File.Exists(commandLine) || Array.Exists(File.ReadAllText(commandLine).Split('\0'), arg => Path.GetFileName(arg) == mainModule.ModuleName)))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
