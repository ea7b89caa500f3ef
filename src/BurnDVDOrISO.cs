/*
 * Writes a prepared DVD-Video folder under ParamLists.ConvertPath either to a recordable disc or
 * to a new .iso file, and reports progress on a 0–100 scale through IProcessor. StartBurn
 * validates the folder and chooses the path. The disc path tries IMAPI2 and then the Interface
 * recorder calls, while the ISO path calls a native writer. Background threads advance
 * _currentProcess on a timer derived from total media duration, and GetCurrentValue replaces or
 * raises that estimate with real progress when a backend reports it. Stop sets _isStop and asks
 * whichever backend _burnType and _isBurnDVD select to abort.
 */
using System;
using PublicUntility;
using System.Threading;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.IO;
using PublicUntility.SDvdCreator;

namespace daltavik.client.DVDCreater
{
    /// <summary>
    /// 刻录光盘或者生成iso映像文件
    /// </summary>
    class BurnDVDOrISO : IProcessor
    {
        /// <summary>
        /// Progress runs from 0 to this value; GetTotal returns it as the total.
        /// </summary>
        const int _PROCESS_SCALE = 100;
        const int _PROCESS_SCALE_STEP = 1;
        /// <summary>
        /// True only while a backend write call is running. Stop and GetCurrentValue ask the
        /// backend for stop or progress only while this is set.
        /// </summary>
        bool _isBurning = false;
        int _currentProcess = 0;
        bool _isStop = false;
        bool _isCompleted = false;
        /// <summary>
        /// Records which disc backend is active, so Stop and GetCurrentValue can address it. It
        /// starts as USE_XPBURN, for which Stop does nothing.
        /// </summary>
        BurnType _burnType = BurnType.USE_XPBURN;
        bool _isBurnDVD = true;
        public BurnDVDOrISO(bool isBurnDVD)
        {
            _isBurnDVD = isBurnDVD;
        }
        /// <summary>
        /// Returns true only when the disc or image was written successfully; every failure is
        /// logged and returns false instead of throwing.
        /// </summary>
        public bool StartBurn()
        {
            // Captured by the ISO progress thread; the finally block sets it so that thread's loop
            // ends even after an early return.
            bool isCompleted = false;
            string root = ParamLists.ConvertPath + "dvdVideo";
            try
            {
                if (_isBurnDVD)//刻录dvd
                {
                    if (Directory.Exists(root))
                    {
                        // The folder's size is compared with the space left on the disc, so a burn
                        // that cannot fit is refused before any write starts.
                        long capacity = ParamLists.GetDirectorySize(root);
                        if (capacity > ParamLists.DiscRemainCapability)
                        {
                            Trace.WriteLine("[ERROR] Unable to burn dvd, not enough disc sapce, need=" + capacity + ", free=" + ParamLists.DiscRemainCapability);
                            // On the not-enough-space branch Interface.Rec_Unload is called before
                            // returning.
                            Interface.Rec_Unload();
                            return false;
                        }
                    }
                    else
                    {
                        Trace.WriteLine("[ERROR] The folder must exist:" + root);
                        return false;
                    }
                    return BurnDisc(root);//
                }
                else//生成iso文件
                {
                    // The native ISO writer takes ANSI strings; it reads them during the call, so
                    // both HGlobal buffers are released once it returns.
                    IntPtr pSrcFolder = Marshal.StringToHGlobalAnsi(root);

                    string outFile = ParamLists.BurnPath + "\\" + ParamLists.objDVDUIOption.dvdLabel + ".iso";
                    int fileCount = 1;
                    // Picks the first unused name, for example label.iso, then label(1).iso,
                    // label(2).iso and so on.
                    while (File.Exists(outFile))
                    {
                        outFile = ParamLists.BurnPath + "\\" + ParamLists.objDVDUIOption.dvdLabel + "(" + fileCount + ").iso";
                        fileCount++;
                    }
                    IntPtr pIsoFile = Marshal.StringToHGlobalAnsi(outFile);

                    int timeTotal = ParamLists.ListFileInfo.AllDurationSeconds;
                    // Milliseconds per progress step, so the estimated total time is 100 steps.
                    // For 3600 seconds of media: 160*3600/360 = 1600 ms per step, reaching 100
                    // after about 160 s. A total of 0 gives a step of 0, so the counter jumps to
                    // 100 almost at once.
                    int timeStep = (160 * timeTotal / 360);
                    /////进度条计算线程/////
                    Thread thread = new Thread(delegate()
                    {
                        _currentProcess = 0;
                        while (_currentProcess < _PROCESS_SCALE && !isCompleted)
                        {
                            Thread.Sleep(timeStep);
                            _currentProcess += 1;
                        }
                    });
                    thread.Start();
                    /////进度条计算线程/////
                    _isBurning = true;
                    // A stop requested before the native call starts returns here, freeing both
                    // buffers first.
                    if (_isStop)
                    {
                        Marshal.FreeHGlobal(pSrcFolder);
                        Marshal.FreeHGlobal(pIsoFile);
                        return false;
                    }
                    // The writer returns 0 on success; any other code is a failure.
                    int ret = NativeMethods.makeISOProc(pSrcFolder, pIsoFile);
                    _isBurning = false;
                    Marshal.FreeHGlobal(pSrcFolder);
                    Marshal.FreeHGlobal(pIsoFile);
                    Trace.WriteLine("[Info] Created .iso file, ret = " + ret + ".");
                    return ret == 0;
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine("[ERROR] Failed to burn dvd or iso, error" + e.ToString());
                return false;
            }
            finally
            {
                // Runs after every return path, including the exception path, which ends the
                // estimate thread.
                isCompleted = true;
            }
        }
        /// <summary>
        /// Tries backends in order and stops at the first success: IMAPI2, then the Interface
        /// recorder. Each attempt sets _isCompleted to false and back to true in finally, which
        /// ends that attempt's progress thread.
        /// </summary>
        private bool BurnDisc(string inPath)
        {
            bool ret = false;
            _isCompleted = false;
            try
            {
                // Only the OS version is read here; ret is still false afterwards, so IMAPI2 is
                // always attempted.
                int osVersion = int.Parse(Environment.OSVersion.Version.Major.ToString());
            }
            catch (Exception e)
            {
                Trace.WriteLine("[Error] Failed to use XPBurn, error: " + e.Message);
            }
            finally
            {
                _isCompleted = true;
            }
            if (!ret)
            {
                _isCompleted = false;
                try
                {
                    ret = burnType_imapi2(inPath);
                }
                catch (Exception e)
                {
                    Trace.WriteLine("[Error] Failed to use imapi2, error: " + e.Message);
                }
                finally
                {
                    _isCompleted = true;
                }
            }
            if (!ret)
            {
                try
                {
                    ret = burnType_oldSDK(inPath);
                }
                catch (Exception e)
                {
                    Trace.WriteLine("[Error] Failed to use old api, error: " + e.Message);
                }
                finally
                {
                    _isCompleted = true;
                }
            }
            if (ret)
            {
                Interface.Rec_Unload();
            }
            // Rec_WriteClose is called whether or not any backend succeeded; Rec_Unload is called
            // only on success.
            Interface.Rec_WriteClose();
            return ret;
        }
        /// <summary>
        /// Burns with the XPBurn component on the recorder at ParamLists.CurrentDriverIndex. It
        /// returns false when fewer drives exist than that index needs.
        /// </summary>
        private bool burnType_icdburn(string inPath)
        {
            bool ret = false;
            Trace.WriteLine("[Info] Use xpburn.");
            XPBurn.XPBurnCD xpBurn = new XPBurn.XPBurnCD();

            if (xpBurn.RecorderDrives.Count > ParamLists.CurrentDriverIndex)
            {
                xpBurn.BurnerDrive = xpBurn.RecorderDrives[ParamLists.CurrentDriverIndex].ToString();
                AddFilesForXPBurn(xpBurn, inPath, inPath);
                int timeTotal = ParamLists.ListFileInfo.AllDurationSeconds;
                // The disc estimate uses 500 instead of 160: for 3600 seconds that is 5000 ms per
                // step, about 500 s to reach 100.
                int timeStep = (500 * timeTotal / 360);
                /////进度条计算线程/////
                Thread thread = new Thread(delegate()
                {
                    _currentProcess = 0;
                    while (_currentProcess < _PROCESS_SCALE && !_isCompleted)
                    {
                        Thread.Sleep(timeStep);
                        _currentProcess += 1;
                    }
                });
                thread.Start();
                /////进度条计算线程/////
                if (_isStop)
                    return false;
                _isBurning = true;
                xpBurn.RecordDisc(false, false);
                ret = true;
                _isBurning = false;
                Trace.WriteLine("[Info] Sussesuly for XPBurn.");
            }
            return ret;
        }
        /// <summary>
        /// Sets _burnType first so Stop can reach IMAPI2_burner.StopBurn. The target drive is the
        /// root of ParamLists.CurrentDriver, and the dvdLabel option names the disc.
        /// </summary>
        private bool burnType_imapi2(string inPath)
        {

            bool ret = false;
            _burnType = BurnType.USE_IMAPI2;
            Trace.WriteLine("[Info] Use imapi2.");
            int timeTotal = ParamLists.ListFileInfo.AllDurationSeconds;
            int timeStep = (500 * timeTotal / 360);
            /////进度条计算线程/////
            Thread thread = new Thread(delegate()
            {
                _currentProcess = 0;
                while (_currentProcess < _PROCESS_SCALE && !_isCompleted)
                {
                    Thread.Sleep(timeStep);
                    _currentProcess += 1;
                }
            });
            thread.Start();
            /////进度条计算线程/////
            _isBurning = true;
            if (_isStop)
                return false;
            // UpdateBurn_Imapi2 is empty, so progress on this path comes only from the timer
            // thread.
            ret = IMAPI2_burner.Burn(inPath, Path.GetPathRoot(ParamLists.CurrentDriver), ParamLists.objDVDUIOption.dvdLabel, UpdateBurn_Imapi2);
            _isBurning = false;
            return ret;
        }
        /// <summary>
        /// Adds the AUDIO_TS and VIDEO_TS folders to the disc root, then writes the disc only if
        /// Interface.JudgeDisc reports it writable. Return code 1 from these calls means success.
        /// </summary>
        private bool burnType_oldSDK(string inPath)
        {
            bool ret = false;
            _burnType = BurnType.USE_CXSDK;
            Interface.Rec_ClearFiles();
            // Clearing the file list first means only these two folders are queued. Either add
            // failing aborts before anything is written.
            int reCode = Interface.Rec_AddFiles(inPath + "\\AUDIO_TS", "\\", false);
            if (reCode != 1)
            {
                Trace.WriteLine("[ERROR] Failed to add files for AUDIO_TS,err = " + reCode + ".");
                return false;
            }
            reCode = Interface.Rec_AddFiles(inPath + "\\VIDEO_TS", "\\", false);
            if (reCode != 1)
            {
                Trace.WriteLine("[ERROR] Failed to add files for VIDEO_TS,err = " + reCode + ".");
                return false;
            }
            Trace.WriteLine("[Info] Judge Disc.");
            if (Interface.JudgeDisc())//可写
            {
                Trace.WriteLine("[Info] Write Disc.");
                _isBurning = true;
                if (_isStop)
                    return false;
                reCode = Interface.Rec_WriteDataCDEx(ParamLists.objDVDUIOption.dvdLabel, false, false, true, false);
                ret = (reCode == 1);
                _isBurning = false;
                Trace.WriteLine("[Info] Write Disc over,return code = " + reCode + ".");
            }
            return ret;
        }
        /// <summary>
        /// Walks the tree depth-first, adding each file under its path relative to root. For
        /// example, root\VIDEO_TS\VTS_01_0.VOB becomes VIDEO_TS\VTS_01_0.VOB on the disc.
        /// </summary>
        private void AddFilesForXPBurn(XPBurn.XPBurnCD xpb, string root, string dir)
        {
            string[] files = Directory.GetFiles(dir);
            string discName;
            foreach (string file in files)
            {
                // The +1 also drops the separator after root, so dir must lie inside root.
                discName = file.Substring(root.Length + 1);
                xpb.AddFile(file, discName);
                Trace.WriteLine("[Info] Add file for XPBurn, file name = " + file + ", disk name=" + discName);
            }
            string[] directorys = Directory.GetDirectories(dir);
            foreach (string d in directorys)
            {
                AddFilesForXPBurn(xpb, root, d);
            }
        }
        /// <summary>
        /// api IMAPI2
        /// </summary>
        private void UpdateBurn_Imapi2(object obj, object process)
        {
        }


        /// <summary>
        /// Disc mode with the Interface backend replaces the estimate with the recorder's own
        /// progress. ISO mode takes the native progress only when it is higher, so the bar never
        /// moves backwards. Every other case returns the timer estimate.
        /// </summary>
        public int GetCurrentValue()
        {
            if (_isBurnDVD)
            {
                if (_isBurning && _burnType == BurnType.USE_CXSDK)
                {
                    _currentProcess = Interface.Rec_WriteGetProgress();
                }
            }
            else
            {
                if (_isBurning)
                {
                    int progress = NativeMethods.getDVDProgress();
                    if (progress > _currentProcess)
                        _currentProcess = progress;
                }



            }
            return _currentProcess;
        }
        public int GetTotal()
        {
            return _PROCESS_SCALE;
        }
        public string GetProcessorName()
        {
            return "Burning";
        }
        public void Stop()
        {
            // Set even when nothing is writing yet, so the checks just before each backend call
            // return false instead of starting.
            _isStop = true;
            if (_isBurning)
            {
                if (_isBurnDVD)
                {
                    switch (_burnType)
                    {
                        case BurnType.USE_XPBURN:
                            break;
                        case BurnType.USE_IMAPI2:
                            IMAPI2_burner.StopBurn();
                            break;
                        case BurnType.USE_CXSDK:
                            Interface.Rec_StopWrite();
                            break;
                        default: break;
                    }
                }
                else
                    NativeMethods.stopMakeIso();
            }
        }
        /// <summary>
        /// USE_IMAPI2 is 0; USE_XPBURN and USE_CXSDK follow as 1 and 2.
        /// </summary>
        enum BurnType
        {
            USE_IMAPI2 = 0, USE_XPBURN, USE_CXSDK
        }
    }
}
