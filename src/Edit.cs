/*
 * Provides the modal editor for one media item, with crop, colour effect, 3D effect, watermark,
 * audio and rotation settings, previewed live through the shared VideoPlay.VideoPlayer. ShowDialog
 * stores the caller's FileItemInfo and seeds _itemOptions from its MediaItem, and Load then binds
 * the combo boxes and calls Load_Init to restart the preview and fill the controls. Each edit
 * reads _itemOptions into a local, changes fields, and hands the result to SaveConfigTemp, which
 * stores it back and pushes it to the player while it is playing or paused. The player reports
 * crop, watermark and render-end events back through private window messages handled in
 * DefWndProc. OK writes the edited item back to the FileItemInfo only when it differs from the
 * original.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using PublicUntility;
using System.Drawing.Imaging;
using CustControls;
using FaceManager;
using daltavik.Controls;
using daltavik.Controls.EditControls;
namespace daltavik.client.DVDCreater
{
    /// <summary>
    /// A borderless skinned form. Callers are expected to open it through ShowDialog(FileItemInfo),
    /// because the Load handler reads _fileInfo and _itemOptions, which only that overload sets.
    /// </summary>
    public class Edit : FormBase
    {
        //---------------------------------------------------------------------
        #region 成员变量
        private const int MSG_RENDER_END = 0x07EA;
        private const int MSG_CROP_CHANGE = 0x07EB;

        const int WM_SIZE = 0x0005;
        private const int MSG_WATERMARK_CHANGE = 0x07EC;

        /// <summary>
        /// Smallest crop size in preview-panel pixels. cropMinWidth and cropMinHeight scale it to
        /// video pixels, so the crop can never shrink below 20 on-screen pixels in the
        /// OriginalPanel preview.
        /// </summary>
        private const int _minWidthHeight = 20;
        public FileItemInfo _fileInfo;
        /// <summary>
        /// Set only by the "Apply to all" button and reset to false on every ShowDialog. The caller
        /// reads it through ApplyToAllWaterMark after the dialog closes.
        /// </summary>
        private bool _applyToAllWaterMark = false;
        /// <summary>
        /// 当前操作对象
        /// </summary>
        private MediaItem _itemOptions;
        /// <summary>
        /// Drives the auto-hide of VolumeValueLab. It ticks every 100 ms and counts
        /// ShowVolumeValueTime down toward zero.
        /// </summary>
        private System.Windows.Forms.Timer _timerVolumeValue = new System.Windows.Forms.Timer();

        public bool ApplyToAllWaterMark
        {
            get { return _applyToAllWaterMark; }
        }

        /// <summary>
        /// Watermark radio choice, set in rbNone_Click: 0 for none, 1 for image and 2 for text.
        /// OkBtn_Click copies it into FileItemInfo.WatermarkSelect.
        /// </summary>
        private int _itemWaterSelect = 0;


        IntPtr _pMediaItemsArray = IntPtr.Zero; //VC结构体ffcombPlayer::MediaItem 列表 IntPtr类型

        /// <summary>
        /// True while EditForm_Load binds the combo boxes and sets slider ranges. Most handlers,
        /// and SaveConfigTemp(string, object), return at once while it is set, so binding does not
        /// write defaults into _itemOptions.
        /// </summary>
        private bool isLoad = false;
        /// <summary>
        /// True while code rather than the user sets the crop NumericUpDown boxes. The four crop
        /// handlers return early and SaveConfigTemp skips the player push, so a crop that is only
        /// being displayed does not feed back into the item.
        /// </summary>
        private bool _notNumValueChanged = false;
        #endregion

        //---------------------------------------------------------------------

        /// <summary>
        /// 音量滑块改变值的时候 提示的文本 显示时间
        /// </summary>
        private int _showVolumeValueTime = 0;
        /// <summary>
        /// 计时器
        /// </summary>
        private bool _timerRun = false;
        /// <summary>
        /// 计时器状态
        /// </summary>
        private bool TimerRun
        {
            // Acts only on a real change, so the timer is started or stopped once and the label
            // visibility tracks the running state exactly.
            set
            {
                if (value != _timerRun)
                {
                    VolumeValueLab.Visible = _timerRun = value;

                    if (_timerRun)
                    {
                        _timerVolumeValue.Start();
                    }
                    else
                    {
                        _timerVolumeValue.Stop();
                    }
                }
            }
        }
        /// <summary>
        /// 音量滑块改变值的时候 提示的文本 显示时间
        /// </summary>
        private int ShowVolumeValueTime
        {
            get { return _showVolumeValueTime; }
            // Negative values clamp to 0. Any positive value keeps the timer running, so setting
            // 1200 keeps the label up for 12 ticks of 100 ms before TimerRun turns false and hides
            // it.
            set
            {
                _showVolumeValueTime = value;

                if (_showVolumeValueTime <= 0)
                {
                    _showVolumeValueTime = 0;
                }

                TimerRun = _showVolumeValueTime > 0;
            }
        }

        /// <summary>
        /// Passed as the second argument of SetPlayStyle. Watermark handlers set it to true just
        /// around their SaveConfigTemp call.
        /// </summary>
        private bool isWatermark;

        #region 构造函数
        /// <summary>
        /// The controls are reparented first, so the TitleLab size handler at the end attaches to
        /// pic_main's SizeChanged, the parent it will keep.
        /// </summary>
        public Edit()
        {

            InitializeComponent();

            FaceOption.LoadFaceForFormBase(this);
            SetControlParent();


            TitleLab.TextChanged += new EventHandler(TitleLab_TextChanged);
            TitleLab.ParentChanged += new EventHandler(TitleLab_ParentChanged);
            TitleLab.Parent.SizeChanged += new EventHandler(TitleLab_TextChanged);
            TitleLab.FontChanged += new EventHandler(TitleLab_TextChanged);
            TitleLab.SizeChanged += new EventHandler(TitleLab_TextChanged);

            _timerVolumeValue.Tick += new EventHandler(timerVolumeValue_Tick);
            // 1000 / 10 gives a 100 ms interval, matching the 100 subtracted on each tick in
            // timerVolumeValue_Tick.
            _timerVolumeValue.Interval = 1000 / 10;
            TimerRun = false;
            VolumeValueLab.Visible = false;
        }



        private void PlayerTimeLab_VisibleChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Moves the form-level controls onto pic_main and the tab controls onto their panels. In
        /// WinForms a Transparent BackColor paints the parent's background, so this makes those
        /// controls draw over pic_main's image instead of the bare form.
        /// </summary>
        private void SetControlParent()
        {
            TitleLab.Parent = pic_main;
            ExitBtn.Parent = pic_main;
            MinBtn.Parent = pic_main;

            PlayBtn.Parent = pic_main;
            ResumeBtn.Parent = pic_main;
            StopBtn.Parent = pic_main;

            HorizontalVideoBtn.Parent = pic_main;
            VerticalVideoBtn.Parent = pic_main;

            VideoTrack_TBar.Parent = pic_main;
            PlayerTimeLab.Parent = pic_main;
            PlayerTimeLab.VisibleChanged += new EventHandler(PlayerTimeLab_VisibleChanged);

            TabCropBtn.Parent = pic_main;
            TabEffectBtn.Parent = pic_main;
            Tab3DEffectBtn.Parent = pic_main;
            TabWatermarkBtn.Parent = pic_main;
            TabAudioEffectBtn.Parent = pic_main;
            TabEffectPanel.Parent = pic_main;
            TabAudioEffectPanel.Parent = pic_main;
            Tab3DEffectPanel.Parent = pic_main;
            TabCropPanel.Parent = pic_main;
            TabWatermarkPanel.Parent = pic_main;
            OkBtn.Parent = pic_main;
            Cancel_Btn.Parent = pic_main;
            ClockwiseVideoBtn.Parent = pic_main;
            AntiClockwiseVideoBtn.Parent = pic_main;


            OutputPanel.Parent = pic_main;
            OriginalPanel.Parent = pic_main;

            LeftLab.Parent = TabCropPanel;
            LeftNum.Parent = TabCropPanel;
            TopLab.Parent = TabCropPanel;
            TopNum.Parent = TabCropPanel;
            RightLab.Parent = TabCropPanel;
            RightNum.Parent = TabCropPanel;
            BottomLab.Parent = TabCropPanel;
            BottomNum.Parent = TabCropPanel;
            ZoomLab.Parent = TabCropPanel;
            ViewTypesBox.Parent = TabCropPanel;
            CropResetBtn.Parent = TabCropPanel;

            BrightLab.Parent = TabEffectPanel;
            ContrastLab.Parent = TabEffectPanel;
            SaturationLab.Parent = TabEffectPanel;
            EffectLab.Parent = TabEffectPanel;
            EffectBox.Parent = TabEffectPanel;
            EffectResetBtn.Parent = TabEffectPanel;
            EffectBright_Track.Parent = TabEffectPanel;
            EffectContrast_Track.Parent = TabEffectPanel;
            EffectSaturation_Track.Parent = TabEffectPanel;


            EffectLab_3d.Parent = Tab3DEffectPanel;
            EffectBox_3d.Parent = Tab3DEffectPanel;
            DepthLab.Parent = Tab3DEffectPanel;
            EffectDepth_Track.Parent = Tab3DEffectPanel;
            btn_effectReset3D.Parent = Tab3DEffectPanel;


            // These labels and sliders get a transparent background here in code. Their parents
            // only become final after the reparenting above.
            VolumeValueLab.BackColor = System.Drawing.Color.Transparent;
            PlayerTimeLab.BackColor = System.Drawing.Color.Transparent;


            VideoTrack_TBar.BackColor = System.Drawing.Color.Transparent;
            EffectSaturation_Track.BackColor = System.Drawing.Color.Transparent;
            EffectDepth_Track.BackColor = System.Drawing.Color.Transparent;
            EffectContrast_Track.BackColor = System.Drawing.Color.Transparent;
            EffectBright_Track.BackColor = System.Drawing.Color.Transparent;
            Volume_Track.BackColor = System.Drawing.Color.Transparent;
            VolumeFadeIn_Track.BackColor = System.Drawing.Color.Transparent;
            VolumeFadeOut_Track.BackColor = System.Drawing.Color.Transparent;
            Transparency_Track.BackColor = System.Drawing.Color.Transparent;

            EffectSaturation_Track.ForeColor = System.Drawing.Color.Transparent;
            EffectDepth_Track.ForeColor = System.Drawing.Color.Transparent;
            EffectContrast_Track.ForeColor = System.Drawing.Color.Transparent;
            EffectBright_Track.ForeColor = System.Drawing.Color.Transparent;
            Volume_Track.ForeColor = System.Drawing.Color.Transparent;
            VolumeFadeIn_Track.ForeColor = System.Drawing.Color.Transparent;
            VolumeFadeOut_Track.ForeColor = System.Drawing.Color.Transparent;
            Transparency_Track.ForeColor = System.Drawing.Color.Transparent;

        }

        /// <summary>
        /// Handled before the base call, so each custom message is still passed on to the default
        /// procedure afterwards.
        /// </summary>
        protected override void DefWndProc(ref System.Windows.Forms.Message m)
        {
            switch (m.Msg)
            {
                case WM_SIZE:
                    {
                        // A WM_SIZE wParam of 0 is the Win32 restore case. The form is made fully
                        // transparent and StartTimer is enabled; StartTimer_Tick does nothing, so
                        // the form stays at zero opacity afterwards.
                        if (m.WParam.ToInt32() == 0)
                        {
                            base.Opacity = 0.0;
                            StartTimer.Enabled = true;
                        }
                    }
                    break;
                // wParam is not read. lParam carries the player's item index, which
                // SetCropInfoByDll uses to fetch and re-apply that item.
                case MSG_CROP_CHANGE:
                    SetCropInfoByDll((int)m.WParam, (int)m.LParam);
                    break;

                case MSG_WATERMARK_CHANGE:
                    SetWatermarkInfoByDll((int)m.WParam, (int)m.LParam);
                    break;

                case MSG_RENDER_END:
                    // Sets the player state to Over. When VideoPlayer_PlayStateChanged sees Over,
                    // it restarts the preview.
                    VideoPlay.VideoPlayer.PlayState = ParamLists.PlayerStatus.Over;
                    break;
            }
            base.DefWndProc(ref m);
        }

        private void TitleLab_ParentChanged(object sender, EventArgs e)
        {
            // Each time TitleLab moves to a new parent, it also hooks the new parent's
            // SizeChanged, so the title stays centred when that parent is resized.
            TitleLab.Parent.SizeChanged += new EventHandler(TitleLab_TextChanged);
            ParamLists.SetLabelCenterInControl(TitleLab, pic_main);
        }

        private void TitleLab_TextChanged(object sender, EventArgs e)
        {
            ParamLists.SetLabelCenterInControl(TitleLab, pic_main);
        }

        /// <summary>
        /// Playback is stopped first, so the player is idle when the edited item is committed and
        /// the dialog closes.
        /// </summary>
        private void OkBtn_Click(object sender, EventArgs e)
        {
            try
            {
                StopBtn_Click(StopBtn, EventArgs.Empty);
                MediaItem mediaitem = _itemOptions;
                // Shifting right then left by one clears the lowest bit, so an odd crop size is
                // rounded down to even, for example CropW 721 becomes 720 while 720 stays 720.
                if (_itemOptions.CropW >> 1 << 1 != _itemOptions.CropW)
                {
                    mediaitem.CropW -= 1;
                }

                if (_itemOptions.CropH >> 1 << 1 != _itemOptions.CropH)
                {
                    mediaitem.CropH -= 1;
                }

                // The FileItemInfo is written, the project is flagged for saving and DialogResult
                // is set to OK only when the item really changed. Otherwise the dialog closes with
                // whatever DialogResult it already had.
                if (_fileInfo.MediaItem != mediaitem)
                {
                    _fileInfo.MediaItem = mediaitem;
                    _fileInfo.WatermarkSelect = _itemWaterSelect;
                    ParamLists.CheckSaveProject = true;
                    this.DialogResult = DialogResult.OK;
                }
                // Close runs whether or not anything changed. Only an exception skips it, and then
                // the dialog stays open with the message shown.
                this.Close();
            }
            catch (Exception err)
            {
                MsgBox.Show("Imformation:", err.Message, 2);
            }
        }

        /// <summary>
        /// Lets the user drag the borderless form from its background image or title label.
        /// </summary>
        private void MainImage_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Win32.ReleaseCapture();
                // Releasing mouse capture and sending WM_SYSCOMMAND with the move-by-caption
                // command hands the drag to Windows, so the form moves as if its title bar had
                // been grabbed.
                Win32.SendMessage(this.Handle, 0x0112, 0xF012, 0);
            }
        }

        private void TabAudioEffectBtn_Click(object sender, EventArgs e)
        {
            if (!TabAudioEffectBtn.Selected)
            {
                SetTab(TabAudioEffectPanel, TabAudioEffectBtn);
            }
        }

        private void Tab3DEffectBtn_Click(object sender, EventArgs e)
        {
            SetTab(Tab3DEffectPanel, Tab3DEffectBtn);
        }

        private void TabCropBtn_Click(object sender, EventArgs e)
        {
            SetTab(TabCropPanel, TabCropBtn);
        }

        private void TabEffectBtn_Click(object sender, EventArgs e)
        {
            SetTab(TabEffectPanel, TabEffectBtn);
        }

        private void TabWatermarkBtn_Click(object sender, EventArgs e)
        {
            SetTab(TabWatermarkPanel, TabWatermarkBtn);
        }

        private void SetTab(Panel pan, ImageButton btn)
        {
            // A tab that is already selected is left alone. Otherwise its panel is shown where the
            // crop panel sits, the other panels are hidden, and only its button stays selected.
            if (btn.Selected)
            {
                return;
            }
            TabCropPanel.Visible = TabEffectPanel.Visible = Tab3DEffectPanel.Visible = TabAudioEffectPanel.Visible = TabWatermarkPanel.Visible = false;
            pan.Location = TabCropPanel.Location;
            pan.Visible = true;
            pan.BringToFront();
            TabEffectBtn.Selected = false;
            TabCropBtn.Selected = false;
            Tab3DEffectBtn.Selected = false;
            TabAudioEffectBtn.Selected = false;
            TabWatermarkBtn.Selected = false;
            btn.Selected = true;
        }


        private void MinBtn_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void ExitBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void EditForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // When the dialog closes, VideoPlay.Display is called again, and the shared player
            // lets go of the handlers that Load attaches (each Load attaches them again).
            VideoPlay.Display();
            VideoPlay.VideoPlayer.PlayStateChanged -= new EventHandler(VideoPlayer_PlayStateChanged);
            VideoPlay.VideoPlayer.PlayProgress.ValueChanged -= new EventHandler(PlayProgress_ValueChanged);
        }

        private void StartTimer_Tick(object sender, EventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Hides Form.ShowDialog with an overload that loads the item first. The fields must be set
        /// before base.ShowDialog, because the Load handler fires inside it and reads _fileInfo.
        /// </summary>
        public DialogResult ShowDialog(PublicUntility.FileItemInfo fileInfo)
        {
            SetTab(TabCropPanel, TabCropBtn);
            _fileInfo = fileInfo;
            _itemWaterSelect = 0;
            _itemOptions = fileInfo.MediaItem;
            ParamLists.currMediaItem = _itemOptions;
            _itemWaterSelect = fileInfo.WatermarkSelect;

            _applyToAllWaterMark = false;

            // The Crop tab is selected before the form shows, so each opening starts on Crop
            // unless SetEditData later switches an audio-only item to the Audio tab.
            return base.ShowDialog();
        }


        #region 事件函数
        /// <summary>
        /// Runs inside base.ShowDialog. It wires the shared player to this dialog, sets slider
        /// ranges and fills the three effect combo boxes before Load_Init starts playback.
        /// </summary>
        private void EditForm_Load(object sender, EventArgs e)
        {
            // Guards the whole binding phase. Assigning DataSource and SelectedValue below raises
            // the combo boxes' change events, and those handlers return while isLoad is true.
            isLoad = true;
            WaterText.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Text = "Edit";

            // Display is also called again when the form closes, and the handlers attached below
            // are removed at that point.
            VideoPlay.Display();

            // The player drives this dialog's VideoTrack_TBar as its progress bar, so its MaxValue
            // and Value come from playback, and the fade handlers read the clip length back from
            // it.
            VideoPlay.VideoPlayer.PlayProgress = VideoTrack_TBar;
            VideoPlay.VideoPlayer.PlayStateChanged += new EventHandler(VideoPlayer_PlayStateChanged);
            VideoPlay.VideoPlayer.PlayProgress.ValueChanged += new EventHandler(PlayProgress_ValueChanged);

            EffectBright_Track.Tag = "Brightness";
            EffectContrast_Track.Tag = "Contrast";
            EffectSaturation_Track.Tag = "Satruation";
            EffectBright_Track.MaxValue = 400;
            EffectContrast_Track.MaxValue = 400;
            EffectSaturation_Track.MaxValue = 400;

            Volume_Track.Tag = "Volume";
            Volume_Track.MaxValue = 300;
            VolumeFadeIn_Track.Tag = "FadeIn_length";
            VolumeFadeIn_Track.MaxValue = 1 * 1000;
            VolumeFadeOut_Track.Tag = "FadeOut_length";
            VolumeFadeOut_Track.MaxValue = 1 * 1000;
            EffectDepth_Track.MaxValue = 400;
            //- ViewType
            ViewTypesBox.Tag = "ViewType";
            // Public static fields of an enum are its members, so every ViewTypes member becomes
            // one combo item whose Value is the member's integer.
            System.Reflection.FieldInfo[] fields = typeof(ViewTypes).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static);
            NewComboboxItem[] newComboboxItems = new NewComboboxItem[fields.Length];
            NewComboboxItem item;
            for (int i = 0; i < fields.Length; i++)
            {
                item = new NewComboboxItem();
                item.Value = Convert.ToInt32(fields[i].GetValue(null));
                // A double underscore in a member name becomes a colon and any remaining single
                // underscores are dropped, so a member named A__B_C would show as "A:BC".
                item.Text = fields[i].Name.Replace("__", ":").Replace("_", "");
                newComboboxItems[i] = item;
            }
            ViewTypesBox.DisplayMember = "Text";
            ViewTypesBox.ValueMember = "Value";
            ViewTypesBox.DataSource = newComboboxItems;
            ViewTypesBox.SelectedValue = (int)_fileInfo.MediaItem.ViewType;

            //Effect
            EffectBox.Tag = "EffectID";
            System.Reflection.FieldInfo[] fieldEf = typeof(Effects).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static);
            NewComboboxItem[] comboxItems_Ef = new NewComboboxItem[fieldEf.Length];
            NewComboboxItem itemEf;
            for (int i = 0; i < fieldEf.Length; i++)
            {
                itemEf = new NewComboboxItem();
                itemEf.Value = Convert.ToInt32(fieldEf[i].GetValue(null));
                // For the effect list, every underscore in the member name becomes a space.
                itemEf.Text = fieldEf[i].Name.Replace("_", " ");
                comboxItems_Ef[i] = itemEf;

            }
            EffectBox.DisplayMember = "Text";
            EffectBox.ValueMember = "Value";
            EffectBox.DataSource = comboxItems_Ef;
            EffectBox.SelectedValue = (int)_fileInfo.MediaItem.EffectID;

            //3d effects

            if (EffectBox_3d.imageArr.Length > 0)
            {
                EffectBox_3d.ShowImage = true;
            }

            EffectBox_3d.Tag = "EffectID_3d";
            System.Reflection.FieldInfo[] fieldEf3d = typeof(Effects_3D).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static);
            NewComboboxItem[] comboxItems_Ef3d = new NewComboboxItem[fieldEf3d.Length];
            NewComboboxItem itemEf3d;
            for (int i = 0; i < fieldEf3d.Length; i++)
            {
                itemEf3d = new NewComboboxItem();
                itemEf3d.Value = Convert.ToInt32(fieldEf3d[i].GetValue(null));
                itemEf3d.Text = fieldEf3d[i].Name.Replace("_", " ");

                // Item 0 never gets an image. Other items take the picture at the same index in
                // imageArr when one exists, so the order of images must match the order of
                // Effects_3D members.
                if (i != 0 && i < EffectBox_3d.imageArr.Length && EffectBox_3d.imageArr[i] != null)
                {
                    itemEf3d.Image = EffectBox_3d.imageArr[i];
                }

                comboxItems_Ef3d[i] = itemEf3d;

            }
            EffectBox_3d.DisplayMember = "Text";
            EffectBox_3d.ValueMember = "Value";
            EffectBox_3d.DataSource = comboxItems_Ef3d;
            EffectBox_3d.SelectedValue = (int)_fileInfo.MediaItem.EffectID_3d;

            // Binding is done. From here on, control changes count as edits, including those that
            // Load_Init and SetEditData make.
            isLoad = false;

            Load_Init();
        }

        /// <summary>
        /// Restarts the preview from a clean stop, fills every control from _itemOptions, then
        /// rewrites the title with the file name.
        /// </summary>
        private void Load_Init()
        {
            // The preview panels stay hidden until the player reports Start in
            // VideoPlayer_PlayStateChanged.
            OriginalPanel.Visible = false;
            OutputPanel.Visible = false;
            // Stopping first means PlayBtn_Click always takes its full start path instead of the
            // resume path that a paused player would take.
            StopBtn_Click(StopBtn, new EventArgs());
            PlayBtn_Click(PlayBtn, new EventArgs());
            SetEditData();
            string litText = TitleLab.Text;
            // Text up to the first ": " is kept as the prefix, so reopening the form replaces the
            // previous file name instead of appending another one.
            int findIndx = litText.IndexOf(": ");
            if (findIndx == -1)
            {
                findIndx = litText.Length;
            }
            TitleLab.Text = litText.Substring(0, findIndx) + ": " + Path.GetFileNameWithoutExtension(_fileInfo.MediaItem.FileName);
            Graphics g = this.CreateGraphics();
            int lenCut = 0;
            // Cuts one character at a time from the end until the text measures no wider than 130
            // pixels in the label's font.
            while (g.MeasureString(TitleLab.Text.Substring(0, TitleLab.Text.Length - lenCut), TitleLab.Font).Width > 130)
            {
                lenCut++;
            }
            // ".." is appended only when at least one character was cut.
            TitleLab.Text = TitleLab.Text.Substring(0, TitleLab.Text.Length - lenCut) + (lenCut > 0 ? ".." : "");
            g.Dispose();
        }
        /// <summary>
        /// Copies _itemOptions into every control and sets tab and button availability for
        /// audio-only versus video items.
        /// </summary>
        private void SetEditData()
        {
            MediaItem mItem = _itemOptions;
            // For an item whose VideoDisable equals AudioDisable, only the audio settings are
            // loaded, the Audio tab is selected, the video tabs and rotate/flip buttons are
            // disabled, and the method returns before any crop or effect controls are touched.
            if (mItem.VideoDisable == (int)Disable.AudioDisable)
            {
                Volume_Track.Value = (int)(mItem.Volume * 100f);
                VolumeFadeIn_Track.Value = mItem.FadeIn_length * 100;
                VolumeFadeOut_Track.Value = mItem.FadeOut_length * 100;

                SetTab(TabAudioEffectPanel, TabAudioEffectBtn);
                TabEffectBtn.Enabled = false;
                TabCropBtn.Enabled = false;
                Tab3DEffectBtn.Enabled = false;
                TabWatermarkBtn.Enabled = false;

                HorizontalVideoBtn.Enabled = VerticalVideoBtn.Enabled = ClockwiseVideoBtn.Enabled = AntiClockwiseVideoBtn.Enabled = false;
                return;
            }
            else
            {
                // The four video tabs are re-enabled only when all four are disabled, which is the
                // state the audio branch above leaves behind.
                if (!(TabEffectBtn.Enabled || TabCropBtn.Enabled || Tab3DEffectBtn.Enabled || TabWatermarkBtn.Enabled))
                {
                    //第一次非audio只进入
                    HorizontalVideoBtn.Enabled = VerticalVideoBtn.Enabled = ClockwiseVideoBtn.Enabled = AntiClockwiseVideoBtn.Enabled = true;
                    TabEffectBtn.Enabled = true;
                    TabCropBtn.Enabled = true;
                    Tab3DEffectBtn.Enabled = true;
                    TabWatermarkBtn.Enabled = true;
                }
            }

            Volume_Track.Value = (int)(mItem.Volume * 100f);
            VolumeFadeIn_Track.Value = mItem.FadeIn_length * 100;
            VolumeFadeOut_Track.Value = mItem.FadeOut_length * 100;

            // Suppresses the crop handlers while the boxes are filled. Each Maximum is set before
            // its Value, because NumericUpDown rejects a Value above its current Maximum.
            _notNumValueChanged = true;
            // Left may grow until the crop width falls to the minimum with the right edge fixed.
            // For a 1920-wide video with CropX 100, CropW 1600 and a minimum of 143, that gives
            // 1557.
            LeftNum.Maximum = mItem.CropX + mItem.CropW - cropMinWidth(mItem.Info.m_Width);
            RightNum.Maximum = mItem.Info.m_Width - mItem.CropX - cropMinWidth(mItem.Info.m_Width);
            BottomNum.Maximum = mItem.Info.m_Height - mItem.CropY - cropMinHeight(mItem.Info.m_Height);
            TopNum.Maximum = mItem.CropY + mItem.CropH - cropMinHeight(mItem.Info.m_Height);


            // The right and bottom boxes show margins rather than sizes. With width 1920, CropX
            // 100 and CropW 1600, the right margin is 1920 - 100 - 1600 = 220.
            LeftNum.Value = mItem.CropX;
            TopNum.Value = mItem.CropY;
            RightNum.Value = mItem.Info.m_Width - mItem.CropX - mItem.CropW;
            BottomNum.Value = mItem.Info.m_Height - mItem.CropY - mItem.CropH;

            _notNumValueChanged = false;

            // The colour sliders run from 0 to 400 with 200 as neutral, so a stored brightness of
            // -50 shows as 150. EffectValue_Track_ValueChanged subtracts 200 again.
            EffectBright_Track.Value = mItem.Brightness + 200;
            EffectContrast_Track.Value = mItem.Contrast + 200;
            EffectSaturation_Track.Value = mItem.Satruation + 200;
            if (mItem.PEffectArgs_3D.arg1 != ffPlayer.NoneValue)
            {
                // Depth is stored as arg1 and shown as (arg1 + 20) * 10, so an arg1 of 5 shows as
                // 250. The slider's 0..400 range covers arg1 from -20 to 20.
                EffectDepth_Track.Value = (mItem.PEffectArgs_3D.arg1 + 20) * 10;
            }
            else
            {
                // When no depth is stored yet, the slider shows the player's default depth on the
                // same scale.
                EffectDepth_Track.Value = ffPlayer.DefaultDepthValue * 10;
            }

            //- ViewType
            ViewTypesBox.SelectedValue = (int)mItem.ViewType;
            //Effect
            EffectBox.SelectedValue = (int)mItem.EffectID;

            //3d effects
            EffectBox_3d.SelectedValue = (int)mItem.EffectID_3d;
            // The depth slider is usable only when a 3D effect is chosen.
            EffectDepth_Track.Enabled = mItem.EffectID_3d != Effects_3D.None;
            Transparency_Track.Value = mItem.WaterMarkInfo.transparency;
            WaterText.Text = mItem.WaterMarkInfo.waterText;

            // Checking the radio button alone does not update the item. Calling rbNone_Click with
            // the matching sender applies that watermark type and enables the matching controls.
            switch (mItem.WaterMarkInfo.watermartType)
            {
                case ffPlayer.Water_Type.None:
                    rbNone.Checked = true;
                    rbNone_Click(rbNone, EventArgs.Empty);
                    break;
                case ffPlayer.Water_Type.Image:
                    rbImageType.Checked = true;
                    rbNone_Click(rbImageType, EventArgs.Empty);
                    break;
                case ffPlayer.Water_Type.Text:
                    rbTextType.Checked = true;
                    rbNone_Click(rbTextType, EventArgs.Empty);
                    break;
            }
        }

        #region 播放控制
        /// <summary>
        /// PlayBtn is hidden and ResumeBtn shown; ResumeBtn is wired to Pause_Click, so it acts as
        /// the pause button while playing.
        /// </summary>
        private void PlayBtn_Click(object sender, EventArgs e)
        {
            PlayBtn.Visible = false;
            ResumeBtn.Visible = true;


            // A paused player only resumes. The progress range and item list below are rebuilt
            // only when starting from a stop.
            if (VideoPlay.VideoPlayer.PlayState == ParamLists.PlayerStatus.Pause)
            {
                VideoPlay.VideoPlayer.ResumePlay();
                return;
            }

            // The progress maximum is the clip length, MediaEndPos minus MediaStartPos. The fade
            // handlers divide this by 1,000,000 to get whole seconds.
            VideoPlay.VideoPlayer.PlayProgress.MaxValue = (_fileInfo.MediaItem.MediaEndPos - _fileInfo.MediaItem.MediaStartPos);
            // Plays a single item: the current edits from _itemOptions, but with start, end and
            // fade lengths taken from the FileItemInfo's item.
            MediaItem[] medItems = new MediaItem[] { _fileInfo.MediaItem };
            for (int i = 0; i < medItems.Length; i++)
            {
                MediaItem mediaitem = _itemOptions;
                mediaitem.MediaStartPos = medItems[i].MediaStartPos;
                mediaitem.MediaEndPos = medItems[i].MediaEndPos;
                mediaitem.FadeIn_length = medItems[i].FadeIn_length;
                mediaitem.FadeOut_length = medItems[i].FadeOut_length;
                medItems[i] = mediaitem;
            }
            Panel videoOutPanel = null;
            // The second preview panel is passed to the player only for items whose VideoDisable
            // equals NeisReasonDisable; otherwise null is passed.
            if (_itemOptions.VideoDisable == (int)Disable.NeisReasonDisable)
            {
                videoOutPanel = OutputPanel;
            }

            int hr = VideoPlay.VideoPlayer.StartPlay(medItems, OriginalPanel, videoOutPanel);

            if (hr != (int)ffPlayer.ResultCode.SUCCESS)
            {
                string errmsg = ffPlayer.GetErrorString((ffPlayer.ResultCode)hr);

                // A failed start shows a message only when the player has text for that result
                // code.
                if (!string.IsNullOrEmpty(errmsg))
                {
                    MsgBox.Show("Information", errmsg, 1);
                }
            }
        }

        private void Pause_Click(object sender, EventArgs e)
        {
            PlayBtn.Visible = true;
            ResumeBtn.Visible = false;
            VideoPlay.VideoPlayer.PausePlay();
        }

        private void StopBtn_Click(object sender, EventArgs e)
        {
            PlayBtn.Visible = true;
            ResumeBtn.Visible = false;

            VideoPlay.VideoPlayer.StopPlay();
        }

        /// <summary>
        /// Keeps buttons and preview panels in step with the shared player's state.
        /// </summary>
        private void VideoPlayer_PlayStateChanged(object sender, EventArgs e)
        {
            switch (VideoPlay.VideoPlayer.PlayState)
            {
                case ParamLists.PlayerStatus.Start:
                    StopBtn.Enabled = true;
                    OriginalPanel.Visible = true;
                    OutputPanel.Visible = true;
                    break;

                // On Over, PlayBtn_Click is called, so the preview loops.
                case ParamLists.PlayerStatus.Over:
                    StopBtn.Enabled = false;
                    PlayBtn_Click(PlayBtn, new EventArgs());
                    break;

                case ParamLists.PlayerStatus.Stop:
                    PlayBtn.Enabled = true;
                    StopBtn.Enabled = false;
                    PlayerTimeLab.Text = "00:00:00/00:00:00";
                    break;
            }
        }

        private void PlayProgress_ValueChanged(object sender, EventArgs e)
        {
            // The label shows position and length as "current/total", both formatted by
            // VideoPlay.FormatTime.
            PlayerTimeLab.Text = VideoPlay.FormatTime(VideoTrack_TBar.Value) + "/" + VideoPlay.FormatTime(VideoTrack_TBar.MaxValue);
        }
        #endregion

        #region Zoom
        /// <summary>
        /// The four crop handlers turn margin boxes into a crop rectangle. Each one narrows its own
        /// Maximum against the opposite margin, stores the rectangle through SaveConfigTemp, and
        /// also sends it straight to the player with SetCrop.
        /// </summary>
        private void LeftNum_ValueChanged(object sender, EventArgs e)
        {
            if (_notNumValueChanged)
            {
                return;
            }

            MediaItem mediaitem = _itemOptions;
            // Left may grow only until the width left over after the right margin reaches the
            // minimum.
            LeftNum.Maximum = mediaitem.Info.m_Width - RightNum.Value - cropMinWidth(mediaitem.Info.m_Width);
            mediaitem.CropX = Convert.ToInt32(LeftNum.Value);
            // For a 1920-wide video with left 100 and right 220, CropW = 1920 - 320 = 1600.
            mediaitem.CropW = mediaitem.Info.m_Width - Convert.ToInt32(RightNum.Value + LeftNum.Value);
            SaveConfigTemp(mediaitem);
            // SetCrop is called even when SaveConfigTemp skipped its player push, for example when
            // playback is stopped.
            VideoPlay.VideoPlayer.SetCrop(mediaitem.CropX, mediaitem.CropY, mediaitem.CropW, mediaitem.CropH);
        }

        private void RightNum_ValueChanged(object sender, EventArgs e)
        {
            if (_notNumValueChanged)
            {
                return;
            }
            MediaItem mediaitem = _itemOptions;
            // Changing the right margin leaves CropX alone and only recomputes the width.
            RightNum.Maximum = mediaitem.Info.m_Width - LeftNum.Value - cropMinWidth(mediaitem.Info.m_Width);
            mediaitem.CropW = mediaitem.Info.m_Width - Convert.ToInt32(RightNum.Value + LeftNum.Value);
            SaveConfigTemp(mediaitem);
            VideoPlay.VideoPlayer.SetCrop(mediaitem.CropX, mediaitem.CropY, mediaitem.CropW, mediaitem.CropH);
        }

        private void TopNum_ValueChanged(object sender, EventArgs e)
        {
            if (_notNumValueChanged)
            {
                return;
            }

            MediaItem mediaitem = _itemOptions;
            TopNum.Maximum = mediaitem.Info.m_Height - BottomNum.Value - cropMinHeight(mediaitem.Info.m_Height);
            mediaitem.CropY = Convert.ToInt32(TopNum.Value);
            mediaitem.CropH = mediaitem.Info.m_Height - Convert.ToInt32(TopNum.Value + BottomNum.Value);
            SaveConfigTemp(mediaitem);
            VideoPlay.VideoPlayer.SetCrop(mediaitem.CropX, mediaitem.CropY, mediaitem.CropW, mediaitem.CropH);
        }

        private void BottomNum_ValueChanged(object sender, EventArgs e)
        {
            if (_notNumValueChanged)
            {
                return;
            }

            MediaItem mediaitem = _itemOptions;
            BottomNum.Maximum = mediaitem.Info.m_Height - TopNum.Value - cropMinHeight(mediaitem.Info.m_Height);
            mediaitem.CropH = mediaitem.Info.m_Height - Convert.ToInt32(TopNum.Value + BottomNum.Value);
            SaveConfigTemp(mediaitem);
            VideoPlay.VideoPlayer.SetCrop(mediaitem.CropX, mediaitem.CropY, mediaitem.CropW, mediaitem.CropH);
        }
        /// <summary>
        /// Applies a crop that the player reports. It takes the player's copy of item lParam, keeps
        /// this dialog's fade and start/end values, re-applies it and redisplays it in the crop
        /// boxes.
        /// </summary>
        private void SetCropInfoByDll(int wParam, int lParam)
        {
            int cropIndex = lParam;
            daltavik.Controls.MediaItem mItem = VideoPlay.VideoPlayer.getItem(cropIndex);
            // The player's copy is overwritten with the dialog's timing fields, so a crop report
            // cannot change fades or the play range.
            mItem.FadeIn_length = _itemOptions.FadeIn_length;
            mItem.FadeOut_length = _itemOptions.FadeOut_length;
            mItem.MediaStartPos = _itemOptions.MediaStartPos;
            mItem.MediaEndPos = _itemOptions.MediaEndPos;

            _itemOptions = mItem;

            // SetPlayStyle is given the reported index here, where SaveConfigTemp passes -1.
            VideoPlay.VideoPlayer.SetPlayStyle(mItem, false, cropIndex);

            this.Invalidate();
            // The boxes are refilled exactly as in SetEditData, with Maximum before Value and
            // handlers suppressed, so this update does not go back to the player.
            _notNumValueChanged = true;


            LeftNum.Maximum = mItem.CropX + mItem.CropW - cropMinWidth(mItem.Info.m_Width);
            RightNum.Maximum = mItem.Info.m_Width - mItem.CropX - cropMinWidth(mItem.Info.m_Width);
            BottomNum.Maximum = mItem.Info.m_Height - mItem.CropY - cropMinHeight(mItem.Info.m_Height);
            TopNum.Maximum = mItem.CropY + mItem.CropH - cropMinHeight(mItem.Info.m_Height);

            LeftNum.Value = mItem.CropX;
            TopNum.Value = mItem.CropY;
            RightNum.Value = mItem.Info.m_Width - mItem.CropX - mItem.CropW;
            BottomNum.Value = mItem.Info.m_Height - mItem.CropY - mItem.CropH;
            _notNumValueChanged = false;
        }

        /// <summary>
        /// Scales the 20-pixel minimum from preview pixels to video pixels with integer division,
        /// for example 1920 * 20 / 267 = 143. A zero-width preview panel would throw
        /// DivideByZeroException.
        /// </summary>
        private int cropMinWidth(int VideoWidth)
        {
            return VideoWidth * _minWidthHeight / OriginalPanel.Width;
        }

        private int cropMinHeight(int VideoHeight)
        {
            return VideoHeight * _minWidthHeight / OriginalPanel.Height;
        }
        #endregion

        #region EffectConfig
        /// <summary>
        /// Changing the view type can move where the watermark lands, so the position flag is set
        /// and the change is sent as a watermark change.
        /// </summary>
        private void ViewTypesBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isLoad)
            {
                return;
            }
            if (ViewTypesBox.SelectedValue == null)
            {
                return;
            }

            MediaItem mItem = _itemOptions;
            mItem.ViewType = (ViewTypes)ViewTypesBox.SelectedValue;

            ffPlayer.WatermarkInfo watermarkInfo = mItem.WaterMarkInfo;
            // m_changed_flag tells the player which watermark part changed. Each watermark handler
            // overwrites it with its own flag.
            watermarkInfo.m_changed_flag = ffPlayer.WATERMARK_FLAG.WM_FLAG_POS;
            mItem.WaterMarkInfo = watermarkInfo;
            isWatermark = true;
            SaveConfigTemp(mItem);
            isWatermark = false;

        }

        private void EffectBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isLoad)
            {
                return;
            }
            if (EffectBox.SelectedValue == null)
            {
                return;
            }

            MediaItem mItem = _itemOptions;
            mItem.EffectID = (Effects)EffectBox.SelectedValue;
            SaveConfigTemp(mItem);
        }

        /// <summary>
        /// Picking a 3D effect either derives the depth from the slider or moves the slider to the
        /// stored depth. Picking None clears the depth and disables the slider.
        /// </summary>
        private void EffectBox_3d_SelectedValueChanged(object sender, EventArgs e)
        {
            if (isLoad)
            {
                return;
            }

            if (EffectBox_3d.SelectedValue == null)
            {
                return;
            }

            MediaItem mItem = _itemOptions;
            mItem.EffectID_3d = (Effects_3D)EffectBox_3d.SelectedValue;
            if (mItem.EffectID_3d != Effects_3D.None)
            {
                // An item with no stored depth takes the slider's value: a slider at 250 gives 250
                // / 10 - 20 = 5.
                if (mItem.PEffectArgs_3D.arg1 == ffPlayer.NoneValue)
                {
                    mItem.PEffectArgs_3D = new EffectsArgs() { arg1 = (int)(EffectDepth_Track.Value / 10) - 20 };
                }
                else
                {
                    EffectDepth_Track.Value = (mItem.PEffectArgs_3D.arg1 + 20) * 10;
                }
                EffectsArgs effectArgs = mItem.PEffectArgs_3D;
                // arg6 carries the chosen effect's integer inside the effect arguments as well as
                // in EffectID_3d.
                effectArgs.arg6 = (int)mItem.EffectID_3d;
                mItem.PEffectArgs_3D = effectArgs;

                EffectDepth_Track.Enabled = true;

            }
            else
            {
                EffectsArgs effectArgs = mItem.PEffectArgs_3D;
                // Setting arg1 back to NoneValue marks that no depth is set, which
                // EffectDepth_Track_ValueChanged checks.
                effectArgs.arg1 = ffPlayer.NoneValue;
                mItem.PEffectArgs_3D = effectArgs;
                EffectDepth_Track.Enabled = false;
            }
            SaveConfigTemp(mItem);
        }

        /// <summary>
        /// Shared by the three colour sliders. Each slider's Tag must equal a MediaItem property
        /// name exactly, because SaveConfigTemp looks it up by reflection; the 200 offset from
        /// SetEditData is removed here.
        /// </summary>
        private void EffectValue_Track_ValueChanged(object sender, EventArgs e)
        {
            SaveConfigTemp((sender as Control).Tag.ToString(), (int)(sender as PlayProgressBar).Value - 200);
        }

        /// <summary>
        /// Depth changes are saved only while a 3D effect holds a depth value. With arg1 at
        /// NoneValue, moving the slider changes nothing in the item.
        /// </summary>
        private void EffectDepth_Track_ValueChanged(object sender, EventArgs e)
        {
            if (isLoad)
            {
                return;
            }

            // Uses the same mapping as the effect box, value / 10 - 20.
            if (_itemOptions.PEffectArgs_3D.arg1 != ffPlayer.NoneValue)
            {
                MediaItem mItem = _itemOptions;
                EffectsArgs effectArgs = mItem.PEffectArgs_3D;
                effectArgs.arg1 = (int)(EffectDepth_Track.Value / 10) - 20;
                mItem.PEffectArgs_3D = effectArgs;
                SaveConfigTemp(mItem);
            }


        }

        #endregion

        #region AudioConfig
        /// <summary>
        /// Each 100 ms tick takes 100 off the remaining display time. The setter hides the label
        /// when the count reaches zero.
        /// </summary>
        private void timerVolumeValue_Tick(object sender, EventArgs e)
        {
            ShowVolumeValueTime -= 100;
        }

        /// <summary>
        /// Volume is stored as slider / 100, so the 0..300 slider covers 0.0 to 3.0. The value
        /// popup appears only while the Audio tab is visible.
        /// </summary>
        private void Volume_Track_ValueChanged(object sender, EventArgs e)
        {
            PlayProgressBar track = sender as PlayProgressBar;

            if (track != null)
            {
                SaveConfigTemp(track.Tag.ToString(), (int)(track.Value) / 100f);

                if (TabAudioEffectPanel.Visible)
                {
                    string strValue = track.Value + "%";
                    // Above 100 the shown percentage climbs at half speed: a slider at 300 shows
                    // (300 - 100) / 2 + 100 = 200%.
                    if (track.Value > 100)
                    {
                        strValue = ((track.Value - 100) / 2 + 100) + "%";
                    }
                    VolumeValueLab.Text = strValue;
                    // Subtraction binds tighter than >>, so this is (label width - knob width) /
                    // 2, which centres the label over the slider knob.
                    VolumeValueLab.Left = track.Left + track.ValueBtnRectangle.Left - (VolumeValueLab.Width - track.ValueBtnRectangle.Width >> 1);
                    // Restarting the countdown at 1200 keeps the label up for 1.2 seconds after
                    // the last change.
                    ShowVolumeValueTime = 1200;
                }
            }
        }

        /// <summary>
        /// Each step is 10 slider units, that is 0.1 of volume. The slider's own ValueChanged
        /// handler does the saving.
        /// </summary>
        private void btn_addVol_Click(object sender, EventArgs e)
        {
            Volume_Track.Value += 10;
        }

        private void btn_subVol_Click(object sender, EventArgs e)
        {
            Volume_Track.Value -= 10;
        }

        /// <summary>
        /// The fade sliders use 100 units per second, so each click moves the fade by one second
        /// within the 0..1000 range.
        /// </summary>
        private void SetFadeInUpBtn_Click(object sender, EventArgs e)
        {
            VolumeFadeIn_Track.Value += 100;
        }

        private void SetFadeInDownBtn_Click(object sender, EventArgs e)
        {
            VolumeFadeIn_Track.Value -= 100;
        }

        private void SetFadeOutUpBtn_Click(object sender, EventArgs e)
        {
            VolumeFadeOut_Track.Value += 100;
        }

        private void SetFadeOutDownBtn_Click(object sender, EventArgs e)
        {
            VolumeFadeOut_Track.Value -= 100;
        }

        /// <summary>
        /// The fade-in is limited so that fade-in plus fade-out never exceed the clip length in
        /// whole seconds.
        /// </summary>
        private void VolumeFadeIn_Track_ValueChanged(object sender, EventArgs e)
        {
            if (isLoad)
            {
                return;
            }

            int seconds_out = (int)(VolumeFadeOut_Track.Value / 100);
            int seconds = (int)(VolumeFadeIn_Track.Value / 100);
            // With a clip length of 8,500,000 this gives 8 seconds, truncated.
            int maxSeconds = (int)(VideoTrack_TBar.MaxValue / (1000 * 1000));
            int max = maxSeconds - seconds_out;

            // With 8 seconds and a 3-second fade-out, a fade-in of 7 is cut to 5 and the slider is
            // moved to 500. That re-raises this handler, which then finds 5 within the limit.
            if (seconds > max)
            {
                seconds = max;
                VolumeFadeIn_Track.Value = seconds * 100;
            }

            SaveConfigTemp(VolumeFadeIn_Track.Tag.ToString(), seconds);

            ShowFadeInLab.Text = seconds + "s";
        }

        private void VolumeFadeOut_Track_ValueChanged(object sender, EventArgs e)
        {
            if (isLoad)
            {
                return;
            }

            int seconds_out = (int)(VolumeFadeOut_Track.Value / 100);
            int seconds = (int)(VolumeFadeIn_Track.Value / 100);
            int maxSeconds = (int)(VideoTrack_TBar.MaxValue / (1000 * 1000));
            // The same limit as for fade-in, applied the other way round: fade-out is capped at
            // the clip length minus the current fade-in.
            int max = maxSeconds - seconds;

            if (seconds_out > max)
            {
                seconds_out = max;
                VolumeFadeOut_Track.Value = seconds_out * 100;
            }

            SaveConfigTemp(VolumeFadeOut_Track.Tag.ToString(), seconds_out);

            ShowFadeOutLab.Text = seconds_out + "s";
        }
        #endregion
        #region RotateConfig
        /// <summary>
        /// XOR with 1 toggles the flip flag between 0 and 1.
        /// </summary>
        private void HorizontalVideoBtn_Click(object sender, EventArgs e)
        {
            SaveConfigTemp("RotateFlip_X", _itemOptions.RotateFlip_X ^ 1);
        }

        private void VerticalVideoBtn_Click(object sender, EventArgs e)
        {
            SaveConfigTemp("RotateFlip_Y", _itemOptions.RotateFlip_Y ^ 1);
        }

        private void ClockwiseVideoBtn_Click(object sender, EventArgs e)
        {
            // Clockwise adds 270 modulo 360, so 90 becomes 0 and 0 becomes 270; anticlockwise adds
            // 90.
            SaveConfigTemp("RotateAngle", (RotateAngles)(((int)_itemOptions.RotateAngle + 270) % 360));
        }

        private void AntiClockwiseVideoBtn_Click(object sender, EventArgs e)
        {
            SaveConfigTemp("RotateAngle", (RotateAngles)(((int)_itemOptions.RotateAngle + 90) % 360));
        }
        #endregion

        /// <summary>
        /// Sets one MediaItem property by name via reflection and then saves the result. A name
        /// that matches no property makes GetProperty return null and the SetValue call throw.
        /// </summary>
        private void SaveConfigTemp(string attributeName, object attributeValue)
        {
            if (isLoad)
            {
                return;
            }

            object item = _itemOptions;
            // Setting the value on a variable of type object and then casting back to MediaItem
            // lets the change carry over whether MediaItem is a class or a struct.
            item.GetType().GetProperty(attributeName).SetValue(item, attributeValue, null);
            SaveConfigTemp((MediaItem)item);
        }

        /// <summary>
        /// The single place where _itemOptions is replaced. The player is updated only while
        /// playing or paused, and not while crop boxes are being filled by code; the form is always
        /// repainted.
        /// </summary>
        private void SaveConfigTemp(MediaItem mediaItemTemp)
        {
            _itemOptions = mediaItemTemp;
            if (!_notNumValueChanged)
            {
                if (VideoPlay.VideoPlayer.PlayState == ParamLists.PlayerStatus.Start || VideoPlay.VideoPlayer.PlayState == ParamLists.PlayerStatus.Pause)
                {
                    // isWatermark is passed through so the player knows watermark fields changed.
                    // Callers set it to true just around this call and reset it right after.
                    VideoPlay.VideoPlayer.SetPlayStyle(_itemOptions, isWatermark, -1);
                }
            }
            this.Invalidate();
        }
        #region Reset

        /// <summary>
        /// Resets flips, rotation, brightness, contrast, saturation and the colour effect, then
        /// reloads every control from the reset item through SetEditData.
        /// </summary>
        private void EffectResetBtn_Click(object sender, EventArgs e)
        {
            MediaItem mediaitem = _itemOptions;
            mediaitem.RotateFlip_X = 0;
            mediaitem.RotateFlip_Y = 0;
            mediaitem.RotateAngle = RotateAngles.Angle_0;
            mediaitem.Brightness = 0;
            mediaitem.Satruation = 0;
            mediaitem.Contrast = 0;
            mediaitem.EffectID = Effects.None;

            SaveConfigTemp(mediaitem);

            // SetEditData reassigns the sliders, whose handlers save the same values again.
            SetEditData();
        }

        /// <summary>
        /// Returns the crop to the full source frame and the view type to Original, then refreshes
        /// the boxes and the player.
        /// </summary>
        private void CropResetBtn_Click(object sender, EventArgs e)
        {
            MediaItem mediaitem = _itemOptions;
            mediaitem.CropX = 0;
            mediaitem.CropY = 0;

            // The full frame size is taken from the FileItemInfo's item, not from _itemOptions.
            mediaitem.CropW = _fileInfo.MediaItem.Info.m_Width;
            mediaitem.CropH = _fileInfo.MediaItem.Info.m_Height;
            mediaitem.ViewType = ViewTypes.Original;

            SaveConfigTemp(mediaitem);

            SetEditData();
            // SetCrop is called directly so that the player gets the full frame even when it is
            // stopped and SaveConfigTemp did not push.
            VideoPlay.VideoPlayer.SetCrop(mediaitem.CropX, mediaitem.CropY, mediaitem.CropW, mediaitem.CropH);
        }

        /// <summary>
        /// Clears the 3D effect. The new argument block holds only arg1 = NoneValue, so any arg6
        /// set earlier is dropped too.
        /// </summary>
        private void btn_effectReset3D_Click(object sender, EventArgs e)
        {
            MediaItem mediaitem = _itemOptions;
            mediaitem.EffectID_3d = Effects_3D.None;
            mediaitem.PEffectArgs_3D = new EffectsArgs() { arg1 = ffPlayer.NoneValue };

            SaveConfigTemp(mediaitem);
            SetEditData();
        }

        /// <summary>
        /// Volume 1 shows as 100 on the slider, and both fades go to 0 seconds.
        /// </summary>
        private void btn_audioReset_Click(object sender, EventArgs e)
        {
            MediaItem mediaitem = _itemOptions;
            mediaitem.Volume = 1;
            mediaitem.FadeIn_length = 0;
            mediaitem.FadeOut_length = 0;

            SaveConfigTemp(mediaitem);

            SetEditData();
        }
        #endregion
        #endregion

        #region 方法

        /// <summary>
        /// Applies the base bounds, then moves the native window with SetWindowPos once the handle
        /// exists. Before that, only the managed bounds are updated.
        /// </summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            base.SetBoundsCore(x, y, width, height, specified);
            if (!IsHandleCreated)
            {
                base.UpdateBounds(x, y, width, height);
                return;
            }

            // 20 is SWP_NOZORDER | SWP_NOACTIVATE, so the call never reorders or activates the
            // window.
            int param = 20;
            if (Location.X == x)
            {
                if (Location.Y == y)
                { param |= 0x0002; }
            }
            // SWP_NOMOVE (0x0002) is added when the position is unchanged and SWP_NOSIZE (0x0001)
            // when the size is unchanged, so only the parts that changed are applied.
            if (base.Width == width && base.Height == height)
            {
                param |= 0x0001;
            }
            ffPlayer.NativeMethods.SetWindowPos(new HandleRef(this, this.Handle), new HandleRef(), x, y, width, height, param);
        }

        /// <summary>
        /// Shared Click handler of all three watermark radio buttons, told apart by the sender's
        /// Name. It records the choice, enables the matching controls and sends the watermark type
        /// to the player.
        /// </summary>
        private void rbNone_Click(object sender, EventArgs e)
        {
            MediaItem mItem = _itemOptions;
            ffPlayer.WatermarkInfo watermarkInfo = mItem.WaterMarkInfo;

            NewRadioButton radioButton = sender as NewRadioButton;
            if (radioButton != null)
            {
                ffPlayer.Water_Type water_Type = ffPlayer.Water_Type.None;

                // None disables every watermark input, including transparency.
                if (radioButton.Name == this.rbNone.Name)
                {
                    this._itemWaterSelect = 0;
                    ImageWaterBtn.Enabled = WaterText.Enabled = WaterFontBtn.Enabled = false;
                    Transparency_Track.Enabled = false;

                    water_Type = ffPlayer.Water_Type.None;
                }
                else if (radioButton.Name == this.rbImageType.Name)
                {
                    this._itemWaterSelect = 1;

                    // Choosing Image before a file has been picked still sends type None, so the
                    // player draws nothing until ImageWaterBtn_Click supplies a path.
                    if (watermarkInfo.imagePath == null)
                    {
                        water_Type = ffPlayer.Water_Type.None;
                    }
                    else
                    {
                        water_Type = ffPlayer.Water_Type.Image;
                    }

                    ImageWaterBtn.Enabled = Transparency_Track.Enabled = true;
                    WaterText.Enabled = WaterFontBtn.Enabled = false;
                }
                else if (radioButton.Name == this.rbTextType.Name)
                {
                    this._itemWaterSelect = 2;

                    // Likewise, Text with an empty box sends type None. The box is compared
                    // untrimmed here.
                    if (WaterText.Text == string.Empty)
                    {
                        water_Type = ffPlayer.Water_Type.None;
                    }
                    else
                    {
                        water_Type = ffPlayer.Water_Type.Text;
                    }
                    ImageWaterBtn.Enabled = false;
                    WaterText.Enabled = WaterFontBtn.Enabled = Transparency_Track.Enabled = true;
                }

                watermarkInfo.watermartType = water_Type;
                // Only the type flag is raised, so the player treats this as a change of watermark
                // type.
                watermarkInfo.m_changed_flag = ffPlayer.WATERMARK_FLAG.WM_FLAG_WATERMARK_TYPE;

                mItem.WaterMarkInfo = watermarkInfo;

                isWatermark = true;
                SaveConfigTemp(mItem);
                isWatermark = false;
            }
        }

        private void btnHorizontalWatermark_Click(object sender, EventArgs e)
        {
            setRotateForWatermark(0, false, true);
        }

        private void btnVerticalWatermark_Click(object sender, EventArgs e)
        {
            setRotateForWatermark(0, true, false);
        }

        private void btnClockwiseWatermark_Click(object sender, EventArgs e)
        {
            setRotateForWatermark(270, false, false);
        }

        private void btnAntiClockwiseWatermark_Click(object sender, EventArgs e)
        {
            setRotateForWatermark(90, false, false);
        }

        /// <summary>
        /// Adds rotateAngle to the watermark's rotation modulo 360 and toggles the requested flips,
        /// then sends the result as a position change. The clockwise button passes 270 and the
        /// anticlockwise button passes 90, as for the video.
        /// </summary>
        private void setRotateForWatermark(int rotateAngle, bool changeVertical, bool changeHorizontal)
        {
            if (isLoad)
            {
                return;
            }

            MediaItem mItem = _itemOptions;
            ffPlayer.WatermarkInfo watermarkInfo = mItem.WaterMarkInfo;

            // For example, 270 + 270 = 540, which becomes 180.
            watermarkInfo.m_RotateAngle = (watermarkInfo.m_RotateAngle + rotateAngle) % 360;
            if (changeVertical)
            {
                watermarkInfo.m_RotateFlip_Y = watermarkInfo.m_RotateFlip_Y == 0 ? 1 : 0;
            }

            if (changeHorizontal)
            {
                watermarkInfo.m_RotateFlip_X = watermarkInfo.m_RotateFlip_X == 0 ? 1 : 0;
            }

            watermarkInfo.m_changed_flag = ffPlayer.WATERMARK_FLAG.WM_FLAG_POS;

            mItem.WaterMarkInfo = watermarkInfo;

            isWatermark = true;
            SaveConfigTemp(mItem);
            isWatermark = false;
        }




        /// <summary>
        /// Transparency runs from 0 to 255 and is sent with both the type and position flags
        /// raised.
        /// </summary>
        private void Transparency_Track_ValueChanged(object sender, EventArgs e)
        {
            PlayProgressBar track = sender as PlayProgressBar;

            if (track != null)
            {
                if (isLoad)
                {
                    return;
                }
                MediaItem mItem = _itemOptions;
                ffPlayer.WatermarkInfo watermarkInfo = mItem.WaterMarkInfo;
                watermarkInfo.transparency = (int)Transparency_Track.Value;
                // Both flags are combined with |, which assumes WATERMARK_FLAG values can be
                // combined as bits.
                watermarkInfo.m_changed_flag = ffPlayer.WATERMARK_FLAG.WM_FLAG_WATERMARK_TYPE | ffPlayer.WATERMARK_FLAG.WM_FLAG_POS;
                mItem.WaterMarkInfo = watermarkInfo;

                isWatermark = true;
                SaveConfigTemp(mItem);
                isWatermark = false;

                // Integer percentage of 255, so the designer default of 125 shows as 49%.
                string strValue = ((track.Value * 100) / 255).ToString();
                TransparencyNumLab.Text = strValue + "%";
            }
        }

        /// <summary>
        /// This is called when the player reports that the user moved or resized the watermark. It
        /// stores the new rectangle without setting isWatermark, so the player is not told the
        /// watermark changed again.
        /// </summary>
        private void SetWatermarkInfoByDll(int wParam, int lParam)
        {
            MediaItem mItem = _itemOptions;

            // Each argument packs two values: the high 16 bits hold x or width and the low 16 bits
            // hold y or height, so 0x00640032 gives 100 and 50.
            int new_x = wParam >> 16;
            int new_y = wParam & 0xffff;

            int new_width = lParam >> 16;
            int new_height = lParam & 0xffff;

            ffPlayer.WatermarkInfo watermarkInfo = mItem.WaterMarkInfo;
            watermarkInfo.water_X = new_x;
            watermarkInfo.water_Y = new_y;
            watermarkInfo.water_W = new_width;
            watermarkInfo.water_H = new_height;
            mItem.WaterMarkInfo = watermarkInfo;

            SaveConfigTemp(mItem);
        }
        /// <summary>
        /// A chosen file sets the type to Image and stores its path. A cancelled dialog leaves the
        /// watermark unchanged.
        /// </summary>
        private void ImageWaterBtn_Click(object sender, EventArgs e)
        {
            OpenFileDialog openImageFileDialog = new OpenFileDialog();
            openImageFileDialog.Filter = "Image Files|*.bmp;*.ico;*.jpeg;*.jpg;*.png;*.tif;*.tiff";

            if (DialogResult.OK == openImageFileDialog.ShowDialog())
            {
                string imagePath = openImageFileDialog.FileName;
                MediaItem mItem = _itemOptions;
                ffPlayer.WatermarkInfo watermarkInfo = mItem.WaterMarkInfo;
                watermarkInfo.watermartType = ffPlayer.Water_Type.Image;
                watermarkInfo.imagePath = imagePath;
                watermarkInfo.m_changed_flag = ffPlayer.WATERMARK_FLAG.WM_FLAG_WATERMARK_TYPE;
                mItem.WaterMarkInfo = watermarkInfo;

                isWatermark = true;
                SaveConfigTemp(mItem);
                isWatermark = false;
            }
        }

        /// <summary>
        /// Opens a font dialog preset from the stored text style and colour. On OK it switches the
        /// watermark to Text and sends the text-info and transparency flags.
        /// </summary>
        private void WaterFontBtn_Click(object sender, EventArgs e)
        {
            MediaItem mItem = _itemOptions;
            ffPlayer.WatermarkInfo watermarkInfo = mItem.WaterMarkInfo;
            ffPlayer.TextInfo textInfo = watermarkInfo.fontInfo;

            FontDialog fontDialog = new FontDialog();

            fontDialog.ShowColor = true;
            // The stored font name, size and style must make a valid Font, or the constructor
            // throws before the dialog opens.
            fontDialog.Font = new Font(textInfo.fontName, textInfo.fontSize, textInfo.fontStyle);
            // The stored colour is a uint ARGB value and is converted with an int cast in both
            // directions.
            fontDialog.Color = System.Drawing.Color.FromArgb((int)textInfo.fontColor);

            if (DialogResult.OK == fontDialog.ShowDialog())
            {
                textInfo.fontName = fontDialog.Font.Name;
                // The point size is truncated to a whole number, so 10.5 is stored as 10.
                textInfo.fontSize = (int)fontDialog.Font.Size;
                textInfo.fontStyle = fontDialog.Font.Style;
                textInfo.fontColor = (uint)fontDialog.Color.ToArgb();

                watermarkInfo.watermartType = ffPlayer.Water_Type.Text;
                watermarkInfo.fontInfo = textInfo;
                watermarkInfo.m_changed_flag = ffPlayer.WATERMARK_FLAG.WM_FLAG_TEXTINFO | ffPlayer.WATERMARK_FLAG.WM_FLAG_TRANS;
                mItem.WaterMarkInfo = watermarkInfo;

                isWatermark = true;
                SaveConfigTemp(mItem);
                isWatermark = false;
            }
        }

        /// <summary>
        /// Any edit of the box switches the watermark to Text, even one that leaves it empty.
        /// </summary>
        private void WaterText_TextChanged(object sender, EventArgs e)
        {
            MediaItem mItem = _itemOptions;
            ffPlayer.WatermarkInfo watermarkInfo = mItem.WaterMarkInfo;
            watermarkInfo.watermartType = ffPlayer.Water_Type.Text;
            watermarkInfo.m_changed_flag = ffPlayer.WATERMARK_FLAG.WM_FLAG_WATERMARK_TYPE;
            string text = this.WaterText.Text.Trim();
            // Text that is empty or only whitespace is stored as null, and other text is stored
            // trimmed.
            watermarkInfo.waterText = string.IsNullOrEmpty(text) ? null : text;
            mItem.WaterMarkInfo = watermarkInfo;
            isWatermark = true;
            SaveConfigTemp(mItem);
            isWatermark = false;
        }

        /// <summary>
        /// Only records the request; nothing is applied to other items from this form.
        /// </summary>
        private void ApplytoallBtn_Click(object sender, EventArgs e)
        {
            _applyToAllWaterMark = true;
        }


        /// <summary>
        /// 当NumericUpDown为空时,赋当前数值
        /// </summary>
        private void NumericUpDownEmpty(object sender, EventArgs e)
        {
            // Hooked to Leave on the four crop boxes. A box the user cleared gets its current
            // Value written back as text, so it never stays blank.
            NumericUpDown num = (NumericUpDown)sender;
            if (num.Text.Trim().Length == 0)
            {
                num.Text = num.Value.ToString();
            }
        }
        #endregion

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox WaterText;
        private DRMLabel TransparencyNumLab;
        private System.Windows.Forms.Panel TabWatermarkPanel;
        private DRMLabel TransparencyLab;
        private DRMLabel ShowFadeOutLab;
        private DRMLabel VolumeValueLab;
        private DRMLabel TitleLab;
        private DRMLabel ShowFadeInLab;
        private System.Windows.Forms.ComboBox ViewTypesBox;
        private System.Windows.Forms.Panel TabAudioEffectPanel;
        private System.Windows.Forms.PictureBox ShowFadeOutPic;
        private System.Windows.Forms.PictureBox ShowFadeInPic;
        private DRMLabel VolumeFadeInLab;
        private DRMLabel VolumeFadeOutLab;
        private DRMLabel VolumeLab;
        private DRMLabel EffectLab;
        private System.Windows.Forms.NumericUpDown BottomNum;
        private System.Windows.Forms.ComboBox EffectBox;
        private System.Windows.Forms.NumericUpDown TopNum;
        private System.Windows.Forms.NumericUpDown LeftNum;
        private DRMLabel SaturationLab;
        private System.Windows.Forms.NumericUpDown RightNum;
        private DRMLabel ZoomLab;
        private DRMLabel ContrastLab;
        private DRMLabel BottomLab;
        private DRMLabel TopLab;
        private System.Windows.Forms.Panel TabCropPanel;
        private DRMLabel RightLab;
        private DRMLabel LeftLab;
        private System.Windows.Forms.Panel TabEffectPanel;
        private DRMLabel BrightLab;
        private DRMLabel DepthLab;
        private System.Windows.Forms.Panel Tab3DEffectPanel;
        private DRMLabel EffectLab_3d;
        /// <summary>
        /// Enabled in the designer and again in DefWndProc on WM_SIZE with wParam 0. Its Tick
        /// handler is empty.
        /// </summary>
        private System.Windows.Forms.Timer StartTimer;
        private DRMLabel PlayerTimeLab;
        private System.Windows.Forms.Panel OutputPanel;
        private ImageButton MinBtn;
        private ImageButton ExitBtn;
        private PlayProgressBar Transparency_Track;
        private ImageButton SetFadeOutDownBtn;
        private ImageButton SetFadeOutUpBtn;
        private ImageButton SetFadeInDownBtn;
        private ImageButton SetFadeInUpBtn;
        private ImageButton btn_addVol;
        private ImageButton btn_subVol;
        private PlayProgressBar VolumeFadeOut_Track;
        private PlayProgressBar VolumeFadeIn_Track;
        private PlayProgressBar Volume_Track;
        private ImageButton btn_audioReset;
        private ImageButton CropResetBtn;
        private PlayProgressBar EffectSaturation_Track;
        private PlayProgressBar EffectContrast_Track;
        private PlayProgressBar EffectBright_Track;
        private ImageButton EffectResetBtn;
        private PlayProgressBar EffectDepth_Track;
        private ImageButton btn_effectReset3D;
        /// <summary>
        /// Receives the original-video preview in StartPlay. Its size is also the divisor in
        /// cropMinWidth and cropMinHeight.
        /// </summary>
        private DoubleBufferedPanel OriginalPanel;
        private ImageButton PlayBtn;
        private ImageButton ResumeBtn;
        private ImageButton StopBtn;
        private ImageButton HorizontalVideoBtn;
        private ImageButton VerticalVideoBtn;
        private ImageButton ClockwiseVideoBtn;
        private ImageButton AntiClockwiseVideoBtn;
        private ImageButton TabCropBtn;
        private ImageButton TabEffectBtn;
        private ImageButton Tab3DEffectBtn;
        private ImageButton TabWatermarkBtn;
        private ImageButton TabAudioEffectBtn;
        private ImageButton OkBtn;
        /// <summary>
        /// Handed to the player as its progress bar in EditForm_Load, so its MaxValue is the clip
        /// length that the fade limits are computed from.
        /// </summary>
        private PlayProgressBar VideoTrack_TBar;
        private NewRadioButton rbTextType;
        private NewRadioButton rbImageType;
        private NewRadioButton rbNone;
        private NewCombobox EffectBox_3d;
        private ImageButton WaterFontBtn;
        private ImageButton ImageWaterBtn;
        private ImageButton ApplytoallBtn;
        private ImageButton Cancel_Btn;
        private ImageButton btnAntiClockwiseWatermark;
        private ImageButton btnClockwiseWatermark;
        private ImageButton btnVerticalWatermark;
        private ImageButton btnHorizontalWatermark;

        /// <summary>
        /// Disposes the designer container, which holds StartTimer. _timerVolumeValue is created
        /// outside that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Each tab panel has its own location here, but SetTab moves whichever
        /// panel is shown to TabCropPanel's location. The designer items of ViewTypesBox and
        /// EffectBox are replaced when EditForm_Load sets their DataSource, and EffectBox's Click
        /// is also routed to its selection handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ImageButton.ImageType imageType1 = new ImageButton.ImageType();
            ImageButton.ImageType imageType2 = new ImageButton.ImageType();
            ImageButton.ImageType imageType3 = new ImageButton.ImageType();
            ImageButton.ImageType imageType4 = new ImageButton.ImageType();
            ImageButton.ImageType imageType5 = new ImageButton.ImageType();
            ImageButton.ImageType imageType6 = new ImageButton.ImageType();
            ImageButton.ImageType imageType7 = new ImageButton.ImageType();
            ImageButton.ImageType imageType8 = new ImageButton.ImageType();
            ImageButton.ImageType imageType9 = new ImageButton.ImageType();
            ImageButton.ImageType imageType10 = new ImageButton.ImageType();
            ImageButton.ImageType imageType11 = new ImageButton.ImageType();
            ImageButton.ImageType imageType12 = new ImageButton.ImageType();
            ImageButton.ImageType imageType13 = new ImageButton.ImageType();
            ImageButton.ImageType imageType14 = new ImageButton.ImageType();
            ImageButton.ImageType imageType15 = new ImageButton.ImageType();
            ImageButton.ImageType imageType16 = new ImageButton.ImageType();
            ImageButton.ImageType imageType17 = new ImageButton.ImageType();
            ImageButton.ImageType imageType18 = new ImageButton.ImageType();
            ImageButton.ImageType imageType19 = new ImageButton.ImageType();
            ImageButton.ImageType imageType20 = new ImageButton.ImageType();
            ImageButton.ImageType imageType21 = new ImageButton.ImageType();
            ImageButton.ImageType imageType22 = new ImageButton.ImageType();
            ImageButton.ImageType imageType23 = new ImageButton.ImageType();
            ImageButton.ImageType imageType24 = new ImageButton.ImageType();
            ImageButton.ImageType imageType25 = new ImageButton.ImageType();
            ImageButton.ImageType imageType26 = new ImageButton.ImageType();
            ImageButton.ImageType imageType27 = new ImageButton.ImageType();
            ImageButton.ImageType imageType28 = new ImageButton.ImageType();
            ImageButton.ImageType imageType29 = new ImageButton.ImageType();
            ImageButton.ImageType imageType30 = new ImageButton.ImageType();
            ImageButton.ImageType imageType31 = new ImageButton.ImageType();
            ImageButton.ImageType imageType32 = new ImageButton.ImageType();
            ImageButton.ImageType imageType33 = new ImageButton.ImageType();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Edit));
            this.WaterText = new System.Windows.Forms.TextBox();
            this.TransparencyNumLab = new DRMLabel();
            this.TabWatermarkPanel = new System.Windows.Forms.Panel();
            this.ApplytoallBtn = new ImageButton();
            this.WaterFontBtn = new ImageButton();
            this.rbTextType = new NewRadioButton();
            this.ImageWaterBtn = new ImageButton();
            this.rbImageType = new NewRadioButton();
            this.rbNone = new NewRadioButton();
            this.Transparency_Track = new PlayProgressBar();
            this.TransparencyLab = new DRMLabel();
            this.ShowFadeOutLab = new DRMLabel();
            this.VolumeValueLab = new DRMLabel();
            this.TitleLab = new DRMLabel();
            this.ShowFadeInLab = new DRMLabel();
            this.ViewTypesBox = new System.Windows.Forms.ComboBox();
            this.TabAudioEffectPanel = new System.Windows.Forms.Panel();
            this.SetFadeOutDownBtn = new ImageButton();
            this.SetFadeOutUpBtn = new ImageButton();
            this.SetFadeInDownBtn = new ImageButton();
            this.SetFadeInUpBtn = new ImageButton();
            this.btn_addVol = new ImageButton();
            this.btn_subVol = new ImageButton();
            this.VolumeFadeOut_Track = new PlayProgressBar();
            this.VolumeFadeIn_Track = new PlayProgressBar();
            this.Volume_Track = new PlayProgressBar();
            this.btn_audioReset = new ImageButton();
            this.ShowFadeOutPic = new System.Windows.Forms.PictureBox();
            this.ShowFadeInPic = new System.Windows.Forms.PictureBox();
            this.VolumeFadeInLab = new DRMLabel();
            this.VolumeFadeOutLab = new DRMLabel();
            this.VolumeLab = new DRMLabel();
            this.EffectLab = new DRMLabel();
            this.BottomNum = new System.Windows.Forms.NumericUpDown();
            this.EffectBox = new System.Windows.Forms.ComboBox();
            this.TopNum = new System.Windows.Forms.NumericUpDown();
            this.LeftNum = new System.Windows.Forms.NumericUpDown();
            this.SaturationLab = new DRMLabel();
            this.RightNum = new System.Windows.Forms.NumericUpDown();
            this.ZoomLab = new DRMLabel();
            this.ContrastLab = new DRMLabel();
            this.BottomLab = new DRMLabel();
            this.TopLab = new DRMLabel();
            this.TabCropPanel = new System.Windows.Forms.Panel();
            this.CropResetBtn = new ImageButton();
            this.RightLab = new DRMLabel();
            this.LeftLab = new DRMLabel();
            this.TabEffectPanel = new System.Windows.Forms.Panel();
            this.EffectSaturation_Track = new PlayProgressBar();
            this.EffectContrast_Track = new PlayProgressBar();
            this.EffectBright_Track = new PlayProgressBar();
            this.EffectResetBtn = new ImageButton();
            this.BrightLab = new DRMLabel();
            this.DepthLab = new DRMLabel();
            this.Tab3DEffectPanel = new System.Windows.Forms.Panel();
            this.EffectBox_3d = new NewCombobox();
            this.EffectDepth_Track = new PlayProgressBar();
            this.btn_effectReset3D = new ImageButton();
            this.EffectLab_3d = new DRMLabel();
            this.StartTimer = new System.Windows.Forms.Timer(this.components);
            this.PlayerTimeLab = new DRMLabel();
            this.OutputPanel = new System.Windows.Forms.Panel();
            this.VideoTrack_TBar = new PlayProgressBar();
            this.OkBtn = new ImageButton();
            this.TabAudioEffectBtn = new ImageButton();
            this.TabWatermarkBtn = new ImageButton();
            this.Tab3DEffectBtn = new ImageButton();
            this.TabEffectBtn = new ImageButton();
            this.TabCropBtn = new ImageButton();
            this.AntiClockwiseVideoBtn = new ImageButton();
            this.ClockwiseVideoBtn = new ImageButton();
            this.VerticalVideoBtn = new ImageButton();
            this.HorizontalVideoBtn = new ImageButton();
            this.StopBtn = new ImageButton();
            this.ResumeBtn = new ImageButton();
            this.PlayBtn = new ImageButton();
            this.OriginalPanel = new DoubleBufferedPanel();
            this.ExitBtn = new ImageButton();
            this.MinBtn = new ImageButton();
            this.Cancel_Btn = new ImageButton();
            this.btnAntiClockwiseWatermark = new ImageButton();
            this.btnClockwiseWatermark = new ImageButton();
            this.btnVerticalWatermark = new ImageButton();
            this.btnHorizontalWatermark = new ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).BeginInit();
            this.pic_main.SuspendLayout();
            this.TabWatermarkPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ApplytoallBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WaterFontBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImageWaterBtn)).BeginInit();
            this.TabAudioEffectPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SetFadeOutDownBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SetFadeOutUpBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SetFadeInDownBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SetFadeInUpBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_addVol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_subVol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_audioReset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ShowFadeOutPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ShowFadeInPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightNum)).BeginInit();
            this.TabCropPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CropResetBtn)).BeginInit();
            this.TabEffectPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EffectResetBtn)).BeginInit();
            this.Tab3DEffectPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_effectReset3D)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OkBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabAudioEffectBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabWatermarkBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tab3DEffectBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabEffectBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabCropBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AntiClockwiseVideoBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClockwiseVideoBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VerticalVideoBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HorizontalVideoBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StopBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResumeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PlayBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExitBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cancel_Btn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAntiClockwiseWatermark)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClockwiseWatermark)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnVerticalWatermark)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnHorizontalWatermark)).BeginInit();
            this.SuspendLayout();
            // 
            // pic_main
            // 
            this.pic_main.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainImage_MouseDown);
            // 
            // btn_min
            // 
            this.btn_min.Visible = false;
            // 
            // btn_close
            // 
            this.btn_close.Visible = false;
            // 
            // WaterText
            // 
            this.WaterText.Location = new System.Drawing.Point(125, 41);
            this.WaterText.Name = "WaterText";
            this.WaterText.Size = new System.Drawing.Size(85, 21);
            this.WaterText.TabIndex = 193;
            this.WaterText.TextChanged += new System.EventHandler(this.WaterText_TextChanged);
            // 
            // TransparencyNumLab
            // 
            this.TransparencyNumLab.Location = new System.Drawing.Point(573, 19);
            this.TransparencyNumLab.Name = "TransparencyNumLab";
            this.TransparencyNumLab.Size = new System.Drawing.Size(116, 13);
            this.TransparencyNumLab.TabIndex = 190;
            this.TransparencyNumLab.Text = "TransparencyNumLab";
            // 
            // TabWatermarkPanel
            // 
            this.TabWatermarkPanel.BackColor = System.Drawing.Color.Transparent;
            this.TabWatermarkPanel.Controls.Add(this.btnAntiClockwiseWatermark);
            this.TabWatermarkPanel.Controls.Add(this.ApplytoallBtn);
            this.TabWatermarkPanel.Controls.Add(this.btnClockwiseWatermark);
            this.TabWatermarkPanel.Controls.Add(this.btnVerticalWatermark);
            this.TabWatermarkPanel.Controls.Add(this.WaterFontBtn);
            this.TabWatermarkPanel.Controls.Add(this.btnHorizontalWatermark);
            this.TabWatermarkPanel.Controls.Add(this.rbTextType);
            this.TabWatermarkPanel.Controls.Add(this.ImageWaterBtn);
            this.TabWatermarkPanel.Controls.Add(this.rbImageType);
            this.TabWatermarkPanel.Controls.Add(this.rbNone);
            this.TabWatermarkPanel.Controls.Add(this.Transparency_Track);
            this.TabWatermarkPanel.Controls.Add(this.WaterText);
            this.TabWatermarkPanel.Controls.Add(this.TransparencyNumLab);
            this.TabWatermarkPanel.Controls.Add(this.TransparencyLab);
            this.TabWatermarkPanel.Location = new System.Drawing.Point(93, 485);
            this.TabWatermarkPanel.Name = "TabWatermarkPanel";
            this.TabWatermarkPanel.Size = new System.Drawing.Size(643, 68);
            this.TabWatermarkPanel.TabIndex = 196;
            this.TabWatermarkPanel.Visible = false;
            // 
            // ApplytoallBtn
            // 
            imageType1.DisableImage = null;
            imageType1.DownImage = null;
            imageType1.HoverImage = null;
            imageType1.NormalImage = null;
            imageType1.UpImage = null;
            this.ApplytoallBtn.BackControlImage = imageType1;
            this.ApplytoallBtn.ButtonState = null;
            this.ApplytoallBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ApplytoallBtn.DisabledImage = null;
            this.ApplytoallBtn.DownImage = null;
            this.ApplytoallBtn.HoverImage = null;
            this.ApplytoallBtn.Location = new System.Drawing.Point(447, 39);
            this.ApplytoallBtn.Name = "ApplytoallBtn";
            this.ApplytoallBtn.NormalImage = null;
            this.ApplytoallBtn.Size = new System.Drawing.Size(105, 22);
            this.ApplytoallBtn.TabIndex = 230;
            this.ApplytoallBtn.TabStop = false;
            this.ApplytoallBtn.Text = "Apply to all";
            this.ApplytoallBtn.UpImage = null;
            this.ApplytoallBtn.Click += new System.EventHandler(this.ApplytoallBtn_Click);
            // 
            // WaterFontBtn
            // 
            this.WaterFontBtn.BackColor = System.Drawing.Color.Transparent;
            imageType2.DisableImage = null;
            imageType2.DownImage = null;
            imageType2.HoverImage = null;
            imageType2.NormalImage = null;
            imageType2.UpImage = null;
            this.WaterFontBtn.BackControlImage = imageType2;
            this.WaterFontBtn.ButtonState = null;
            this.WaterFontBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.WaterFontBtn.DisabledImage = null;
            this.WaterFontBtn.DownImage = null;
            this.WaterFontBtn.HoverImage = null;
            this.WaterFontBtn.Location = new System.Drawing.Point(216, 41);
            this.WaterFontBtn.Name = "WaterFontBtn";
            this.WaterFontBtn.NormalImage = null;
            this.WaterFontBtn.Size = new System.Drawing.Size(41, 14);
            this.WaterFontBtn.TabIndex = 229;
            this.WaterFontBtn.TabStop = false;
            this.WaterFontBtn.UpImage = null;
            this.WaterFontBtn.Click += new System.EventHandler(this.WaterFontBtn_Click);
            // 
            // rbTextType
            // 
            this.rbTextType.AutoSize = true;
            this.rbTextType.BackColor = System.Drawing.Color.Transparent;
            this.rbTextType.checkRadioBtn = null;
            this.rbTextType.Location = new System.Drawing.Point(6, 49);
            this.rbTextType.Name = "rbTextType";
            this.rbTextType.NoBtnDisabled = null;
            this.rbTextType.NoBtnMouseDown = null;
            this.rbTextType.NoBtnMouseOn = null;
            this.rbTextType.NoBtnNormal = null;
            this.rbTextType.Size = new System.Drawing.Size(77, 16);
            this.rbTextType.TabIndex = 226;
            this.rbTextType.TabStop = true;
            this.rbTextType.Text = "Text Type";
            this.rbTextType.UnCheckRadioBtn = null;
            this.rbTextType.UseVisualStyleBackColor = false;
            this.rbTextType.YesBtnDisabled = null;
            this.rbTextType.YesBtnMouseDown = null;
            this.rbTextType.YesBtnMouseOn = null;
            this.rbTextType.YesBtnNormal = null;
            this.rbTextType.Click += new System.EventHandler(this.rbNone_Click);
            // 
            // ImageWaterBtn
            // 
            this.ImageWaterBtn.BackColor = System.Drawing.Color.Transparent;
            imageType3.DisableImage = null;
            imageType3.DownImage = null;
            imageType3.HoverImage = null;
            imageType3.NormalImage = null;
            imageType3.UpImage = null;
            this.ImageWaterBtn.BackControlImage = imageType3;
            this.ImageWaterBtn.ButtonState = null;
            this.ImageWaterBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ImageWaterBtn.DisabledImage = null;
            this.ImageWaterBtn.DownImage = null;
            this.ImageWaterBtn.HoverImage = null;
            this.ImageWaterBtn.Location = new System.Drawing.Point(129, 28);
            this.ImageWaterBtn.Name = "ImageWaterBtn";
            this.ImageWaterBtn.NormalImage = null;
            this.ImageWaterBtn.Size = new System.Drawing.Size(41, 14);
            this.ImageWaterBtn.TabIndex = 228;
            this.ImageWaterBtn.TabStop = false;
            this.ImageWaterBtn.UpImage = null;
            this.ImageWaterBtn.Click += new System.EventHandler(this.ImageWaterBtn_Click);
            // 
            // rbImageType
            // 
            this.rbImageType.AutoSize = true;
            this.rbImageType.BackColor = System.Drawing.Color.Transparent;
            this.rbImageType.checkRadioBtn = null;
            this.rbImageType.Location = new System.Drawing.Point(6, 28);
            this.rbImageType.Name = "rbImageType";
            this.rbImageType.NoBtnDisabled = null;
            this.rbImageType.NoBtnMouseDown = null;
            this.rbImageType.NoBtnMouseOn = null;
            this.rbImageType.NoBtnNormal = null;
            this.rbImageType.Size = new System.Drawing.Size(83, 16);
            this.rbImageType.TabIndex = 225;
            this.rbImageType.TabStop = true;
            this.rbImageType.Text = "Image Type";
            this.rbImageType.UnCheckRadioBtn = null;
            this.rbImageType.UseVisualStyleBackColor = false;
            this.rbImageType.YesBtnDisabled = null;
            this.rbImageType.YesBtnMouseDown = null;
            this.rbImageType.YesBtnMouseOn = null;
            this.rbImageType.YesBtnNormal = null;
            this.rbImageType.Click += new System.EventHandler(this.rbNone_Click);
            // 
            // rbNone
            // 
            this.rbNone.AutoSize = true;
            this.rbNone.BackColor = System.Drawing.Color.Transparent;
            this.rbNone.checkRadioBtn = null;
            this.rbNone.Location = new System.Drawing.Point(6, 6);
            this.rbNone.Name = "rbNone";
            this.rbNone.NoBtnDisabled = null;
            this.rbNone.NoBtnMouseDown = null;
            this.rbNone.NoBtnMouseOn = null;
            this.rbNone.NoBtnNormal = null;
            this.rbNone.Size = new System.Drawing.Size(47, 16);
            this.rbNone.TabIndex = 224;
            this.rbNone.TabStop = true;
            this.rbNone.Text = "None";
            this.rbNone.UnCheckRadioBtn = null;
            this.rbNone.UseVisualStyleBackColor = false;
            this.rbNone.YesBtnDisabled = null;
            this.rbNone.YesBtnMouseDown = null;
            this.rbNone.YesBtnMouseOn = null;
            this.rbNone.YesBtnNormal = null;
            this.rbNone.Click += new System.EventHandler(this.rbNone_Click);
            // 
            // Transparency_Track
            // 
            this.Transparency_Track.AlwayChangeValue = true;
            this.Transparency_Track.AlwayShowProgressBtn = true;
            this.Transparency_Track.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.Transparency_Track.CanChangeProgressByMouse = true;
            this.Transparency_Track.ElementOffset_X = 5;
            this.Transparency_Track.ForeColor = System.Drawing.Color.Transparent;
            this.Transparency_Track.ForeImage = null;
            this.Transparency_Track.Location = new System.Drawing.Point(467, 20);
            this.Transparency_Track.MaxValue = ((long)(255));
            this.Transparency_Track.Name = "Transparency_Track";
            this.Transparency_Track.ProgressBackImage = null;
            this.Transparency_Track.ProgressHeight = 7;
            this.Transparency_Track.ProgressWidth = 85;
            this.Transparency_Track.Size = new System.Drawing.Size(95, 11);
            this.Transparency_Track.TabIndex = 223;
            this.Transparency_Track.Value = ((long)(125));
            this.Transparency_Track.ValueBtnColor = System.Drawing.Color.Red;
            this.Transparency_Track.ValueBtnImage = null;
            this.Transparency_Track.ValueBtnRectangle = new System.Drawing.Rectangle(41, 0, 11, 11);
            this.Transparency_Track.ValueImageBtnDefault = null;
            this.Transparency_Track.ValueImageBtnDisabled = null;
            this.Transparency_Track.ValueImageBtnDown = null;
            this.Transparency_Track.ValueImageBtnOn = null;
            this.Transparency_Track.ValueChanged += new System.EventHandler(this.Transparency_Track_ValueChanged);
            // 
            // TransparencyLab
            // 
            this.TransparencyLab.Location = new System.Drawing.Point(383, 19);
            this.TransparencyLab.Name = "TransparencyLab";
            this.TransparencyLab.Size = new System.Drawing.Size(79, 13);
            this.TransparencyLab.TabIndex = 181;
            this.TransparencyLab.Text = "Transparency";
            // 
            // ShowFadeOutLab
            // 
            this.ShowFadeOutLab.BackColor = System.Drawing.Color.Transparent;
            this.ShowFadeOutLab.Location = new System.Drawing.Point(457, 60);
            this.ShowFadeOutLab.Name = "ShowFadeOutLab";
            this.ShowFadeOutLab.Size = new System.Drawing.Size(91, 13);
            this.ShowFadeOutLab.TabIndex = 198;
            this.ShowFadeOutLab.Text = "ShowFadeOutLab";
            // 
            // VolumeValueLab
            // 
            this.VolumeValueLab.BackColor = System.Drawing.Color.Transparent;
            this.VolumeValueLab.Location = new System.Drawing.Point(67, 45);
            this.VolumeValueLab.Name = "VolumeValueLab";
            this.VolumeValueLab.Size = new System.Drawing.Size(73, 13);
            this.VolumeValueLab.TabIndex = 200;
            this.VolumeValueLab.Text = "VolumeValue";
            // 
            // TitleLab
            // 
            this.TitleLab.BackColor = System.Drawing.Color.Transparent;
            this.TitleLab.Location = new System.Drawing.Point(102, 48);
            this.TitleLab.Name = "TitleLab";
            this.TitleLab.Size = new System.Drawing.Size(29, 13);
            this.TitleLab.TabIndex = 189;
            this.TitleLab.Text = "Edit";
            this.TitleLab.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainImage_MouseDown);
            // 
            // ShowFadeInLab
            // 
            this.ShowFadeInLab.BackColor = System.Drawing.Color.Transparent;
            this.ShowFadeInLab.Location = new System.Drawing.Point(247, 57);
            this.ShowFadeInLab.Name = "ShowFadeInLab";
            this.ShowFadeInLab.Size = new System.Drawing.Size(85, 13);
            this.ShowFadeInLab.TabIndex = 199;
            this.ShowFadeInLab.Text = "ShowFadeInLab";
            // 
            // ViewTypesBox
            // 
            this.ViewTypesBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ViewTypesBox.FormattingEnabled = true;
            this.ViewTypesBox.Items.AddRange(new object[] {
            "Original",
            "Full",
            "16:9",
            "4:3"});
            this.ViewTypesBox.Location = new System.Drawing.Point(49, 37);
            this.ViewTypesBox.Name = "ViewTypesBox";
            this.ViewTypesBox.Size = new System.Drawing.Size(121, 20);
            this.ViewTypesBox.TabIndex = 172;
            this.ViewTypesBox.SelectedIndexChanged += new System.EventHandler(this.ViewTypesBox_SelectedIndexChanged);
            // 
            // TabAudioEffectPanel
            // 
            this.TabAudioEffectPanel.BackColor = System.Drawing.Color.Transparent;
            this.TabAudioEffectPanel.Controls.Add(this.SetFadeOutDownBtn);
            this.TabAudioEffectPanel.Controls.Add(this.SetFadeOutUpBtn);
            this.TabAudioEffectPanel.Controls.Add(this.SetFadeInDownBtn);
            this.TabAudioEffectPanel.Controls.Add(this.SetFadeInUpBtn);
            this.TabAudioEffectPanel.Controls.Add(this.btn_addVol);
            this.TabAudioEffectPanel.Controls.Add(this.btn_subVol);
            this.TabAudioEffectPanel.Controls.Add(this.VolumeFadeOut_Track);
            this.TabAudioEffectPanel.Controls.Add(this.VolumeFadeIn_Track);
            this.TabAudioEffectPanel.Controls.Add(this.Volume_Track);
            this.TabAudioEffectPanel.Controls.Add(this.btn_audioReset);
            this.TabAudioEffectPanel.Controls.Add(this.VolumeValueLab);
            this.TabAudioEffectPanel.Controls.Add(this.ShowFadeOutLab);
            this.TabAudioEffectPanel.Controls.Add(this.ShowFadeInLab);
            this.TabAudioEffectPanel.Controls.Add(this.ShowFadeOutPic);
            this.TabAudioEffectPanel.Controls.Add(this.ShowFadeInPic);
            this.TabAudioEffectPanel.Controls.Add(this.VolumeFadeInLab);
            this.TabAudioEffectPanel.Controls.Add(this.VolumeFadeOutLab);
            this.TabAudioEffectPanel.Controls.Add(this.VolumeLab);
            this.TabAudioEffectPanel.Location = new System.Drawing.Point(93, 404);
            this.TabAudioEffectPanel.Name = "TabAudioEffectPanel";
            this.TabAudioEffectPanel.Size = new System.Drawing.Size(643, 75);
            this.TabAudioEffectPanel.TabIndex = 197;
            this.TabAudioEffectPanel.Visible = false;
            // 
            // SetFadeOutDownBtn
            // 
            imageType4.DisableImage = null;
            imageType4.DownImage = null;
            imageType4.HoverImage = null;
            imageType4.NormalImage = null;
            imageType4.UpImage = null;
            this.SetFadeOutDownBtn.BackControlImage = imageType4;
            this.SetFadeOutDownBtn.ButtonState = null;
            this.SetFadeOutDownBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.SetFadeOutDownBtn.DisabledImage = null;
            this.SetFadeOutDownBtn.DownImage = null;
            this.SetFadeOutDownBtn.HoverImage = null;
            this.SetFadeOutDownBtn.Location = new System.Drawing.Point(505, 45);
            this.SetFadeOutDownBtn.Name = "SetFadeOutDownBtn";
            this.SetFadeOutDownBtn.NormalImage = null;
            this.SetFadeOutDownBtn.Size = new System.Drawing.Size(41, 14);
            this.SetFadeOutDownBtn.TabIndex = 227;
            this.SetFadeOutDownBtn.TabStop = false;
            this.SetFadeOutDownBtn.UpImage = null;
            this.SetFadeOutDownBtn.Click += new System.EventHandler(this.SetFadeOutDownBtn_Click);
            // 
            // SetFadeOutUpBtn
            // 
            imageType5.DisableImage = null;
            imageType5.DownImage = null;
            imageType5.HoverImage = null;
            imageType5.NormalImage = null;
            imageType5.UpImage = null;
            this.SetFadeOutUpBtn.BackControlImage = imageType5;
            this.SetFadeOutUpBtn.ButtonState = null;
            this.SetFadeOutUpBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.SetFadeOutUpBtn.DisabledImage = null;
            this.SetFadeOutUpBtn.DownImage = null;
            this.SetFadeOutUpBtn.HoverImage = null;
            this.SetFadeOutUpBtn.Location = new System.Drawing.Point(505, 33);
            this.SetFadeOutUpBtn.Name = "SetFadeOutUpBtn";
            this.SetFadeOutUpBtn.NormalImage = null;
            this.SetFadeOutUpBtn.Size = new System.Drawing.Size(41, 14);
            this.SetFadeOutUpBtn.TabIndex = 226;
            this.SetFadeOutUpBtn.TabStop = false;
            this.SetFadeOutUpBtn.UpImage = null;
            this.SetFadeOutUpBtn.Click += new System.EventHandler(this.SetFadeOutUpBtn_Click);
            // 
            // SetFadeInDownBtn
            // 
            this.SetFadeInDownBtn.BackColor = System.Drawing.Color.Transparent;
            imageType6.DisableImage = null;
            imageType6.DownImage = null;
            imageType6.HoverImage = null;
            imageType6.NormalImage = null;
            imageType6.UpImage = null;
            this.SetFadeInDownBtn.BackControlImage = imageType6;
            this.SetFadeInDownBtn.ButtonState = null;
            this.SetFadeInDownBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.SetFadeInDownBtn.DisabledImage = null;
            this.SetFadeInDownBtn.DownImage = null;
            this.SetFadeInDownBtn.HoverImage = null;
            this.SetFadeInDownBtn.Location = new System.Drawing.Point(312, 45);
            this.SetFadeInDownBtn.Name = "SetFadeInDownBtn";
            this.SetFadeInDownBtn.NormalImage = null;
            this.SetFadeInDownBtn.Size = new System.Drawing.Size(41, 14);
            this.SetFadeInDownBtn.TabIndex = 225;
            this.SetFadeInDownBtn.TabStop = false;
            this.SetFadeInDownBtn.UpImage = null;
            this.SetFadeInDownBtn.Click += new System.EventHandler(this.SetFadeInDownBtn_Click);
            // 
            // SetFadeInUpBtn
            // 
            this.SetFadeInUpBtn.BackColor = System.Drawing.Color.Transparent;
            imageType7.DisableImage = null;
            imageType7.DownImage = null;
            imageType7.HoverImage = null;
            imageType7.NormalImage = null;
            imageType7.UpImage = null;
            this.SetFadeInUpBtn.BackControlImage = imageType7;
            this.SetFadeInUpBtn.ButtonState = null;
            this.SetFadeInUpBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.SetFadeInUpBtn.DisabledImage = null;
            this.SetFadeInUpBtn.DownImage = null;
            this.SetFadeInUpBtn.HoverImage = null;
            this.SetFadeInUpBtn.Location = new System.Drawing.Point(312, 33);
            this.SetFadeInUpBtn.Name = "SetFadeInUpBtn";
            this.SetFadeInUpBtn.NormalImage = null;
            this.SetFadeInUpBtn.Size = new System.Drawing.Size(41, 14);
            this.SetFadeInUpBtn.TabIndex = 224;
            this.SetFadeInUpBtn.TabStop = false;
            this.SetFadeInUpBtn.UpImage = null;
            this.SetFadeInUpBtn.Click += new System.EventHandler(this.SetFadeInUpBtn_Click);
            // 
            // btn_addVol
            // 
            this.btn_addVol.BackColor = System.Drawing.Color.Transparent;
            imageType8.DisableImage = null;
            imageType8.DownImage = null;
            imageType8.HoverImage = null;
            imageType8.NormalImage = null;
            imageType8.UpImage = null;
            this.btn_addVol.BackControlImage = imageType8;
            this.btn_addVol.ButtonState = null;
            this.btn_addVol.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_addVol.DisabledImage = null;
            this.btn_addVol.DownImage = null;
            this.btn_addVol.HoverImage = null;
            this.btn_addVol.Location = new System.Drawing.Point(129, 33);
            this.btn_addVol.Name = "btn_addVol";
            this.btn_addVol.NormalImage = null;
            this.btn_addVol.Size = new System.Drawing.Size(41, 14);
            this.btn_addVol.TabIndex = 223;
            this.btn_addVol.TabStop = false;
            this.btn_addVol.UpImage = null;
            this.btn_addVol.Click += new System.EventHandler(this.btn_addVol_Click);
            // 
            // btn_subVol
            // 
            this.btn_subVol.BackColor = System.Drawing.Color.Transparent;
            imageType9.DisableImage = null;
            imageType9.DownImage = null;
            imageType9.HoverImage = null;
            imageType9.NormalImage = null;
            imageType9.UpImage = null;
            this.btn_subVol.BackControlImage = imageType9;
            this.btn_subVol.ButtonState = null;
            this.btn_subVol.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_subVol.DisabledImage = null;
            this.btn_subVol.DownImage = null;
            this.btn_subVol.HoverImage = null;
            this.btn_subVol.Location = new System.Drawing.Point(21, 35);
            this.btn_subVol.Name = "btn_subVol";
            this.btn_subVol.NormalImage = null;
            this.btn_subVol.Size = new System.Drawing.Size(41, 14);
            this.btn_subVol.TabIndex = 219;
            this.btn_subVol.TabStop = false;
            this.btn_subVol.UpImage = null;
            this.btn_subVol.Click += new System.EventHandler(this.btn_subVol_Click);
            // 
            // VolumeFadeOut_Track
            // 
            this.VolumeFadeOut_Track.AlwayChangeValue = true;
            this.VolumeFadeOut_Track.AlwayShowProgressBtn = true;
            this.VolumeFadeOut_Track.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.VolumeFadeOut_Track.CanChangeProgressByMouse = true;
            this.VolumeFadeOut_Track.ElementOffset_X = 5;
            this.VolumeFadeOut_Track.ForeColor = System.Drawing.Color.Transparent;
            this.VolumeFadeOut_Track.ForeImage = null;
            this.VolumeFadeOut_Track.Location = new System.Drawing.Point(416, 21);
            this.VolumeFadeOut_Track.MaxValue = ((long)(100));
            this.VolumeFadeOut_Track.Name = "VolumeFadeOut_Track";
            this.VolumeFadeOut_Track.ProgressBackImage = null;
            this.VolumeFadeOut_Track.ProgressHeight = 5;
            this.VolumeFadeOut_Track.ProgressWidth = 85;
            this.VolumeFadeOut_Track.Size = new System.Drawing.Size(95, 11);
            this.VolumeFadeOut_Track.TabIndex = 222;
            this.VolumeFadeOut_Track.Value = ((long)(0));
            this.VolumeFadeOut_Track.ValueBtnColor = System.Drawing.Color.Red;
            this.VolumeFadeOut_Track.ValueBtnImage = null;
            this.VolumeFadeOut_Track.ValueBtnRectangle = new System.Drawing.Rectangle(1, 0, 11, 11);
            this.VolumeFadeOut_Track.ValueImageBtnDefault = null;
            this.VolumeFadeOut_Track.ValueImageBtnDisabled = null;
            this.VolumeFadeOut_Track.ValueImageBtnDown = null;
            this.VolumeFadeOut_Track.ValueImageBtnOn = null;
            this.VolumeFadeOut_Track.ValueChanged += new System.EventHandler(this.VolumeFadeOut_Track_ValueChanged);
            // 
            // VolumeFadeIn_Track
            // 
            this.VolumeFadeIn_Track.AlwayChangeValue = true;
            this.VolumeFadeIn_Track.AlwayShowProgressBtn = true;
            this.VolumeFadeIn_Track.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.VolumeFadeIn_Track.CanChangeProgressByMouse = true;
            this.VolumeFadeIn_Track.ElementOffset_X = 5;
            this.VolumeFadeIn_Track.ForeColor = System.Drawing.Color.Transparent;
            this.VolumeFadeIn_Track.ForeImage = null;
            this.VolumeFadeIn_Track.Location = new System.Drawing.Point(241, 18);
            this.VolumeFadeIn_Track.MaxValue = ((long)(100));
            this.VolumeFadeIn_Track.Name = "VolumeFadeIn_Track";
            this.VolumeFadeIn_Track.ProgressBackImage = null;
            this.VolumeFadeIn_Track.ProgressHeight = 5;
            this.VolumeFadeIn_Track.ProgressWidth = 85;
            this.VolumeFadeIn_Track.Size = new System.Drawing.Size(95, 11);
            this.VolumeFadeIn_Track.TabIndex = 221;
            this.VolumeFadeIn_Track.Value = ((long)(0));
            this.VolumeFadeIn_Track.ValueBtnColor = System.Drawing.Color.Red;
            this.VolumeFadeIn_Track.ValueBtnImage = null;
            this.VolumeFadeIn_Track.ValueBtnRectangle = new System.Drawing.Rectangle(1, 0, 11, 11);
            this.VolumeFadeIn_Track.ValueImageBtnDefault = null;
            this.VolumeFadeIn_Track.ValueImageBtnDisabled = null;
            this.VolumeFadeIn_Track.ValueImageBtnDown = null;
            this.VolumeFadeIn_Track.ValueImageBtnOn = null;
            this.VolumeFadeIn_Track.ValueChanged += new System.EventHandler(this.VolumeFadeIn_Track_ValueChanged);
            // 
            // Volume_Track
            // 
            this.Volume_Track.AlwayChangeValue = true;
            this.Volume_Track.AlwayShowProgressBtn = true;
            this.Volume_Track.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.Volume_Track.CanChangeProgressByMouse = true;
            this.Volume_Track.ElementOffset_X = 5;
            this.Volume_Track.ForeColor = System.Drawing.Color.Transparent;
            this.Volume_Track.ForeImage = null;
            this.Volume_Track.Location = new System.Drawing.Point(54, 18);
            this.Volume_Track.MaxValue = ((long)(100));
            this.Volume_Track.Name = "Volume_Track";
            this.Volume_Track.ProgressBackImage = null;
            this.Volume_Track.ProgressHeight = 5;
            this.Volume_Track.ProgressWidth = 85;
            this.Volume_Track.Size = new System.Drawing.Size(95, 11);
            this.Volume_Track.TabIndex = 220;
            this.Volume_Track.Value = ((long)(0));
            this.Volume_Track.ValueBtnColor = System.Drawing.Color.Red;
            this.Volume_Track.ValueBtnImage = null;
            this.Volume_Track.ValueBtnRectangle = new System.Drawing.Rectangle(1, 0, 11, 11);
            this.Volume_Track.ValueImageBtnDefault = null;
            this.Volume_Track.ValueImageBtnDisabled = null;
            this.Volume_Track.ValueImageBtnDown = null;
            this.Volume_Track.ValueImageBtnOn = null;
            this.Volume_Track.ValueChanged += new System.EventHandler(this.Volume_Track_ValueChanged);
            // 
            // btn_audioReset
            // 
            this.btn_audioReset.BackColor = System.Drawing.Color.Transparent;
            imageType10.DisableImage = null;
            imageType10.DownImage = null;
            imageType10.HoverImage = null;
            imageType10.NormalImage = null;
            imageType10.UpImage = null;
            this.btn_audioReset.BackControlImage = imageType10;
            this.btn_audioReset.ButtonState = null;
            this.btn_audioReset.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_audioReset.DisabledImage = null;
            this.btn_audioReset.DownImage = null;
            this.btn_audioReset.HoverImage = null;
            this.btn_audioReset.Location = new System.Drawing.Point(552, 33);
            this.btn_audioReset.Name = "btn_audioReset";
            this.btn_audioReset.NormalImage = null;
            this.btn_audioReset.Size = new System.Drawing.Size(66, 16);
            this.btn_audioReset.TabIndex = 217;
            this.btn_audioReset.TabStop = false;
            this.btn_audioReset.Text = "Reset";
            this.btn_audioReset.UpImage = null;
            this.btn_audioReset.Click += new System.EventHandler(this.btn_audioReset_Click);
            // 
            // ShowFadeOutPic
            // 
            this.ShowFadeOutPic.BackColor = System.Drawing.Color.Transparent;
            this.ShowFadeOutPic.Location = new System.Drawing.Point(468, 38);
            this.ShowFadeOutPic.Name = "ShowFadeOutPic";
            this.ShowFadeOutPic.Size = new System.Drawing.Size(38, 19);
            this.ShowFadeOutPic.TabIndex = 192;
            this.ShowFadeOutPic.TabStop = false;
            // 
            // ShowFadeInPic
            // 
            this.ShowFadeInPic.BackColor = System.Drawing.Color.Transparent;
            this.ShowFadeInPic.Location = new System.Drawing.Point(241, 33);
            this.ShowFadeInPic.Name = "ShowFadeInPic";
            this.ShowFadeInPic.Size = new System.Drawing.Size(65, 19);
            this.ShowFadeInPic.TabIndex = 193;
            this.ShowFadeInPic.TabStop = false;
            // 
            // VolumeFadeInLab
            // 
            this.VolumeFadeInLab.Location = new System.Drawing.Point(194, 15);
            this.VolumeFadeInLab.Name = "VolumeFadeInLab";
            this.VolumeFadeInLab.Size = new System.Drawing.Size(48, 13);
            this.VolumeFadeInLab.TabIndex = 187;
            this.VolumeFadeInLab.Text = "Fade in";
            // 
            // VolumeFadeOutLab
            // 
            this.VolumeFadeOutLab.Location = new System.Drawing.Point(363, 17);
            this.VolumeFadeOutLab.Name = "VolumeFadeOutLab";
            this.VolumeFadeOutLab.Size = new System.Drawing.Size(54, 13);
            this.VolumeFadeOutLab.TabIndex = 186;
            this.VolumeFadeOutLab.Text = "Fade out";
            // 
            // VolumeLab
            // 
            this.VolumeLab.Location = new System.Drawing.Point(7, 17);
            this.VolumeLab.Name = "VolumeLab";
            this.VolumeLab.Size = new System.Drawing.Size(42, 13);
            this.VolumeLab.TabIndex = 184;
            this.VolumeLab.Text = "Volume";
            // 
            // EffectLab
            // 
            this.EffectLab.BackColor = System.Drawing.Color.Transparent;
            this.EffectLab.Location = new System.Drawing.Point(19, 43);
            this.EffectLab.Name = "EffectLab";
            this.EffectLab.Size = new System.Drawing.Size(65, 12);
            this.EffectLab.TabIndex = 176;
            this.EffectLab.Text = "Effect:";
            // 
            // BottomNum
            // 
            this.BottomNum.Increment = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.BottomNum.Location = new System.Drawing.Point(534, 7);
            this.BottomNum.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.BottomNum.Name = "BottomNum";
            this.BottomNum.Size = new System.Drawing.Size(84, 21);
            this.BottomNum.TabIndex = 171;
            this.BottomNum.ValueChanged += new System.EventHandler(this.BottomNum_ValueChanged);
            this.BottomNum.Leave += new System.EventHandler(this.NumericUpDownEmpty);
            // 
            // EffectBox
            // 
            this.EffectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.EffectBox.FormattingEnabled = true;
            this.EffectBox.Items.AddRange(new object[] {
            "No Effect",
            "Gray",
            "Emboss",
            "Old film"});
            this.EffectBox.Location = new System.Drawing.Point(91, 43);
            this.EffectBox.Name = "EffectBox";
            this.EffectBox.Size = new System.Drawing.Size(121, 20);
            this.EffectBox.TabIndex = 177;
            this.EffectBox.SelectedIndexChanged += new System.EventHandler(this.EffectBox_SelectedIndexChanged);
            this.EffectBox.Click += new System.EventHandler(this.EffectBox_SelectedIndexChanged);
            // 
            // TopNum
            // 
            this.TopNum.Increment = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.TopNum.Location = new System.Drawing.Point(352, 7);
            this.TopNum.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.TopNum.Name = "TopNum";
            this.TopNum.Size = new System.Drawing.Size(69, 21);
            this.TopNum.TabIndex = 170;
            this.TopNum.ValueChanged += new System.EventHandler(this.TopNum_ValueChanged);
            this.TopNum.Leave += new System.EventHandler(this.NumericUpDownEmpty);
            // 
            // LeftNum
            // 
            this.LeftNum.Increment = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.LeftNum.Location = new System.Drawing.Point(49, 7);
            this.LeftNum.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.LeftNum.Name = "LeftNum";
            this.LeftNum.Size = new System.Drawing.Size(76, 21);
            this.LeftNum.TabIndex = 168;
            this.LeftNum.ValueChanged += new System.EventHandler(this.LeftNum_ValueChanged);
            this.LeftNum.Leave += new System.EventHandler(this.NumericUpDownEmpty);
            // 
            // SaturationLab
            // 
            this.SaturationLab.BackColor = System.Drawing.Color.Transparent;
            this.SaturationLab.Location = new System.Drawing.Point(336, 7);
            this.SaturationLab.Name = "SaturationLab";
            this.SaturationLab.Size = new System.Drawing.Size(58, 12);
            this.SaturationLab.TabIndex = 175;
            this.SaturationLab.Text = "Saturation";
            // 
            // RightNum
            // 
            this.RightNum.Increment = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.RightNum.Location = new System.Drawing.Point(203, 7);
            this.RightNum.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.RightNum.Name = "RightNum";
            this.RightNum.Size = new System.Drawing.Size(70, 21);
            this.RightNum.TabIndex = 169;
            this.RightNum.ValueChanged += new System.EventHandler(this.RightNum_ValueChanged);
            this.RightNum.Leave += new System.EventHandler(this.NumericUpDownEmpty);
            // 
            // ZoomLab
            // 
            this.ZoomLab.BackColor = System.Drawing.Color.Transparent;
            this.ZoomLab.Location = new System.Drawing.Point(13, 37);
            this.ZoomLab.Name = "ZoomLab";
            this.ZoomLab.Size = new System.Drawing.Size(58, 12);
            this.ZoomLab.TabIndex = 167;
            this.ZoomLab.Text = "Zoom";
            // 
            // ContrastLab
            // 
            this.ContrastLab.BackColor = System.Drawing.Color.Transparent;
            this.ContrastLab.Location = new System.Drawing.Point(177, 7);
            this.ContrastLab.Name = "ContrastLab";
            this.ContrastLab.Size = new System.Drawing.Size(58, 12);
            this.ContrastLab.TabIndex = 174;
            this.ContrastLab.Text = "Contrast";
            // 
            // BottomLab
            // 
            this.BottomLab.BackColor = System.Drawing.Color.Transparent;
            this.BottomLab.Location = new System.Drawing.Point(480, 9);
            this.BottomLab.Name = "BottomLab";
            this.BottomLab.Size = new System.Drawing.Size(58, 12);
            this.BottomLab.TabIndex = 166;
            this.BottomLab.Text = "Bottom";
            // 
            // TopLab
            // 
            this.TopLab.BackColor = System.Drawing.Color.Transparent;
            this.TopLab.Location = new System.Drawing.Point(310, 9);
            this.TopLab.Name = "TopLab";
            this.TopLab.Size = new System.Drawing.Size(58, 12);
            this.TopLab.TabIndex = 165;
            this.TopLab.Text = "Top";
            // 
            // TabCropPanel
            // 
            this.TabCropPanel.BackColor = System.Drawing.Color.Transparent;
            this.TabCropPanel.Controls.Add(this.CropResetBtn);
            this.TabCropPanel.Controls.Add(this.ViewTypesBox);
            this.TabCropPanel.Controls.Add(this.BottomNum);
            this.TabCropPanel.Controls.Add(this.TopNum);
            this.TabCropPanel.Controls.Add(this.RightNum);
            this.TabCropPanel.Controls.Add(this.LeftNum);
            this.TabCropPanel.Controls.Add(this.ZoomLab);
            this.TabCropPanel.Controls.Add(this.BottomLab);
            this.TabCropPanel.Controls.Add(this.TopLab);
            this.TabCropPanel.Controls.Add(this.RightLab);
            this.TabCropPanel.Controls.Add(this.LeftLab);
            this.TabCropPanel.Location = new System.Drawing.Point(93, 186);
            this.TabCropPanel.Name = "TabCropPanel";
            this.TabCropPanel.Size = new System.Drawing.Size(643, 64);
            this.TabCropPanel.TabIndex = 191;
            // 
            // CropResetBtn
            // 
            this.CropResetBtn.BackColor = System.Drawing.Color.Transparent;
            imageType11.DisableImage = null;
            imageType11.DownImage = null;
            imageType11.HoverImage = null;
            imageType11.NormalImage = null;
            imageType11.UpImage = null;
            this.CropResetBtn.BackControlImage = imageType11;
            this.CropResetBtn.ButtonState = null;
            this.CropResetBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.CropResetBtn.DisabledImage = null;
            this.CropResetBtn.DownImage = null;
            this.CropResetBtn.HoverImage = null;
            this.CropResetBtn.Location = new System.Drawing.Point(552, 37);
            this.CropResetBtn.Name = "CropResetBtn";
            this.CropResetBtn.NormalImage = null;
            this.CropResetBtn.Size = new System.Drawing.Size(66, 16);
            this.CropResetBtn.TabIndex = 214;
            this.CropResetBtn.TabStop = false;
            this.CropResetBtn.Text = "Reset";
            this.CropResetBtn.UpImage = null;
            this.CropResetBtn.Click += new System.EventHandler(this.CropResetBtn_Click);
            // 
            // RightLab
            // 
            this.RightLab.BackColor = System.Drawing.Color.Transparent;
            this.RightLab.Location = new System.Drawing.Point(153, 9);
            this.RightLab.Name = "RightLab";
            this.RightLab.Size = new System.Drawing.Size(58, 12);
            this.RightLab.TabIndex = 164;
            this.RightLab.Text = "Right";
            // 
            // LeftLab
            // 
            this.LeftLab.BackColor = System.Drawing.Color.Transparent;
            this.LeftLab.Location = new System.Drawing.Point(13, 9);
            this.LeftLab.Name = "LeftLab";
            this.LeftLab.Size = new System.Drawing.Size(36, 12);
            this.LeftLab.TabIndex = 163;
            this.LeftLab.Text = "Left";
            // 
            // TabEffectPanel
            // 
            this.TabEffectPanel.BackColor = System.Drawing.Color.Transparent;
            this.TabEffectPanel.Controls.Add(this.EffectSaturation_Track);
            this.TabEffectPanel.Controls.Add(this.EffectContrast_Track);
            this.TabEffectPanel.Controls.Add(this.EffectBright_Track);
            this.TabEffectPanel.Controls.Add(this.EffectResetBtn);
            this.TabEffectPanel.Controls.Add(this.EffectBox);
            this.TabEffectPanel.Controls.Add(this.EffectLab);
            this.TabEffectPanel.Controls.Add(this.SaturationLab);
            this.TabEffectPanel.Controls.Add(this.ContrastLab);
            this.TabEffectPanel.Controls.Add(this.BrightLab);
            this.TabEffectPanel.Location = new System.Drawing.Point(93, 256);
            this.TabEffectPanel.Name = "TabEffectPanel";
            this.TabEffectPanel.Size = new System.Drawing.Size(643, 74);
            this.TabEffectPanel.TabIndex = 192;
            this.TabEffectPanel.Visible = false;
            // 
            // EffectSaturation_Track
            // 
            this.EffectSaturation_Track.AlwayChangeValue = true;
            this.EffectSaturation_Track.AlwayShowProgressBtn = true;
            this.EffectSaturation_Track.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.EffectSaturation_Track.CanChangeProgressByMouse = true;
            this.EffectSaturation_Track.ElementOffset_X = 5;
            this.EffectSaturation_Track.ForeColor = System.Drawing.Color.Transparent;
            this.EffectSaturation_Track.ForeImage = null;
            this.EffectSaturation_Track.Location = new System.Drawing.Point(400, 8);
            this.EffectSaturation_Track.MaxValue = ((long)(100));
            this.EffectSaturation_Track.Name = "EffectSaturation_Track";
            this.EffectSaturation_Track.ProgressBackImage = null;
            this.EffectSaturation_Track.ProgressHeight = 5;
            this.EffectSaturation_Track.ProgressWidth = 85;
            this.EffectSaturation_Track.Size = new System.Drawing.Size(95, 11);
            this.EffectSaturation_Track.TabIndex = 218;
            this.EffectSaturation_Track.Value = ((long)(0));
            this.EffectSaturation_Track.ValueBtnColor = System.Drawing.Color.Red;
            this.EffectSaturation_Track.ValueBtnImage = null;
            this.EffectSaturation_Track.ValueBtnRectangle = new System.Drawing.Rectangle(1, 0, 11, 11);
            this.EffectSaturation_Track.ValueImageBtnDefault = null;
            this.EffectSaturation_Track.ValueImageBtnDisabled = null;
            this.EffectSaturation_Track.ValueImageBtnDown = null;
            this.EffectSaturation_Track.ValueImageBtnOn = null;
            this.EffectSaturation_Track.ValueChanged += new System.EventHandler(this.EffectValue_Track_ValueChanged);
            // 
            // EffectContrast_Track
            // 
            this.EffectContrast_Track.AlwayChangeValue = true;
            this.EffectContrast_Track.AlwayShowProgressBtn = true;
            this.EffectContrast_Track.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.EffectContrast_Track.CanChangeProgressByMouse = true;
            this.EffectContrast_Track.ElementOffset_X = 5;
            this.EffectContrast_Track.ForeColor = System.Drawing.Color.Transparent;
            this.EffectContrast_Track.ForeImage = null;
            this.EffectContrast_Track.Location = new System.Drawing.Point(235, 8);
            this.EffectContrast_Track.MaxValue = ((long)(100));
            this.EffectContrast_Track.Name = "EffectContrast_Track";
            this.EffectContrast_Track.ProgressBackImage = null;
            this.EffectContrast_Track.ProgressHeight = 5;
            this.EffectContrast_Track.ProgressWidth = 85;
            this.EffectContrast_Track.Size = new System.Drawing.Size(95, 11);
            this.EffectContrast_Track.TabIndex = 217;
            this.EffectContrast_Track.Value = ((long)(0));
            this.EffectContrast_Track.ValueBtnColor = System.Drawing.Color.Red;
            this.EffectContrast_Track.ValueBtnImage = null;
            this.EffectContrast_Track.ValueBtnRectangle = new System.Drawing.Rectangle(1, 0, 11, 11);
            this.EffectContrast_Track.ValueImageBtnDefault = null;
            this.EffectContrast_Track.ValueImageBtnDisabled = null;
            this.EffectContrast_Track.ValueImageBtnDown = null;
            this.EffectContrast_Track.ValueImageBtnOn = null;
            this.EffectContrast_Track.ValueChanged += new System.EventHandler(this.EffectValue_Track_ValueChanged);
            // 
            // EffectBright_Track
            // 
            this.EffectBright_Track.AlwayChangeValue = true;
            this.EffectBright_Track.AlwayShowProgressBtn = true;
            this.EffectBright_Track.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.EffectBright_Track.CanChangeProgressByMouse = true;
            this.EffectBright_Track.ElementOffset_X = 5;
            this.EffectBright_Track.ForeColor = System.Drawing.Color.Transparent;
            this.EffectBright_Track.ForeImage = null;
            this.EffectBright_Track.Location = new System.Drawing.Point(74, 7);
            this.EffectBright_Track.MaxValue = ((long)(100));
            this.EffectBright_Track.Name = "EffectBright_Track";
            this.EffectBright_Track.ProgressBackImage = null;
            this.EffectBright_Track.ProgressHeight = 5;
            this.EffectBright_Track.ProgressWidth = 85;
            this.EffectBright_Track.Size = new System.Drawing.Size(95, 11);
            this.EffectBright_Track.TabIndex = 216;
            this.EffectBright_Track.Value = ((long)(0));
            this.EffectBright_Track.ValueBtnColor = System.Drawing.Color.Red;
            this.EffectBright_Track.ValueBtnImage = null;
            this.EffectBright_Track.ValueBtnRectangle = new System.Drawing.Rectangle(1, 0, 11, 11);
            this.EffectBright_Track.ValueImageBtnDefault = null;
            this.EffectBright_Track.ValueImageBtnDisabled = null;
            this.EffectBright_Track.ValueImageBtnDown = null;
            this.EffectBright_Track.ValueImageBtnOn = null;
            this.EffectBright_Track.ValueChanged += new System.EventHandler(this.EffectValue_Track_ValueChanged);
            // 
            // EffectResetBtn
            // 
            this.EffectResetBtn.BackColor = System.Drawing.Color.Transparent;
            imageType12.DisableImage = null;
            imageType12.DownImage = null;
            imageType12.HoverImage = null;
            imageType12.NormalImage = null;
            imageType12.UpImage = null;
            this.EffectResetBtn.BackControlImage = imageType12;
            this.EffectResetBtn.ButtonState = null;
            this.EffectResetBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.EffectResetBtn.DisabledImage = null;
            this.EffectResetBtn.DownImage = null;
            this.EffectResetBtn.HoverImage = null;
            this.EffectResetBtn.Location = new System.Drawing.Point(552, 39);
            this.EffectResetBtn.Name = "EffectResetBtn";
            this.EffectResetBtn.NormalImage = null;
            this.EffectResetBtn.Size = new System.Drawing.Size(66, 16);
            this.EffectResetBtn.TabIndex = 215;
            this.EffectResetBtn.TabStop = false;
            this.EffectResetBtn.Text = "Reset";
            this.EffectResetBtn.UpImage = null;
            this.EffectResetBtn.Click += new System.EventHandler(this.EffectResetBtn_Click);
            // 
            // BrightLab
            // 
            this.BrightLab.BackColor = System.Drawing.Color.Transparent;
            this.BrightLab.Location = new System.Drawing.Point(27, 7);
            this.BrightLab.Name = "BrightLab";
            this.BrightLab.Size = new System.Drawing.Size(58, 12);
            this.BrightLab.TabIndex = 173;
            this.BrightLab.Text = "Bright";
            // 
            // DepthLab
            // 
            this.DepthLab.Location = new System.Drawing.Point(248, 14);
            this.DepthLab.Name = "DepthLab";
            this.DepthLab.Size = new System.Drawing.Size(35, 13);
            this.DepthLab.TabIndex = 181;
            this.DepthLab.Text = "Depth";
            // 
            // Tab3DEffectPanel
            // 
            this.Tab3DEffectPanel.BackColor = System.Drawing.Color.Transparent;
            this.Tab3DEffectPanel.Controls.Add(this.EffectBox_3d);
            this.Tab3DEffectPanel.Controls.Add(this.EffectDepth_Track);
            this.Tab3DEffectPanel.Controls.Add(this.btn_effectReset3D);
            this.Tab3DEffectPanel.Controls.Add(this.EffectLab_3d);
            this.Tab3DEffectPanel.Controls.Add(this.DepthLab);
            this.Tab3DEffectPanel.Location = new System.Drawing.Point(93, 336);
            this.Tab3DEffectPanel.Name = "Tab3DEffectPanel";
            this.Tab3DEffectPanel.Size = new System.Drawing.Size(643, 62);
            this.Tab3DEffectPanel.TabIndex = 195;
            this.Tab3DEffectPanel.Visible = false;
            // 
            // EffectBox_3d
            // 
            this.EffectBox_3d.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.EffectBox_3d.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.EffectBox_3d.DropDownWidth = 121;
            this.EffectBox_3d.FormattingEnabled = true;
            this.EffectBox_3d.Greenred = null;
            this.EffectBox_3d.HeaderBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(135)))), ((int)(((byte)(136)))), ((int)(((byte)(136)))));
            this.EffectBox_3d.Location = new System.Drawing.Point(110, 15);
            this.EffectBox_3d.Name = "EffectBox_3d";
            this.EffectBox_3d.None = null;
            this.EffectBox_3d.Redblue = null;
            this.EffectBox_3d.SelectedItemColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(153)))), ((int)(((byte)(255)))));
            this.EffectBox_3d.ShowImage = false;
            this.EffectBox_3d.Size = new System.Drawing.Size(75, 22);
            this.EffectBox_3d.TabIndex = 220;
            this.EffectBox_3d.Yellowblue = null;
            this.EffectBox_3d.SelectedValueChanged += new System.EventHandler(this.EffectBox_3d_SelectedValueChanged);
            // 
            // EffectDepth_Track
            // 
            this.EffectDepth_Track.AlwayChangeValue = true;
            this.EffectDepth_Track.AlwayShowProgressBtn = true;
            this.EffectDepth_Track.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.EffectDepth_Track.CanChangeProgressByMouse = true;
            this.EffectDepth_Track.ElementOffset_X = 5;
            this.EffectDepth_Track.ForeColor = System.Drawing.Color.Transparent;
            this.EffectDepth_Track.ForeImage = null;
            this.EffectDepth_Track.Location = new System.Drawing.Point(299, 14);
            this.EffectDepth_Track.MaxValue = ((long)(100));
            this.EffectDepth_Track.Name = "EffectDepth_Track";
            this.EffectDepth_Track.ProgressBackImage = null;
            this.EffectDepth_Track.ProgressHeight = 5;
            this.EffectDepth_Track.ProgressWidth = 85;
            this.EffectDepth_Track.Size = new System.Drawing.Size(95, 11);
            this.EffectDepth_Track.TabIndex = 219;
            this.EffectDepth_Track.Value = ((long)(0));
            this.EffectDepth_Track.ValueBtnColor = System.Drawing.Color.Red;
            this.EffectDepth_Track.ValueBtnImage = null;
            this.EffectDepth_Track.ValueBtnRectangle = new System.Drawing.Rectangle(1, 0, 11, 11);
            this.EffectDepth_Track.ValueImageBtnDefault = null;
            this.EffectDepth_Track.ValueImageBtnDisabled = null;
            this.EffectDepth_Track.ValueImageBtnDown = null;
            this.EffectDepth_Track.ValueImageBtnOn = null;
            this.EffectDepth_Track.ValueChanged += new System.EventHandler(this.EffectDepth_Track_ValueChanged);
            // 
            // btn_effectReset3D
            // 
            this.btn_effectReset3D.BackColor = System.Drawing.Color.Transparent;
            imageType13.DisableImage = null;
            imageType13.DownImage = null;
            imageType13.HoverImage = null;
            imageType13.NormalImage = null;
            imageType13.UpImage = null;
            this.btn_effectReset3D.BackControlImage = imageType13;
            this.btn_effectReset3D.ButtonState = null;
            this.btn_effectReset3D.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_effectReset3D.DisabledImage = null;
            this.btn_effectReset3D.DownImage = null;
            this.btn_effectReset3D.HoverImage = null;
            this.btn_effectReset3D.Location = new System.Drawing.Point(552, 28);
            this.btn_effectReset3D.Name = "btn_effectReset3D";
            this.btn_effectReset3D.NormalImage = null;
            this.btn_effectReset3D.Size = new System.Drawing.Size(66, 16);
            this.btn_effectReset3D.TabIndex = 216;
            this.btn_effectReset3D.TabStop = false;
            this.btn_effectReset3D.Text = "Reset";
            this.btn_effectReset3D.UpImage = null;
            this.btn_effectReset3D.Click += new System.EventHandler(this.btn_effectReset3D_Click);
            // 
            // EffectLab_3d
            // 
            this.EffectLab_3d.Location = new System.Drawing.Point(21, 15);
            this.EffectLab_3d.Name = "EffectLab_3d";
            this.EffectLab_3d.Size = new System.Drawing.Size(66, 13);
            this.EffectLab_3d.TabIndex = 185;
            this.EffectLab_3d.Text = "3D Effect:";
            // 
            // StartTimer
            // 
            this.StartTimer.Enabled = true;
            this.StartTimer.Tick += new System.EventHandler(this.StartTimer_Tick);
            // 
            // PlayerTimeLab
            // 
            this.PlayerTimeLab.Location = new System.Drawing.Point(556, 168);
            this.PlayerTimeLab.Name = "PlayerTimeLab";
            this.PlayerTimeLab.Size = new System.Drawing.Size(85, 13);
            this.PlayerTimeLab.TabIndex = 194;
            this.PlayerTimeLab.Text = "PlayerTimeLab";
            // 
            // OutputPanel
            // 
            this.OutputPanel.BackColor = System.Drawing.Color.Transparent;
            this.OutputPanel.Location = new System.Drawing.Point(413, 75);
            this.OutputPanel.Name = "OutputPanel";
            this.OutputPanel.Size = new System.Drawing.Size(323, 65);
            this.OutputPanel.TabIndex = 193;
            // 
            // VideoTrack_TBar
            // 
            this.VideoTrack_TBar.AlwayChangeValue = false;
            this.VideoTrack_TBar.AlwayShowProgressBtn = true;
            this.VideoTrack_TBar.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.VideoTrack_TBar.CanChangeProgressByMouse = true;
            this.VideoTrack_TBar.ElementOffset_X = 5;
            this.VideoTrack_TBar.ForeColor = System.Drawing.Color.Transparent;
            this.VideoTrack_TBar.ForeImage = null;
            this.VideoTrack_TBar.Location = new System.Drawing.Point(459, 169);
            this.VideoTrack_TBar.MaxValue = ((long)(100));
            this.VideoTrack_TBar.Name = "VideoTrack_TBar";
            this.VideoTrack_TBar.ProgressBackImage = null;
            this.VideoTrack_TBar.ProgressHeight = 5;
            this.VideoTrack_TBar.ProgressWidth = 85;
            this.VideoTrack_TBar.Size = new System.Drawing.Size(95, 11);
            this.VideoTrack_TBar.TabIndex = 224;
            this.VideoTrack_TBar.Value = ((long)(0));
            this.VideoTrack_TBar.ValueBtnColor = System.Drawing.Color.Red;
            this.VideoTrack_TBar.ValueBtnImage = null;
            this.VideoTrack_TBar.ValueBtnRectangle = new System.Drawing.Rectangle(1, 0, 11, 11);
            this.VideoTrack_TBar.ValueImageBtnDefault = null;
            this.VideoTrack_TBar.ValueImageBtnDisabled = null;
            this.VideoTrack_TBar.ValueImageBtnDown = null;
            this.VideoTrack_TBar.ValueImageBtnOn = null;
            // 
            // OkBtn
            // 
            this.OkBtn.BackColor = System.Drawing.Color.Transparent;
            imageType14.DisableImage = null;
            imageType14.DownImage = null;
            imageType14.HoverImage = null;
            imageType14.NormalImage = null;
            imageType14.UpImage = null;
            this.OkBtn.BackControlImage = imageType14;
            this.OkBtn.ButtonState = null;
            this.OkBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.OkBtn.DisabledImage = null;
            this.OkBtn.DownImage = null;
            this.OkBtn.HoverImage = null;
            this.OkBtn.Location = new System.Drawing.Point(777, 234);
            this.OkBtn.Name = "OkBtn";
            this.OkBtn.NormalImage = null;
            this.OkBtn.Size = new System.Drawing.Size(66, 30);
            this.OkBtn.TabIndex = 218;
            this.OkBtn.TabStop = false;
            this.OkBtn.Text = "OK";
            this.OkBtn.UpImage = null;
            this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
            // 
            // TabAudioEffectBtn
            // 
            this.TabAudioEffectBtn.BackColor = System.Drawing.Color.Transparent;
            imageType15.DisableImage = null;
            imageType15.DownImage = null;
            imageType15.HoverImage = null;
            imageType15.NormalImage = null;
            imageType15.UpImage = null;
            this.TabAudioEffectBtn.BackControlImage = imageType15;
            this.TabAudioEffectBtn.ButtonState = null;
            this.TabAudioEffectBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.TabAudioEffectBtn.DisabledImage = null;
            this.TabAudioEffectBtn.DownImage = null;
            this.TabAudioEffectBtn.HoverImage = null;
            this.TabAudioEffectBtn.Location = new System.Drawing.Point(392, 168);
            this.TabAudioEffectBtn.Name = "TabAudioEffectBtn";
            this.TabAudioEffectBtn.NormalImage = null;
            this.TabAudioEffectBtn.Size = new System.Drawing.Size(66, 16);
            this.TabAudioEffectBtn.TabIndex = 213;
            this.TabAudioEffectBtn.TabStop = false;
            this.TabAudioEffectBtn.Text = "Audio";
            this.TabAudioEffectBtn.UpImage = null;
            this.TabAudioEffectBtn.Click += new System.EventHandler(this.TabAudioEffectBtn_Click);
            // 
            // TabWatermarkBtn
            // 
            this.TabWatermarkBtn.BackColor = System.Drawing.Color.Transparent;
            imageType16.DisableImage = null;
            imageType16.DownImage = null;
            imageType16.HoverImage = null;
            imageType16.NormalImage = null;
            imageType16.UpImage = null;
            this.TabWatermarkBtn.BackControlImage = imageType16;
            this.TabWatermarkBtn.ButtonState = null;
            this.TabWatermarkBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.TabWatermarkBtn.DisabledImage = null;
            this.TabWatermarkBtn.DownImage = null;
            this.TabWatermarkBtn.HoverImage = null;
            this.TabWatermarkBtn.Location = new System.Drawing.Point(320, 168);
            this.TabWatermarkBtn.Name = "TabWatermarkBtn";
            this.TabWatermarkBtn.NormalImage = null;
            this.TabWatermarkBtn.Size = new System.Drawing.Size(66, 16);
            this.TabWatermarkBtn.TabIndex = 212;
            this.TabWatermarkBtn.TabStop = false;
            this.TabWatermarkBtn.Text = "Watermark";
            this.TabWatermarkBtn.UpImage = null;
            this.TabWatermarkBtn.Click += new System.EventHandler(this.TabWatermarkBtn_Click);
            // 
            // Tab3DEffectBtn
            // 
            this.Tab3DEffectBtn.BackColor = System.Drawing.Color.Transparent;
            imageType17.DisableImage = null;
            imageType17.DownImage = null;
            imageType17.HoverImage = null;
            imageType17.NormalImage = null;
            imageType17.UpImage = null;
            this.Tab3DEffectBtn.BackControlImage = imageType17;
            this.Tab3DEffectBtn.ButtonState = null;
            this.Tab3DEffectBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Tab3DEffectBtn.DisabledImage = null;
            this.Tab3DEffectBtn.DownImage = null;
            this.Tab3DEffectBtn.HoverImage = null;
            this.Tab3DEffectBtn.Location = new System.Drawing.Point(248, 164);
            this.Tab3DEffectBtn.Name = "Tab3DEffectBtn";
            this.Tab3DEffectBtn.NormalImage = null;
            this.Tab3DEffectBtn.Size = new System.Drawing.Size(66, 16);
            this.Tab3DEffectBtn.TabIndex = 211;
            this.Tab3DEffectBtn.TabStop = false;
            this.Tab3DEffectBtn.Text = "3D Effect";
            this.Tab3DEffectBtn.UpImage = null;
            this.Tab3DEffectBtn.Click += new System.EventHandler(this.Tab3DEffectBtn_Click);
            // 
            // TabEffectBtn
            // 
            this.TabEffectBtn.BackColor = System.Drawing.Color.Transparent;
            imageType18.DisableImage = null;
            imageType18.DownImage = null;
            imageType18.HoverImage = null;
            imageType18.NormalImage = null;
            imageType18.UpImage = null;
            this.TabEffectBtn.BackControlImage = imageType18;
            this.TabEffectBtn.ButtonState = null;
            this.TabEffectBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.TabEffectBtn.DisabledImage = null;
            this.TabEffectBtn.DownImage = null;
            this.TabEffectBtn.HoverImage = null;
            this.TabEffectBtn.Location = new System.Drawing.Point(170, 167);
            this.TabEffectBtn.Name = "TabEffectBtn";
            this.TabEffectBtn.NormalImage = null;
            this.TabEffectBtn.Size = new System.Drawing.Size(66, 16);
            this.TabEffectBtn.TabIndex = 210;
            this.TabEffectBtn.TabStop = false;
            this.TabEffectBtn.Text = "Effect";
            this.TabEffectBtn.UpImage = null;
            this.TabEffectBtn.Click += new System.EventHandler(this.TabEffectBtn_Click);
            // 
            // TabCropBtn
            // 
            this.TabCropBtn.BackColor = System.Drawing.Color.Transparent;
            imageType19.DisableImage = null;
            imageType19.DownImage = null;
            imageType19.HoverImage = null;
            imageType19.NormalImage = null;
            imageType19.UpImage = null;
            this.TabCropBtn.BackControlImage = imageType19;
            this.TabCropBtn.ButtonState = null;
            this.TabCropBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.TabCropBtn.DisabledImage = null;
            this.TabCropBtn.DownImage = null;
            this.TabCropBtn.HoverImage = null;
            this.TabCropBtn.Location = new System.Drawing.Point(98, 164);
            this.TabCropBtn.Name = "TabCropBtn";
            this.TabCropBtn.NormalImage = null;
            this.TabCropBtn.Size = new System.Drawing.Size(66, 16);
            this.TabCropBtn.TabIndex = 209;
            this.TabCropBtn.TabStop = false;
            this.TabCropBtn.Text = "Crop";
            this.TabCropBtn.UpImage = null;
            this.TabCropBtn.Click += new System.EventHandler(this.TabCropBtn_Click);
            // 
            // AntiClockwiseVideoBtn
            // 
            this.AntiClockwiseVideoBtn.BackColor = System.Drawing.Color.Transparent;
            imageType20.DisableImage = null;
            imageType20.DownImage = null;
            imageType20.HoverImage = null;
            imageType20.NormalImage = null;
            imageType20.UpImage = null;
            this.AntiClockwiseVideoBtn.BackControlImage = imageType20;
            this.AntiClockwiseVideoBtn.ButtonState = null;
            this.AntiClockwiseVideoBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.AntiClockwiseVideoBtn.DisabledImage = null;
            this.AntiClockwiseVideoBtn.DownImage = null;
            this.AntiClockwiseVideoBtn.HoverImage = null;
            this.AntiClockwiseVideoBtn.Location = new System.Drawing.Point(565, 145);
            this.AntiClockwiseVideoBtn.Name = "AntiClockwiseVideoBtn";
            this.AntiClockwiseVideoBtn.NormalImage = null;
            this.AntiClockwiseVideoBtn.Size = new System.Drawing.Size(66, 16);
            this.AntiClockwiseVideoBtn.TabIndex = 208;
            this.AntiClockwiseVideoBtn.TabStop = false;
            this.AntiClockwiseVideoBtn.UpImage = null;
            this.AntiClockwiseVideoBtn.Click += new System.EventHandler(this.AntiClockwiseVideoBtn_Click);
            // 
            // ClockwiseVideoBtn
            // 
            this.ClockwiseVideoBtn.BackColor = System.Drawing.Color.Transparent;
            imageType21.DisableImage = null;
            imageType21.DownImage = null;
            imageType21.HoverImage = null;
            imageType21.NormalImage = null;
            imageType21.UpImage = null;
            this.ClockwiseVideoBtn.BackControlImage = imageType21;
            this.ClockwiseVideoBtn.ButtonState = null;
            this.ClockwiseVideoBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ClockwiseVideoBtn.DisabledImage = null;
            this.ClockwiseVideoBtn.DownImage = null;
            this.ClockwiseVideoBtn.HoverImage = null;
            this.ClockwiseVideoBtn.Location = new System.Drawing.Point(479, 145);
            this.ClockwiseVideoBtn.Name = "ClockwiseVideoBtn";
            this.ClockwiseVideoBtn.NormalImage = null;
            this.ClockwiseVideoBtn.Size = new System.Drawing.Size(66, 16);
            this.ClockwiseVideoBtn.TabIndex = 207;
            this.ClockwiseVideoBtn.TabStop = false;
            this.ClockwiseVideoBtn.UpImage = null;
            this.ClockwiseVideoBtn.Click += new System.EventHandler(this.ClockwiseVideoBtn_Click);
            // 
            // VerticalVideoBtn
            // 
            this.VerticalVideoBtn.BackColor = System.Drawing.Color.Transparent;
            imageType22.DisableImage = null;
            imageType22.DownImage = null;
            imageType22.HoverImage = null;
            imageType22.NormalImage = null;
            imageType22.UpImage = null;
            this.VerticalVideoBtn.BackControlImage = imageType22;
            this.VerticalVideoBtn.ButtonState = null;
            this.VerticalVideoBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.VerticalVideoBtn.DisabledImage = null;
            this.VerticalVideoBtn.DownImage = null;
            this.VerticalVideoBtn.HoverImage = null;
            this.VerticalVideoBtn.Location = new System.Drawing.Point(392, 146);
            this.VerticalVideoBtn.Name = "VerticalVideoBtn";
            this.VerticalVideoBtn.NormalImage = null;
            this.VerticalVideoBtn.Size = new System.Drawing.Size(66, 16);
            this.VerticalVideoBtn.TabIndex = 206;
            this.VerticalVideoBtn.TabStop = false;
            this.VerticalVideoBtn.UpImage = null;
            this.VerticalVideoBtn.Click += new System.EventHandler(this.VerticalVideoBtn_Click);
            // 
            // HorizontalVideoBtn
            // 
            this.HorizontalVideoBtn.BackColor = System.Drawing.Color.Transparent;
            imageType23.DisableImage = null;
            imageType23.DownImage = null;
            imageType23.HoverImage = null;
            imageType23.NormalImage = null;
            imageType23.UpImage = null;
            this.HorizontalVideoBtn.BackControlImage = imageType23;
            this.HorizontalVideoBtn.ButtonState = null;
            this.HorizontalVideoBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.HorizontalVideoBtn.DisabledImage = null;
            this.HorizontalVideoBtn.DownImage = null;
            this.HorizontalVideoBtn.HoverImage = null;
            this.HorizontalVideoBtn.Location = new System.Drawing.Point(320, 145);
            this.HorizontalVideoBtn.Name = "HorizontalVideoBtn";
            this.HorizontalVideoBtn.NormalImage = null;
            this.HorizontalVideoBtn.Size = new System.Drawing.Size(66, 16);
            this.HorizontalVideoBtn.TabIndex = 205;
            this.HorizontalVideoBtn.TabStop = false;
            this.HorizontalVideoBtn.UpImage = null;
            this.HorizontalVideoBtn.Click += new System.EventHandler(this.HorizontalVideoBtn_Click);
            // 
            // StopBtn
            // 
            this.StopBtn.BackColor = System.Drawing.Color.Transparent;
            imageType24.DisableImage = null;
            imageType24.DownImage = null;
            imageType24.HoverImage = null;
            imageType24.NormalImage = null;
            imageType24.UpImage = null;
            this.StopBtn.BackControlImage = imageType24;
            this.StopBtn.ButtonState = null;
            this.StopBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.StopBtn.DisabledImage = null;
            this.StopBtn.DownImage = null;
            this.StopBtn.HoverImage = null;
            this.StopBtn.Location = new System.Drawing.Point(248, 145);
            this.StopBtn.Name = "StopBtn";
            this.StopBtn.NormalImage = null;
            this.StopBtn.Size = new System.Drawing.Size(66, 16);
            this.StopBtn.TabIndex = 204;
            this.StopBtn.TabStop = false;
            this.StopBtn.UpImage = null;
            this.StopBtn.Click += new System.EventHandler(this.StopBtn_Click);
            // 
            // ResumeBtn
            // 
            this.ResumeBtn.BackColor = System.Drawing.Color.Transparent;
            imageType25.DisableImage = null;
            imageType25.DownImage = null;
            imageType25.HoverImage = null;
            imageType25.NormalImage = null;
            imageType25.UpImage = null;
            this.ResumeBtn.BackControlImage = imageType25;
            this.ResumeBtn.ButtonState = null;
            this.ResumeBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ResumeBtn.DisabledImage = null;
            this.ResumeBtn.DownImage = null;
            this.ResumeBtn.HoverImage = null;
            this.ResumeBtn.Location = new System.Drawing.Point(170, 145);
            this.ResumeBtn.Name = "ResumeBtn";
            this.ResumeBtn.NormalImage = null;
            this.ResumeBtn.Size = new System.Drawing.Size(66, 16);
            this.ResumeBtn.TabIndex = 203;
            this.ResumeBtn.TabStop = false;
            this.ResumeBtn.UpImage = null;
            this.ResumeBtn.Click += new System.EventHandler(this.Pause_Click);
            // 
            // PlayBtn
            // 
            this.PlayBtn.BackColor = System.Drawing.Color.Transparent;
            imageType26.DisableImage = null;
            imageType26.DownImage = null;
            imageType26.HoverImage = null;
            imageType26.NormalImage = null;
            imageType26.UpImage = null;
            this.PlayBtn.BackControlImage = imageType26;
            this.PlayBtn.ButtonState = null;
            this.PlayBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.PlayBtn.DisabledImage = null;
            this.PlayBtn.DownImage = null;
            this.PlayBtn.HoverImage = null;
            this.PlayBtn.Location = new System.Drawing.Point(98, 145);
            this.PlayBtn.Name = "PlayBtn";
            this.PlayBtn.NormalImage = null;
            this.PlayBtn.Size = new System.Drawing.Size(66, 16);
            this.PlayBtn.TabIndex = 202;
            this.PlayBtn.TabStop = false;
            this.PlayBtn.UpImage = null;
            this.PlayBtn.Click += new System.EventHandler(this.PlayBtn_Click);
            // 
            // OriginalPanel
            // 
            this.OriginalPanel.BackColor = System.Drawing.Color.Transparent;
            this.OriginalPanel.Location = new System.Drawing.Point(145, 76);
            this.OriginalPanel.Name = "OriginalPanel";
            this.OriginalPanel.Size = new System.Drawing.Size(267, 63);
            this.OriginalPanel.TabIndex = 201;
            // 
            // ExitBtn
            // 
            this.ExitBtn.BackColor = System.Drawing.Color.Transparent;
            imageType27.DisableImage = null;
            imageType27.DownImage = null;
            imageType27.HoverImage = null;
            imageType27.NormalImage = null;
            imageType27.UpImage = null;
            this.ExitBtn.BackControlImage = imageType27;
            this.ExitBtn.ButtonState = null;
            this.ExitBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ExitBtn.DisabledImage = null;
            this.ExitBtn.DownImage = null;
            this.ExitBtn.HoverImage = null;
            this.ExitBtn.Location = new System.Drawing.Point(838, 7);
            this.ExitBtn.Name = "ExitBtn";
            this.ExitBtn.NormalImage = null;
            this.ExitBtn.Size = new System.Drawing.Size(37, 28);
            this.ExitBtn.TabIndex = 200;
            this.ExitBtn.TabStop = false;
            this.ExitBtn.UpImage = null;
            this.ExitBtn.Click += new System.EventHandler(this.ExitBtn_Click);
            // 
            // MinBtn
            // 
            this.MinBtn.BackColor = System.Drawing.Color.Transparent;
            imageType28.DisableImage = null;
            imageType28.DownImage = null;
            imageType28.HoverImage = null;
            imageType28.NormalImage = null;
            imageType28.UpImage = null;
            this.MinBtn.BackControlImage = imageType28;
            this.MinBtn.ButtonState = null;
            this.MinBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.MinBtn.DisabledImage = null;
            this.MinBtn.DownImage = null;
            this.MinBtn.HoverImage = null;
            this.MinBtn.Location = new System.Drawing.Point(777, 7);
            this.MinBtn.Name = "MinBtn";
            this.MinBtn.NormalImage = null;
            this.MinBtn.Size = new System.Drawing.Size(36, 27);
            this.MinBtn.TabIndex = 199;
            this.MinBtn.TabStop = false;
            this.MinBtn.UpImage = null;
            this.MinBtn.Click += new System.EventHandler(this.MinBtn_Click);
            // 
            // Cancel_Btn
            // 
            this.Cancel_Btn.BackColor = System.Drawing.Color.Transparent;
            imageType29.DisableImage = null;
            imageType29.DownImage = null;
            imageType29.HoverImage = null;
            imageType29.NormalImage = null;
            imageType29.UpImage = null;
            this.Cancel_Btn.BackControlImage = imageType29;
            this.Cancel_Btn.ButtonState = null;
            this.Cancel_Btn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Cancel_Btn.DisabledImage = null;
            this.Cancel_Btn.DownImage = null;
            this.Cancel_Btn.HoverImage = null;
            this.Cancel_Btn.Location = new System.Drawing.Point(777, 289);
            this.Cancel_Btn.Name = "Cancel_Btn";
            this.Cancel_Btn.NormalImage = null;
            this.Cancel_Btn.Size = new System.Drawing.Size(66, 30);
            this.Cancel_Btn.TabIndex = 225;
            this.Cancel_Btn.TabStop = false;
            this.Cancel_Btn.Text = "Cancel";
            this.Cancel_Btn.UpImage = null;
            this.Cancel_Btn.Click += new System.EventHandler(this.ExitBtn_Click);
            // 
            // btnAntiClockwiseWatermark
            // 
            this.btnAntiClockwiseWatermark.BackColor = System.Drawing.Color.Transparent;
            imageType30.DisableImage = null;
            imageType30.DownImage = null;
            imageType30.HoverImage = null;
            imageType30.NormalImage = null;
            imageType30.UpImage = null;
            this.btnAntiClockwiseWatermark.BackControlImage = imageType30;
            this.btnAntiClockwiseWatermark.ButtonState = null;
            this.btnAntiClockwiseWatermark.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAntiClockwiseWatermark.DisabledImage = null;
            this.btnAntiClockwiseWatermark.DownImage = null;
            this.btnAntiClockwiseWatermark.HoverImage = null;
            this.btnAntiClockwiseWatermark.Location = new System.Drawing.Point(415, 41);
            this.btnAntiClockwiseWatermark.Name = "btnAntiClockwiseWatermark";
            this.btnAntiClockwiseWatermark.NormalImage = null;
            this.btnAntiClockwiseWatermark.Size = new System.Drawing.Size(26, 16);
            this.btnAntiClockwiseWatermark.TabIndex = 229;
            this.btnAntiClockwiseWatermark.TabStop = false;
            this.btnAntiClockwiseWatermark.UpImage = null;
            this.btnAntiClockwiseWatermark.Click += new System.EventHandler(this.btnAntiClockwiseWatermark_Click);
            // 
            // btnClockwiseWatermark
            // 
            this.btnClockwiseWatermark.BackColor = System.Drawing.Color.Transparent;
            imageType31.DisableImage = null;
            imageType31.DownImage = null;
            imageType31.HoverImage = null;
            imageType31.NormalImage = null;
            imageType31.UpImage = null;
            this.btnClockwiseWatermark.BackControlImage = imageType31;
            this.btnClockwiseWatermark.ButtonState = null;
            this.btnClockwiseWatermark.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClockwiseWatermark.DisabledImage = null;
            this.btnClockwiseWatermark.DownImage = null;
            this.btnClockwiseWatermark.HoverImage = null;
            this.btnClockwiseWatermark.Location = new System.Drawing.Point(389, 41);
            this.btnClockwiseWatermark.Name = "btnClockwiseWatermark";
            this.btnClockwiseWatermark.NormalImage = null;
            this.btnClockwiseWatermark.Size = new System.Drawing.Size(26, 16);
            this.btnClockwiseWatermark.TabIndex = 228;
            this.btnClockwiseWatermark.TabStop = false;
            this.btnClockwiseWatermark.UpImage = null;
            this.btnClockwiseWatermark.Click += new System.EventHandler(this.btnClockwiseWatermark_Click);
            // 
            // btnVerticalWatermark
            // 
            this.btnVerticalWatermark.BackColor = System.Drawing.Color.Transparent;
            imageType32.DisableImage = null;
            imageType32.DownImage = null;
            imageType32.HoverImage = null;
            imageType32.NormalImage = null;
            imageType32.UpImage = null;
            this.btnVerticalWatermark.BackControlImage = imageType32;
            this.btnVerticalWatermark.ButtonState = null;
            this.btnVerticalWatermark.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnVerticalWatermark.DisabledImage = null;
            this.btnVerticalWatermark.DownImage = null;
            this.btnVerticalWatermark.HoverImage = null;
            this.btnVerticalWatermark.Location = new System.Drawing.Point(363, 42);
            this.btnVerticalWatermark.Name = "btnVerticalWatermark";
            this.btnVerticalWatermark.NormalImage = null;
            this.btnVerticalWatermark.Size = new System.Drawing.Size(26, 16);
            this.btnVerticalWatermark.TabIndex = 227;
            this.btnVerticalWatermark.TabStop = false;
            this.btnVerticalWatermark.UpImage = null;
            this.btnVerticalWatermark.Click += new System.EventHandler(this.btnVerticalWatermark_Click);
            // 
            // btnHorizontalWatermark
            // 
            this.btnHorizontalWatermark.BackColor = System.Drawing.Color.Transparent;
            imageType33.DisableImage = null;
            imageType33.DownImage = null;
            imageType33.HoverImage = null;
            imageType33.NormalImage = null;
            imageType33.UpImage = null;
            this.btnHorizontalWatermark.BackControlImage = imageType33;
            this.btnHorizontalWatermark.ButtonState = null;
            this.btnHorizontalWatermark.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnHorizontalWatermark.DisabledImage = null;
            this.btnHorizontalWatermark.DownImage = null;
            this.btnHorizontalWatermark.HoverImage = null;
            this.btnHorizontalWatermark.Location = new System.Drawing.Point(337, 41);
            this.btnHorizontalWatermark.Name = "btnHorizontalWatermark";
            this.btnHorizontalWatermark.NormalImage = null;
            this.btnHorizontalWatermark.Size = new System.Drawing.Size(26, 16);
            this.btnHorizontalWatermark.TabIndex = 226;
            this.btnHorizontalWatermark.TabStop = false;
            this.btnHorizontalWatermark.UpImage = null;
            this.btnHorizontalWatermark.Click += new System.EventHandler(this.btnHorizontalWatermark_Click);
            // 
            // Edit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(898, 654);
            this.Controls.Add(this.Cancel_Btn);
            this.Controls.Add(this.VideoTrack_TBar);
            this.Controls.Add(this.OkBtn);
            this.Controls.Add(this.TabAudioEffectBtn);
            this.Controls.Add(this.TabWatermarkBtn);
            this.Controls.Add(this.Tab3DEffectBtn);
            this.Controls.Add(this.TabEffectBtn);
            this.Controls.Add(this.TabCropBtn);
            this.Controls.Add(this.AntiClockwiseVideoBtn);
            this.Controls.Add(this.ClockwiseVideoBtn);
            this.Controls.Add(this.VerticalVideoBtn);
            this.Controls.Add(this.HorizontalVideoBtn);
            this.Controls.Add(this.StopBtn);
            this.Controls.Add(this.ResumeBtn);
            this.Controls.Add(this.PlayBtn);
            this.Controls.Add(this.OriginalPanel);
            this.Controls.Add(this.ExitBtn);
            this.Controls.Add(this.MinBtn);
            this.Controls.Add(this.TabWatermarkPanel);
            this.Controls.Add(this.TitleLab);
            this.Controls.Add(this.TabAudioEffectPanel);
            this.Controls.Add(this.TabCropPanel);
            this.Controls.Add(this.TabEffectPanel);
            this.Controls.Add(this.Tab3DEffectPanel);
            this.Controls.Add(this.PlayerTimeLab);
            this.Controls.Add(this.OutputPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Edit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.EditForm_FormClosed);
            this.Load += new System.EventHandler(this.EditForm_Load);
            this.Controls.SetChildIndex(this.pic_main, 0);
            this.Controls.SetChildIndex(this.OutputPanel, 0);
            this.Controls.SetChildIndex(this.PlayerTimeLab, 0);
            this.Controls.SetChildIndex(this.Tab3DEffectPanel, 0);
            this.Controls.SetChildIndex(this.TabEffectPanel, 0);
            this.Controls.SetChildIndex(this.TabCropPanel, 0);
            this.Controls.SetChildIndex(this.TabAudioEffectPanel, 0);
            this.Controls.SetChildIndex(this.TitleLab, 0);
            this.Controls.SetChildIndex(this.TabWatermarkPanel, 0);
            this.Controls.SetChildIndex(this.MinBtn, 0);
            this.Controls.SetChildIndex(this.ExitBtn, 0);
            this.Controls.SetChildIndex(this.OriginalPanel, 0);
            this.Controls.SetChildIndex(this.PlayBtn, 0);
            this.Controls.SetChildIndex(this.ResumeBtn, 0);
            this.Controls.SetChildIndex(this.StopBtn, 0);
            this.Controls.SetChildIndex(this.HorizontalVideoBtn, 0);
            this.Controls.SetChildIndex(this.VerticalVideoBtn, 0);
            this.Controls.SetChildIndex(this.ClockwiseVideoBtn, 0);
            this.Controls.SetChildIndex(this.AntiClockwiseVideoBtn, 0);
            this.Controls.SetChildIndex(this.TabCropBtn, 0);
            this.Controls.SetChildIndex(this.TabEffectBtn, 0);
            this.Controls.SetChildIndex(this.Tab3DEffectBtn, 0);
            this.Controls.SetChildIndex(this.TabWatermarkBtn, 0);
            this.Controls.SetChildIndex(this.TabAudioEffectBtn, 0);
            this.Controls.SetChildIndex(this.OkBtn, 0);
            this.Controls.SetChildIndex(this.VideoTrack_TBar, 0);
            this.Controls.SetChildIndex(this.Cancel_Btn, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pic_main)).EndInit();
            this.pic_main.ResumeLayout(false);
            this.TabWatermarkPanel.ResumeLayout(false);
            this.TabWatermarkPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ApplytoallBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WaterFontBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImageWaterBtn)).EndInit();
            this.TabAudioEffectPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SetFadeOutDownBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SetFadeOutUpBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SetFadeInDownBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SetFadeInUpBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_addVol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_subVol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_audioReset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ShowFadeOutPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ShowFadeInPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightNum)).EndInit();
            this.TabCropPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CropResetBtn)).EndInit();
            this.TabEffectPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.EffectResetBtn)).EndInit();
            this.Tab3DEffectPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btn_effectReset3D)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OkBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabAudioEffectBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabWatermarkBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tab3DEffectBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabEffectBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabCropBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AntiClockwiseVideoBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClockwiseVideoBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VerticalVideoBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HorizontalVideoBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StopBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResumeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PlayBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExitBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cancel_Btn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAntiClockwiseWatermark)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClockwiseWatermark)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnVerticalWatermark)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnHorizontalWatermark)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
