/*
 * A static preview-player front end over the media engine. StartPlay keeps a copy of the item
 * array, hands the first item to the engine's render call in a marshalled block, sends engine
 * messages to the panel's form and starts a 200 ms timer that moves the progress bar. Pause,
 * resume and stop forward to the engine and then set PlayState, which raises PlayStateChanged. The
 * crop and item accessors work on the kept copy, which stays null until the first StartPlay. All
 * of this state is static, so every caller shares one player.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using daltavik.Controls;
using daltavik.Controls.EditControls;
using Engine = daltavik.Controls.ffPlayer.NativeMethods;

namespace PublicUntility
{
    /// <summary>
    /// The Edit form's preview player, over the media engine's renderer: it keeps the engine's play
    /// clock and the progress bar; nothing is drawn.
    /// </summary>
    public static partial class VideoPlay
    {
        public static partial class VideoPlayer
        {
            private static ParamLists.PlayerStatus _playState;
            private static MediaItem[] _items;
            private static Timer _progressTimer;

            public static event EventHandler PlayStateChanged;

            public static ParamLists.PlayerStatus PlayState
            {
                get { return _playState; }
                set
                {
                    // The event is raised only on a real change, so ResumePlay while already
                    // playing raises nothing. The sender is null because the class has no
                    // instance.
                    if (_playState != value)
                    {
                        _playState = value;
                        if (PlayStateChanged != null)
                        {
                            PlayStateChanged(null, EventArgs.Empty);
                        }
                    }
                }
            }

            public static PlayProgressBar PlayProgress { get; set; }

            /// <summary>
            /// Renders the first item; the engine's render-end message goes to the panel's form, which
            /// sets PlayState to Over.
            /// </summary>
            public static int StartPlay(MediaItem[] items, Panel originalPanel, Panel outputPanel)
            {
                // Cloning the array means later SetPlayStyle replacements do not reach the
                // caller's array. A null array fails here, and an empty one fails on the next line
                // with an index error.
                _items = (MediaItem[])items.Clone();
                IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(MediaItem)));
                Marshal.StructureToPtr(_items[0], ptr, false);
                int result = Engine.VideoConverter_Render(ptr, originalPanel.Handle, originalPanel.Width, originalPanel.Height, 1, IntPtr.Zero, originalPanel.Width, originalPanel.Height);
                // The marshalled copy exists only for the render call. DestroyStructure frees what
                // the marshaller allocated for the item's reference fields before the block itself
                // is freed.
                Marshal.DestroyStructure(ptr, typeof(MediaItem));
                Marshal.FreeHGlobal(ptr);
                // On failure no timer runs and PlayState keeps its old value, but _items already
                // holds the new copy.
                if (result != (int)ffPlayer.ResultCode.SUCCESS)
                {
                    return result;
                }
                Engine.Dvdmark_SetMessageHwind(originalPanel.FindForm().Handle);
                // The timer is created once and reused, so the Tick handler is never attached
                // twice.
                if (_progressTimer == null)
                {
                    _progressTimer = new Timer();
                    _progressTimer.Interval = 200;
                    _progressTimer.Tick += ProgressTimer_Tick;
                }
                _progressTimer.Start();
                PlayState = ParamLists.PlayerStatus.Start;
                return result;
            }

            public static void PausePlay()
            {
                Engine.DvdMark_Pause();
                PlayState = ParamLists.PlayerStatus.Pause;
            }

            public static void ResumePlay()
            {
                Engine.DvdMark_Resume();
                PlayState = ParamLists.PlayerStatus.Start;
            }

            public static void StopPlay()
            {
                // This is safe to call before any StartPlay: the timer and bar checks cover the
                // null cases.
                Engine.DvdMark_Abort();
                if (_progressTimer != null)
                {
                    _progressTimer.Stop();
                }
                if (PlayProgress != null)
                {
                    PlayProgress.Value = 0;
                }
                PlayState = ParamLists.PlayerStatus.Stop;
            }

            public static void SetCrop(int x, int y, int w, int h)
            {
                if (_items == null)
                {
                    return;
                }
                // Only the kept copy of item 0 changes; getItem returns it.
                _items[0].CropX = x;
                _items[0].CropY = y;
                _items[0].CropW = w;
                _items[0].CropH = h;
            }

            /// <summary>
            /// Index -1 (or one the player does not have) means the item playing.
            /// </summary>
            public static void SetPlayStyle(MediaItem item, bool isWatermark, int index)
            {
                if (_items != null)
                {
                    _items[ItemIndex(index)] = item;
                }
            }

            public static MediaItem getItem(int index)
            {
                return _items == null ? new MediaItem() : _items[ItemIndex(index)];
            }

            /// <summary>
            /// The engine's play position, file time in microseconds.
            /// </summary>
            public static long GetCurrentTime()
            {
                return Engine.DvdMark_GetCurrentTime();
            }

            private static int ItemIndex(int index)
            {
                // Any out-of-range index falls back to 0. For example, with 3 items, index 5 or -1
                // gives 0. _items must be non-null here, so callers check it first.
                return index >= 0 && index < _items.Length ? index : 0;
            }

            /// <summary>
            /// The bar runs from 0 to the clip's length (Edit.cs sets MaxValue to end - start).
            /// </summary>
            private static void ProgressTimer_Tick(object sender, EventArgs e)
            {
                if (PlayState == ParamLists.PlayerStatus.Start && PlayProgress != null)
                {
                    // The bar shows the time since the kept range's start. For example, start
                    // 2,000,000 µs and engine time 5,500,000 µs give 3,500,000. A time before the
                    // start is clamped to 0. When paused the bar does not move.
                    PlayProgress.Value = Math.Max(0, GetCurrentTime() - _items[0].MediaStartPos);
                }
            }
        }

        /// <summary>
        /// Shows the player's picture again; the stand-in player draws none.
        /// </summary>
        public static void Display()
        {
        }

        /// <summary>
        /// Microseconds as "hh:mm:ss".
        /// </summary>
        public static string FormatTime(long time)
        {
            // Integer division drops fractions, and hours do not wrap. For example, 3,725,000,000
            // µs is 3725 s, which prints as 01:02:05, while 100 hours prints as "100:00:00".
            long seconds = time / 1000000;
            return string.Format("{0:00}:{1:00}:{2:00}", seconds / 3600, seconds / 60 % 60, seconds % 60);
        }
    }
}
