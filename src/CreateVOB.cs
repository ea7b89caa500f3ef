/*
 * Converts each file in ParamLists.ListFileInfo, in order, into a numbered .vob file in the
 * convert folder, calling a native converter on the calling thread. Progress is reported on a
 * fixed 0 to 10000 scale. StartCreate blocks in the native call, so GetCurrentValue and Stop run
 * from other threads. Those methods share the converter handle and the _isConverting flag with
 * CreateOneVideo, and they use or destroy the handle only under a lock on this object. Progress
 * adds the durations of finished files to the converter's position in the current file and divides
 * by the whole list's duration.
 */
using System;
using System.Runtime.InteropServices;
using static daltavik.Controls.ffPlayer;
using PublicUntility;
using daltavik.Controls;
using System.IO;
using ProjectInfoManager;

namespace daltavik.client.DVDCreater
{
    class CreateVOB : IProcessor
    {
        /// <summary>
        /// Resolution of the reported progress; GetTotal returns it as the maximum.
        /// </summary>
        private const int _PROCESS_SCALE = 10000;

        private bool _isConverting;
        /// <summary>
        /// Summed length of the files already converted, in the same units as the media positions.
        /// </summary>
        private long _convertedTime;

        private ConvertOption _option;
        private int _currentValue;
        private IntPtr _timeLineConverter;
        private bool _isStop;

        public CreateVOB(ConvertOption option)
        {
            _option = option;
            _timeLineConverter = IntPtr.Zero;
        }

        public void StartCreate()
        {
            for (int i = 0; i < ParamLists.ListFileInfo.Count && !_isStop; i++)
            {
                CreateOneVideo(i);
            }
        }

        private void CreateOneVideo(int i)
        {
            try
            {
                System.Diagnostics.Trace.WriteLine("[Info] Start create one video.");
                FileItemInfo fileInfo = ParamLists.ListFileInfo[i];
                if (fileInfo == null)
                {
                    System.Diagnostics.Trace.WriteLine("[Error] File info not found in edit, file index=" + i + ".");
                    ParamLists.ListFileInfo.WriteAllFileToLog();
                    return;
                }
                // The one option structure is reused, with only outfile changed per file. Indexes
                // below 9 get a leading zero, so i = 0 gives title_01_00.vob and i = 9 gives
                // title_10_00.vob.
                _option.outfile = ParamLists.ConvertPath + (i < 9 ? "title_0" : "title_") + (i + 1) + "_00.vob";
                IntPtr pOption = Marshal.AllocHGlobal(Marshal.SizeOf(_option));
                Marshal.StructureToPtr(_option, pOption, false);
                MediaItem mediaItem = fileInfo.MediaItem;
                IntPtr pMediaItem = Marshal.AllocHGlobal(Marshal.SizeOf(mediaItem));
                Marshal.StructureToPtr(mediaItem, pMediaItem, false);
                _timeLineConverter = daltavik.Controls.ffPlayer.NativeMethods.VideoConverter_CreateConverterObj();
                System.Diagnostics.Trace.WriteLine("[Info] Start create video on cur thread.");
                _isConverting = true;
                // Blocks until the file is finished or aborted. The result code is only logged,
                // and the loop moves on to the next file either way.
                int ret = daltavik.Controls.ffPlayer.NativeMethods.VideoConverter_ConvertOnCurThread(_timeLineConverter, pMediaItem, 1, pOption, IntPtr.Zero, 0, 0, IntPtr.Zero);
                _isConverting = false;
                // The converter reads both blocks during the call, so they are released here.
                Marshal.DestroyStructure(pOption, typeof(ConvertOption));
                Marshal.FreeHGlobal(pOption);
                Marshal.DestroyStructure(pMediaItem, typeof(MediaItem));
                Marshal.FreeHGlobal(pMediaItem);
                _convertedTime += mediaItem.MediaEndPos - mediaItem.MediaStartPos;
                System.Diagnostics.Trace.WriteLine("[Info] End convert video. The result code is " + ret + ".");
            }
            catch (Exception err)
            {
                System.Diagnostics.Trace.WriteLine("[Error] Failed to convert video, error:" + err.Message);
                System.Windows.Forms.MessageBox.Show(err.ToString());
            }
            // Outside the try so the converter is destroyed even after an exception; under the lock
            // that Stop and GetCurrentValue hold, so they never reach a destroyed converter.
            lock (this)
            {
                if (_timeLineConverter != IntPtr.Zero)
                {
                    daltavik.Controls.ffPlayer.NativeMethods.VideoConverter_DestoryObj(_timeLineConverter);
                    _timeLineConverter = IntPtr.Zero;
                }
            }
        }

        public int GetCurrentValue()
        {
            lock (this)
            {
                if (_isConverting && _timeLineConverter != IntPtr.Zero)
                {
                    long nCurTime = daltavik.Controls.ffPlayer.NativeMethods.DvdMark_GetCurrentTime(_timeLineConverter);
                    // Positions are treated as microseconds against the list's total seconds. For
                    // example, 30 s converted plus 20 s into a file, in a 100 s list, gives
                    // 50000000*10000/100000000 = 5000.
                    _currentValue = (int)(((nCurTime + _convertedTime) * _PROCESS_SCALE) / (ParamLists.ListFileInfo.AllDurationSeconds * 1000000L));
                }
            }
            // Outside a conversion, the last computed value is returned unchanged.
            return _currentValue;
        }

        public int GetTotal()
        {
            return _PROCESS_SCALE;
        }

        public string GetProcessorName()
        {
            return "Converting videos";
        }

        public void Stop()
        {
            // Set before the lock so that StartCreate begins no further file, while the abort
            // below ends the file in progress.
            _isStop = true;
            lock (this)
            {
                if (_isConverting && _timeLineConverter != IntPtr.Zero)
                {
                    daltavik.Controls.ffPlayer.NativeMethods.VideoConverter_AbortObj(_timeLineConverter);
                }
            }
        }
    }
}
