/*
 * Runs the native DVD folder creation step behind the IProcessor progress interface. StartCreate
 * copies the shared DVD UI option struct into an unmanaged block and waits until no ffenc process
 * is left. It then starts a background thread that advances a time-based progress value while the
 * native startCreateDVD call runs on the calling thread. Stop may come from another thread: it
 * sets a flag that StartCreate checks before the native call, and it forwards to the native stop
 * only while creation is flagged as running.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Windows.Forms;
using PublicUntility.SDvdCreator;

namespace daltavik.client.DVDCreater
{
    class CreateDVDFolder:IProcessor
    {
        const int _PROCESS_SCALE = 100;
        const int _PROCESS_SCALE_STEP = 1;
        int _currentValue;
        volatile bool _isStop;
        volatile bool _isCreating;

        #region IProcessor 成员

        public string GetProcessorName()
        {
            return "Creating DVD";
        }

        public int GetCurrentValue()
        {
            return _currentValue;
        }

        public int GetTotal()
        {
            return _PROCESS_SCALE;
        }

        public void Stop()
        {
            _isStop = true;
            if (_isCreating)
            {
                
                PublicUntility.SDvdCreator.NativeMethods.stopCreateDVD();
            } 
        }

        #endregion

        public void StartCreate()
        {
            bool iscomp = false;
            IntPtr opData = IntPtr.Zero;
            try
            {
                opData = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(ConverteGroup2DVDUIOption)));
                Marshal.StructureToPtr(PublicUntility.ParamLists.objDVDUIOption, opData, false);
                bool isEncoding = true;
                Trace.WriteLine("[Info] Waiting the ffenc.exe.");
                // Polls the process list in a loop with no pause until no process named ffenc is
                // found, so the native call never starts while one is running.
                while (isEncoding)
                {
                    Process[] procs = Process.GetProcessesByName("ffenc");
                    if (procs.Length <= 0)
                    {
                        isEncoding = false;
                    }
                }

                // Milliseconds per progress step, which works out to half the total duration in
                // seconds: 3600 seconds gives 180*3600/360 = 1800 ms, so the 98 steps take about
                // 176 seconds.
                int sleepTimeParam = 180 * PublicUntility.ParamLists.ListFileInfo.AllDurationSeconds / 360;
                System.Threading.Thread progressThread = new System.Threading.Thread(delegate()
                {
                    _currentValue = 0;
                    // Progress is estimated from time, not measured: it stops at 98 of 100, or as
                    // soon as the finally block sets iscomp, and it never reaches the total here.
                    while (_currentValue < _PROCESS_SCALE - 2 && (!iscomp) )
                    {
                        System.Threading.Thread.Sleep(sleepTimeParam);
                        _currentValue++;
                    }
                });
                progressThread.Start();

                Trace.WriteLine("[Info] Start create dvd folder.");
                // Stop only forwards to the native stop function while this flag is set. It is set
                // before the stop check, so a Stop at any point either is seen here or is forwarded.
                _isCreating = true;
                if (_isStop)
                {
                    return;
                }
                int result = NativeMethods.startCreateDVD(opData);       
                
             
                _isCreating = false;
                Trace.WriteLine("[Info] The result for create dvd folder is " + result + " .");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                // Ends the progress thread's loop on every exit path, including the early return
                // when stopped.
                iscomp = true;
                // The native creator reads the block during the call only; it is released on every
                // path once it has been filled.
                if (opData != IntPtr.Zero)
                {
                    Marshal.DestroyStructure(opData, typeof(ConverteGroup2DVDUIOption));
                    Marshal.FreeHGlobal(opData);
                }
            }
        }
    }
}
