/*
 * Builds the DVD menu background videos, one MPEG file per entry in ParamLists.MenuInfo, and
 * reports progress through IProcessor. StrtCreate walks the menus in order. For each one,
 * CreateOneMenu resolves the screenshot folders of the video buttons and loads the template
 * images. It draws a static background, then composites up to 300 frames by pasting masked
 * thumbnails onto clones of it, saving them as numbered BMPs in a temp folder. A native converter
 * turns those BMPs, plus optional music, into the menu video. Stop, GetCurrentValue and the
 * converter teardown share a lock on this object around the converter handle.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Diagnostics;
using System.Runtime.InteropServices;
using daltavik.Controls;
using static PublicUntility.UtilityHelper;
using System.Windows.Forms;
using PublicUntility;

namespace daltavik.client.DVDCreater
{
    class CreateMenu : IProcessor
    {
        /// <summary>
        /// Upper bound on composited frames per menu; also the divisor for the frame part of
        /// GetCurrentValue.
        /// </summary>
        const int MAX_IMAGES_COUNT_FOR_ONE_VIDEO = 300; // 最多300张图片
        /// <summary>
        /// Full progress range; each menu gets an equal share of it.
        /// </summary>
        const int _PROCESS_SCALE = 10000;
        ConvertOption _option;
        /// <summary>
        /// Running total of video buttons in menus already processed, used as the offset into
        /// ListFileInfo for the next menu.
        /// </summary>
        int _sumFrameCount;
        int _currentFrameCount;
        /// <summary>
        /// Index used to pick _objMenu; advanced only after a menu converts successfully.
        /// </summary>
        int _currentMenu;
        /// <summary>
        /// Number of menus StrtCreate has finished calling CreateOneMenu for, whatever the result;
        /// drives the completed part of progress.
        /// </summary>
        int _currentCreatedMenu;
        int _currentImageNum;
        bool _isConverting;
        /// <summary>
        /// Native converter handle for the current menu; non-zero only between creation and destroy
        /// in CreateOneMenu, and read under the lock by Stop and GetCurrentValue.
        /// </summary>
        IntPtr _timeLineConverter;
        bool _isStop;
        DVDMenuInfo _objMenu;
        Image _bgImage;
        Bitmap[] _bmMask;    // 蒙版
        Bitmap[] _buttonImages;    // 视频背景图
        Image[] _navButtonImages;  // 下方的导航按钮图片
        System.Collections.Generic.List<string> _listThumiPath = new List<string>();
        
        #region IProcessor 成员

        public CreateMenu(ConvertOption option)
        {
            _option = option;
        }

        /// <summary>
        /// Sets the stop flag checked between menus and between frames, then aborts a running
        /// native conversion; the lock keeps the handle from being destroyed while it is used here.
        /// </summary>
        public void Stop()
        {
            Trace.WriteLine("[Info] Stop!!");
            _isStop = true;
            lock (this)
            {
                if (_isConverting && _timeLineConverter != IntPtr.Zero)
                {
                    daltavik.Controls.ffPlayer.NativeMethods.VideoConverter_AbortObj(_timeLineConverter);
                }
            }
        }

        public string GetProcessorName()
        {
            return "Creating menu";
        }

        public int GetCurrentValue()
        {
            // Progress is the sum of three parts. With 4 menus, every = 10000/4 = 2500 and
            // eachMenu = 1250. After 1 finished menu and 150 frames of the next, that gives 2500 +
            // 1250*150/300 = 3125. While converting, a reported time of 15000000 adds
            // 1250*15000000/30000000 = 625, for 3750.
            int every = _PROCESS_SCALE/PublicUntility.ParamLists.MenuInfo.Count; // 每个菜单的权重
            int eachMenu = every/2; // 菜单中每个（菜单+转场特效）
            // 已经完成的菜单部分
            int processed = _currentCreatedMenu * every;
            processed += eachMenu * _currentImageNum /MAX_IMAGES_COUNT_FOR_ONE_VIDEO;

            // 当前菜单部分（使用已处理帧数 / 菜单总帧数)
            lock (this)
            {
                if (_isConverting && _timeLineConverter != IntPtr.Zero)
                {
                    long currentTime = daltavik.Controls.ffPlayer.NativeMethods.DvdMark_GetCurrentTime(_timeLineConverter);
                    // The native current time is scaled so that a value of 30000000 yields the
                    // whole eachMenu share; the multiplication is done in long before the cast, so
                    // the product does not overflow int.
                    int convertedPart = (int)(eachMenu * currentTime / 30000000L);
                    processed += convertedPart;
                }
            }
            return processed;
        }

        public int GetTotal()
        {
            return _PROCESS_SCALE;
        }
        #endregion

        /// <summary>
        /// Creates the menus in order and returns the result of the last one attempted. It is false
        /// if there are no menus, if stopped before the first, if a menu fails (later menus are
        /// skipped) or if an exception escapes; the catch logs the failing index.
        /// </summary>
        public bool StrtCreate()
        {   
            bool result = false;
            _currentCreatedMenu = 0;
            _sumFrameCount = 0;
            _currentFrameCount = 0;
            int i = 0;
            try
            {
                for (i = 0; i < PublicUntility.ParamLists.MenuInfo.Count && !_isStop; i++)
                {
                    result = CreateOneMenu(i);
                    // Adds this menu's button count so the next menu's getImageDir indices
                    // continue after it: menus with 4 and 3 buttons read ListFileInfo entries 0 to
                    // 3 and then 4 to 6.
                    _sumFrameCount += _currentFrameCount;
                    // Resets the frame count so the frame part of progress restarts at zero for
                    // the next menu.
                    _currentImageNum = 0;
                    _currentCreatedMenu++;
                    if (!result)
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("[Error] Failed to create menu, the i=" + i
                    + ", the count=" + PublicUntility.ParamLists.MenuInfo.Count
                    + ", error:\n" + ex.Message
                    + "\nstack:\n" + ex.StackTrace);

                result = false;        
            }
            return result;
        }

        /// <summary>
        /// Produces one menu video in a fixed order. Title settings and screenshot folders are
        /// resolved first, then the temp folder is emptied, music info read and template images
        /// loaded. Frames are composited and counted, and only then is the native converter
        /// created, run and destroyed. Returns false at the first failing step or when stopped
        /// during compositing.
        /// </summary>
        bool CreateOneMenu(object CurrNumber)
        {
            int currentMenu = Convert.ToInt32(CurrNumber);
            int result = 0;
            string musicPath = "";
            _listThumiPath.Clear();
            ButtonInfo[] btInfo = PublicUntility.ParamLists.MenuInfo[currentMenu].videoBTItem;
            // Title text, colour, font and location go through shared ParamLists fields read later
            // by CreateMenuBackgroundImage; a menu without an entry clears text, colour and font
            // so no title is drawn, leaving the location unchanged.
            if (PublicUntility.ParamLists.textInfo.ContainsKey(currentMenu))
            {
                PublicUntility.ParamLists.MenuStr = PublicUntility.ParamLists.textInfo[currentMenu].Text;
                PublicUntility.ParamLists.MenuColor = PublicUntility.ParamLists.textInfo[currentMenu].TextColor;
                PublicUntility.ParamLists.MenuFont = PublicUntility.ParamLists.textInfo[currentMenu].TextFont;
                PublicUntility.ParamLists.MenuLocation = PublicUntility.ParamLists.textInfo[currentMenu].TextPoint;
            }
            else
            {
                PublicUntility.ParamLists.MenuStr = null;
                PublicUntility.ParamLists.MenuColor = null;
                PublicUntility.ParamLists.MenuFont = null;
            }
            // One screenshot folder per video button; the loop below fails the whole menu if any
            // folder comes back empty.
            _currentFrameCount = btInfo.Length;
            for (int i = 0; i < _currentFrameCount; i++)
            {
                string path = getImageDir(i + _sumFrameCount);
                if (string.IsNullOrEmpty(path))
                {
                    System.Diagnostics.Trace.WriteLine("[Error] Failed to get video source image path, the result is " + (path == null ? "" : path) + ".");
                    return false;
                }
                _listThumiPath.Add(path);
            }
            string thumbnailPath = "";
            #region 配置视频信息
            ImageItem objTimeLine = new ImageItem();
            objTimeLine.m_cbsize    = Marshal.SizeOf(objTimeLine);
            objTimeLine.m_FrameRateDen   = 10;
            objTimeLine.m_FrameRateNum   = 1;
            objTimeLine.m_isLoop    = 1;   // 是否循环播放
            // CreateImage names frame files from 1 upward (num+1), matching this start position
            // and the %d pattern set below.
            objTimeLine.m_ImageStartPos = 1;
            try
            {
                // The temp folder is deleted and recreated for each menu, so the file count read
                // after compositing covers only this menu's frames.
                if (System.IO.Directory.Exists(PublicUntility.ParamLists.TempBurnPath))
                {
                    System.IO.Directory.Delete(PublicUntility.ParamLists.TempBurnPath, true);
                }
                System.IO.Directory.CreateDirectory(PublicUntility.ParamLists.TempBurnPath);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("[Error] Failed to create temp burn path, the path is " + PublicUntility.ParamLists.TempBurnPath + ", error:" + ex.Message);
                return false;
            }
            objTimeLine.m_FileName = PublicUntility.ParamLists.TempBurnPath + "\\%d.bmp";  // 临时生成图片的位置
            // Music is optional; when set, the native media probe fills a decoder info struct that
            // becomes the timeline's audio item. If the probe returns non-zero, no audio item is
            // set, but audio is not disabled on the option either, since that happens only for an
            // empty music path.
            if (!string.IsNullOrEmpty(PublicUntility.ParamLists.musicPath))
            {
                thumbnailPath = PublicUntility.ParamLists.ConvertPath + DateTime.Now.ToString("yyyyMMddhhmmssffff") + ".bmp";
                IntPtr pDecoderInfo = IntPtr.Zero;
                musicPath = PublicUntility.ParamLists.musicPath;
                IntPtr pMusicPath = Marshal.StringToHGlobalUni(musicPath);
                IntPtr pThumbnailPath = Marshal.StringToHGlobalUni(thumbnailPath);
                result = daltavik.Controls.ffPlayer.NativeMethods.GetMediaInfo(pMusicPath, pThumbnailPath, out pDecoderInfo, 0);
                // Both UTF-16 copies are freed right after the probe returns, whatever its result.
                Marshal.FreeHGlobal(pMusicPath);
                Marshal.FreeHGlobal(pThumbnailPath);
                if (result == 0)
                {
                    DECODER_INFO mediaInfo = (DECODER_INFO)Marshal.PtrToStructure(pDecoderInfo, typeof(DECODER_INFO));
                    MediaItem item = new MediaItem();
                    item.MediaEndPos = mediaInfo.m_Duration;
                    item.FileName = musicPath;
                    item.MediaType = ViewoMediaTypes.VIEWO_MT_FILE;
                    item.Info = mediaInfo;
                    item.RotateAngle = RotateAngles.ROTATE_ANGLE_0;
                    item.CropW = mediaInfo.m_Width;
                    item.CropH = mediaInfo.m_Height;
                    item.ViewType = ViewTypes.Original;
                    item.VideoDisable = 0;
                    // XOR with 1 flips the default stream's audio flag: a stream flagged 1 gives
                    // AudioDisable 0, and a stream flagged 0 disables audio.
                    item.AudioDisable = mediaInfo.m_AudioStreamInfo[mediaInfo.m_defaultAudioStream].m_bAudioStream ^ 1;
                    item.AudioStreamIndex = mediaInfo.m_defaultAudioStream;
                    item.EffectID = Effects.None;
                    item.Volume = 1.0f;
                    item.FadeOut_length = 0;
                    item.FadeIn_length = 0;
                    EffectsArgs args = item.PEffectArgs_3D;
                    args.arg1 = -21;
                    item.PEffectArgs_3D = args;
                    item.Cbsize = Marshal.SizeOf(item);
                    objTimeLine.m_audioItem = item;
                }
            }
            if (string.IsNullOrEmpty(PublicUntility.ParamLists.musicPath))
            {
                _option.audio_disable = 1;
            } 
            // The output name pads the one-based menu number to two digits: the third menu gives
            // menu_01_03_bg.mpg, the twelfth menu_01_12_bg.mpg, and numbers above 99 get three
            // digits.
            _option.outfile = PublicUntility.ParamLists.ConvertPath + (_currentCreatedMenu + 1 > 9 ? "menu_01_" : "menu_01_0") + (_currentCreatedMenu + 1).ToString() + "_bg.mpg";

            _objMenu = PublicUntility.ParamLists.MenuInfo[_currentMenu];
            #endregion
            System.Diagnostics.Trace.WriteLine("[Info] Create dvd video template pic.");
            // Must run after _objMenu is assigned and before the background is drawn, since both
            // drawing steps read the image arrays it fills.
            UpdateImageForMenu(); // 由字符串设置的信息中得到要显示的图片
            System.Diagnostics.Trace.WriteLine("[Info] Create dvd video pic.");
            // 创建背景图片
            Bitmap bgImage = CreateMenuBackgroundImage(_option.width, _option.height);
            if (bgImage == null)
            {
                // 如果背景图片生成失败则直接返回
                System.Diagnostics.Trace.WriteLine("[Error] Failed to create background image for video.");
                return false;
            }

            // CreateImage returns 0 on every path, so this loop ends after 300 frames or on stop;
            // a frame that cannot be built is simply not saved, which is why the count below comes
            // from the folder.
            for(int i =  0 ;i < MAX_IMAGES_COUNT_FOR_ONE_VIDEO;i++)
            {
                // Each frame gets its own clone of the background, which CreateImage disposes, so
                // the original stays intact for the next frame.
                if (CreateImage(bgImage.Clone() as Bitmap, i) != 0)
                {
                    break;
                }
                _currentImageNum++;
                // A stop during compositing abandons the menu before any converter is created.
                if (_isStop)
                {
                    return false;
                } 
            }
            // Counts every file in the temp folder, which after the recreate above holds only this
            // menu's frames.
            objTimeLine.m_ImageCount = System.IO.Directory.GetFiles(PublicUntility.ParamLists.TempBurnPath).Length; // 在该目录下的文件数目
            System.Diagnostics.Trace.WriteLine("[Info] Created " + objTimeLine.m_ImageCount + " dvd video pic, files path=" + PublicUntility.ParamLists.TempBurnPath + ".");
            if (objTimeLine.m_ImageCount <= 0)
            {
                System.Diagnostics.Trace.WriteLine("[Error] Failed to create image for video.");
                return false;
            }
            // 由图片生成视频
            IntPtr opConvertedOption = Marshal.AllocHGlobal(Marshal.SizeOf(_option));
            // Copies the option struct, including the output name and audio_disable set above,
            // into unmanaged memory for the native call.
            Marshal.StructureToPtr(_option, opConvertedOption, false);
            _timeLineConverter = daltavik.Controls.ffPlayer.NativeMethods.VideoConverter_CreateConverterObj(); // 创建ffconvert结构
            // While this flag is set, Stop and GetCurrentValue use the handle; the conversion runs
            // on the calling thread and blocks until the native call returns.
            _isConverting = true;
            result = daltavik.Controls.ffPlayer.NativeMethods.Dvdmark_ConvertFromImageOnCurThread(_timeLineConverter, objTimeLine, opConvertedOption, IntPtr.Zero, 0, 0, IntPtr.Zero);
            _isConverting = false;
            // The option block and the converter are used during the call only; the converter is
            // destroyed under the lock that Stop and GetCurrentValue hold.
            Marshal.DestroyStructure(opConvertedOption, typeof(ConvertOption));
            Marshal.FreeHGlobal(opConvertedOption);
            lock (this)
            {
                daltavik.Controls.ffPlayer.NativeMethods.VideoConverter_DestoryObj(_timeLineConverter);
                _timeLineConverter = IntPtr.Zero;
            }
            // A non-zero return fails the menu; the option block and converter have already been
            // released.
            if (result != 0)
            {
                System.Diagnostics.Trace.WriteLine("[Error] Failed to converted video from images, return code = " + result + ".");
                return false;
            }
            // 为下次使用作准备
            _currentMenu++;
            // Reached only after a successful conversion, once _currentMenu has been advanced for
            // the next call.
            return true;
        }

        

        /// <summary>
        /// Loads frame num of a screenshot folder as num+1.bmp, falling back to 0.bmp when that
        /// file is missing: for num 4 it tries 5.bmp, then 0.bmp. Returns null if neither exists or
        /// loading throws, and CreateImage then skips the frame.
        /// </summary>
        Bitmap getImage(string picPath, int num)
        {
            Bitmap image = null;
            try
            {
                string path = picPath + "\\" + (num+1).ToString() + ".bmp";
                if (System.IO.File.Exists(path))
                {
                    // Backslashes become forward slashes before loading; Windows accepts either
                    // separator.
                    image = Bitmap.FromFile(path.Replace('\\', '/')) as Bitmap;
                    return image;
                }
                else
                {
                    System.Diagnostics.Trace.WriteLine("[Warning] File not found for menu image, file name is " + path + ".");
                    path = picPath + "\\" + (0).ToString() + ".bmp";
                    if (System.IO.File.Exists(path))
                    {
                        image = Bitmap.FromFile(path.Replace('\\', '/')) as Bitmap;
                        return image;
                    }
                    else
                    {
                        System.Diagnostics.Trace.WriteLine("[Warning] File not found for menu image, file name is " + path + ".");
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("[Error] File not found for menu image, error: " + ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Returns the screenshot folder of ListFileInfo[index]. It returns an empty string when
        /// the entry is null, has no file name, or the lookup throws (for example an index past the
        /// end), and the caller treats empty as failure. The no-name case logs every file name in
        /// the list.
        /// </summary>
        string getImageDir(int index)
        {
            string value = "";
            try
            {
                FileItemInfo  item = PublicUntility.ParamLists.ListFileInfo[index];
                if (item != null)
                {
                    if (!string.IsNullOrEmpty(item.FileName))
                    {
                        value = item.ScreenshotFolder;
                    }
                    else
                    {
                        string info = "";
                        for (int i = 0; i < PublicUntility.ParamLists.ListFileInfo.Count; i++)
                        {
                            info += PublicUntility.ParamLists.ListFileInfo[i].FileName + "\n";
                        }

                        System.Diagnostics.Trace.WriteLine(string.Format(
                            "[Error] Failed to get video source image path, fileName={0}, count={1}, all file: \n{2}", 
                            item.FileName == null ? "" : item.FileName,
                            PublicUntility.ParamLists.ListFileInfo.Count,
                            info));
 
                    }
                }
                else
                {
                    System.Diagnostics.Trace.WriteLine(string.Format(
                        "[Error] Failed to get video source image path, index={0}, count={1}. ", 
                        index, PublicUntility.ParamLists.ListFileInfo.Count));
                }
                
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("[Error] Failed to get video source image path, error:\n" + ex.Message);
            }
            return value;
        }
        #region dvd

        /// <summary>
        /// Template coordinate space: button and text positions are stored against these defaults
        /// and scaled to the output size when drawn.
        /// </summary>
        private int Resolution_X
        {
            get
            {
                return PublicUntility.ParamLists.DefaultWidth;
            }
        }

        private int Resolution_Y
        {
            get
            {
                return PublicUntility.ParamLists.DefaultHeight;
            }
        }

        /// <summary>
        /// 生成DVD菜单
        /// </summary>
        private int CreateImage(Bitmap bg,int num)
        {
            // Composites frame num: for each video button, the num-th screenshot is resized to the
            // button's mask, masked, overlaid with the button frame and drawn scaled onto bg,
            // which is then saved as num+1.bmp. Every path returns 0; a missing thumbnail or an
            // exception only means the file is not saved. bg and all intermediate bitmaps are
            // disposed in finally.
            Graphics g = null;
            Graphics maskedG = null;
            Bitmap thumb = null;
            Bitmap masked = null;
            try
            {
                ButtonInfo[] btItemImage = _objMenu.videoBTItem;
                if (bg == null)
                {
                    System.Diagnostics.Trace.WriteLine("[Warning] Failed to create image, the background image can't null.");
                    return 0;
                }
                g = Graphics.FromImage(bg);
                g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                // Returns at the first button whose frame is missing, so a frame is saved only
                // when every button has an image for it.
                for (int thumbnal = 0; thumbnal < _listThumiPath.Count; thumbnal++)
                {
                    string path = _listThumiPath[thumbnal];
                    thumb = getImage(path,num);
                    if (thumb == null)
                    {
                        System.Diagnostics.Trace.WriteLine("[Warning] Failed to init video image, file number is " + num + ".");
                        return 0;
                    }
                    // Thumbnail is resized to the mask size so the mask and overlay line up pixel
                    // for pixel; the loaded frame is released once resized.
                    Bitmap loaded = thumb;
                    thumb = thumb.GetThumbnailImage(_bmMask[thumbnal].Width,_bmMask[thumbnal].Height,delegate{return false;},IntPtr.Zero) as Bitmap;
                    loaded.Dispose();
                    if (thumb != null)
                    {
                        masked = ImageUtility.PrepareMaskedImage(thumb, _bmMask[thumbnal]);
                        maskedG = Graphics.FromImage(masked);
                        // The button's frame image is stretched over the whole masked thumbnail.
                        maskedG.DrawImage(_buttonImages[thumbnal], 0, 0, masked.Width, masked.Height);
                        maskedG.Dispose();
                        maskedG = null;
                        // Template coordinates are scaled to the background with integer division
                        // after the multiplication: with DefaultWidth 1024 and a 720-wide frame, x
                        // = 200 maps to 200*720/1024 = 140.
                        g.DrawImage(masked,
                            new Rectangle(
                                new Point(
                                    btItemImage[thumbnal].x * bg.Width / Resolution_X,
                                    btItemImage[thumbnal].y * bg.Height / Resolution_Y
                                ),
                                new Size(
                                    btItemImage[thumbnal].w * bg.Width / Resolution_X,
                                    btItemImage[thumbnal].h * bg.Height / Resolution_Y
                                )
                            )
                        );
                        thumb.Dispose();
                        thumb = null;
                        masked.Dispose();
                        masked = null;
                    }
                    else
                    {
                        System.Diagnostics.Trace.WriteLine("[Warning] Failed to get thumbnail image for video image, w="
                            + _bmMask[thumbnal].Width + ", h="
                            + _bmMask[thumbnal].Height + ".");
                        return 0;
                    }
                    
                }
                // The saved name is num+1, so frame files run 1.bmp, 2.bmp and onward, as the
                // converter's start position expects.
                bg.Save((PublicUntility.ParamLists.TempBurnPath + "\\" + (num+1).ToString() + ".bmp").Replace('\\', '/'), System.Drawing.Imaging.ImageFormat.Bmp);
                return 0;
            }
            catch (Exception ee)
            {
                System.Diagnostics.Trace.WriteLine("[Error] Failed to save the menu image, num="+num+", error:" + ee.Message, "\nstack:\n" + ee.StackTrace);
                return 0;
            }
            finally
            {
                if (thumb != null)
                {
                    thumb.Dispose();
                }
                if (masked != null)
                {
                    masked.Dispose();
                }
                if (maskedG != null)
                {
                    maskedG.Dispose();
                }
                if (g != null)
                {
                    g.Dispose();
                }
                // bg is the caller's clone and is disposed here on every path, including after a
                // successful save.
                if (bg != null)
                {
                    bg.Dispose();
                }
            }
        }
        /// <summary>
        /// 由字符串设置的信息中得到要显示的图片
        /// </summary>
        void UpdateImageForMenu()
        {
            // Loads the current menu's template images into the fields shared by the drawing
            // methods: the background, one mask and one button frame per video button, and one
            // image per navigation button. A load failure throws out of CreateOneMenu, which does
            // not catch it, so StrtCreate's catch ends the run.
            ButtonInfo[] btItemImage = _objMenu.videoBTItem;
			ButtonInfo[] btItemText = _objMenu.navBTItem;
            // The previous menu's images are released before they are replaced.
            if (_bgImage != null)
            {
                _bgImage.Dispose();
                for (int i = 0; i < _bmMask.Length; i++) { _bmMask[i].Dispose(); _buttonImages[i].Dispose(); }
                for (int i = 0; i < _navButtonImages.Length; i++) { _navButtonImages[i].Dispose(); }
            }
            // Arrays are sized from the current menu, so CreateImage indexes masks and button
            // frames with the same index as videoBTItem.
            _bmMask = new Bitmap[btItemImage.Length];
            _buttonImages = new Bitmap[btItemImage.Length];
            _navButtonImages = new Bitmap[btItemText.Length];
            
            #region 设置背景
            // A path that is not rooted is taken as relative to the template folder, with forward
            // slashes turned into backslashes.
            if (!System.IO.Path.IsPathRooted(_objMenu.bgImage.Trim()))
            {
            	_bgImage = Bitmap.FromFile((PublicUntility.ParamLists.templetePath + "\\" + _objMenu.bgImage.Trim().Replace("/", "\\")).Replace('\\', '/'));
            }
            else 
            {
            	_bgImage = Bitmap.FromFile((_objMenu.bgImage.Trim()).Replace('\\', '/'));
            }
            #endregion
            Bitmap mask = null;
            Bitmap buttonImage = null;

            for (int thumbnail = 0; thumbnail < btItemImage.Length; thumbnail++)
            {
                if (!System.IO.Path.IsPathRooted(btItemImage[thumbnail].seleteImage.Trim()))
                {
                	mask = Bitmap.FromFile((PublicUntility.ParamLists.templetePath + "\\" + btItemImage[thumbnail].seleteImage.Trim().Replace("/", "\\")).Replace('\\', '/')) as Bitmap;;
                } 
                else
                {
                	mask = Bitmap.FromFile((btItemImage[thumbnail].seleteImage.Trim()).Replace('\\', '/')) as Bitmap;;
                }
                // The mask is passed through ImageUtility before it is stored; CreateImage later
                // hands it to PrepareMaskedImage.
                ImageUtility.MakeMaskOpaque(mask);
                if (!System.IO.Path.IsPathRooted(btItemImage[thumbnail].imageName.Trim()))
                {
                	buttonImage = Bitmap.FromFile((PublicUntility.ParamLists.templetePath + "\\" + btItemImage[thumbnail].imageName.Trim().Replace("/", "\\")).Replace('\\', '/')) as Bitmap;;
                }
                else
                {
                	buttonImage = Bitmap.FromFile((btItemImage[thumbnail].imageName.Trim()).Replace('\\', '/')) as Bitmap;
                }

                _bmMask[thumbnail] = mask;
                _buttonImages[thumbnail] = buttonImage;
            }
            Image image = null;
            // Navigation images are drawn once into the static background, not into each frame.
            for (int i = 0; i < btItemText.Length; i++)
            {
                if (!System.IO.Path.IsPathRooted(btItemText[i].imageName.Trim()))
                {
                	image = Bitmap.FromFile((PublicUntility.ParamLists.templetePath + "\\" + btItemText[i].imageName.Trim().Replace("/", "\\")).Replace('\\', '/'));
                }
                else
                {
                	image = Bitmap.FromFile((btItemText[i].imageName.Trim()).Replace('\\', '/'));
                } 
                _navButtonImages[i] = image ;
            }
        }
        /// <summary>
		/// 创建菜单背景图片，包含菜单文字和菜单按钮
		/// </summary>
        private Bitmap CreateMenuBackgroundImage(int width, int height)
        {
            // Draws the part shared by every frame at the output size: the template background
            // stretched to width by height, the optional title text, and the navigation buttons.
            // Returns null if any step throws.
            Bitmap returnBmp = null;
            try
            {              
                ButtonInfo[] btItemText = _objMenu.navBTItem;
                returnBmp = new Bitmap(width, height);
                Graphics g = Graphics.FromImage(returnBmp);
                g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.DrawImage(_bgImage, 0, 0, width, height);
                // MenuStr is non-empty only when the menu had a textInfo entry, which also set the
                // colour read through .Value here.
                if (!string.IsNullOrEmpty(PublicUntility.ParamLists.MenuStr))
                {
                    StringFormat sf = new StringFormat(StringFormatFlags.NoWrap);
                    sf.Alignment = StringAlignment.Near;
                    sf.LineAlignment = StringAlignment.Center;
                    // The title location is scaled like the buttons, then moved 34 pixels down;
                    // with LineAlignment Center the text is centred vertically on that point, and
                    // NoWrap keeps it on one line.
                    Point textPoint = new Point(PublicUntility.ParamLists.MenuLocation.X*width/Resolution_X, PublicUntility.ParamLists.MenuLocation.Y*height/Resolution_Y + 34);
                    using (Brush br = new SolidBrush(PublicUntility.ParamLists.MenuColor.Value))
                    {
                        g.DrawString(PublicUntility.ParamLists.MenuStr, PublicUntility.ParamLists.MenuFont, br, textPoint, sf);
                    }             
                    sf.Dispose();
                }
                // Navigation buttons use the same template-to-output scaling as the video buttons
                // in CreateImage.
                for (int n = 0; n < btItemText.Length; n++)
                {
                    g.DrawImage(_navButtonImages[n], new Rectangle(
                        new Point(
                            btItemText[n].x * returnBmp.Width / Resolution_X,
                            btItemText[n].y * returnBmp.Height / Resolution_Y
                        ),
                        new Size(
                            btItemText[n].w * returnBmp.Width / Resolution_X,
                            btItemText[n].h * returnBmp.Height / Resolution_Y
                        )
                    ));
                    
                }
                g.Dispose();
            }
            catch (Exception ee)
            {
                Trace.WriteLine("[Error] Failed to create the menu background image, error:" + ee.Message);
                // A half-drawn background is not returned; the caller treats null as failure.
                if (returnBmp != null)
                {
                    returnBmp.Dispose();
                    returnBmp = null;
                }
            }
            return returnBmp;
        }

        #endregion
    }
}
