using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using daltavik.Controls;
using PublicUntility;

namespace daltavik.client.DVDCreater
{
    /// <summary>
    /// Builds the disc: on a worker thread it converts the titles, draws and converts the menus
    /// (unless disabled), authors the DVD folder and burns it or writes the ISO, showing the overall
    /// and the current stage's progress. Closes with Yes on success, No on failure and Cancel when
    /// the user stopped it.
    /// </summary>
    public partial class Burn : CustControls.FormBase
    {
        private BurnProgress _progress = new BurnProgress();
        private IProcessor _current;
        private Thread _worker;
        private bool _isCancel;
        private bool _isSucceed;
        private bool _isFinished;

        public Burn()
        {
            InitializeComponent();
            FaceManager.FaceOption.LoadFaceForFormBase(this);
            this.Total_Lab.Parent = this.pic_main;
            this.Total_PB.Parent = this.pic_main;
            this.Current_Lab.Parent = this.pic_main;
            this.Current_PB.Parent = this.pic_main;
            this.Cancel_Btn.Parent = this.pic_main;
        }

        private void Burn_Load(object sender, EventArgs e)
        {
            _worker = new Thread(BuildDisc);
            _worker.IsBackground = true;
            _worker.Start();
            timerProgress.Start();
        }

        private void BuildDisc()
        {
            try
            {
                _isSucceed = RunStages();
            }
            catch (Exception ex)
            {
                Trace.WriteLine("[Error] Failed to build the disc, error:" + ex.Message);
            }
            this.BeginInvoke(new Action(Finish));
        }

        /// <summary>
        /// Runs the stages in order; false as soon as one fails or the user cancels.
        /// </summary>
        private bool RunStages()
        {
            ConvertOption option = CreateConvertOption();
            bool withMenu = ParamLists.objDVDUIOption.disableMenu != 1;
            bool isIso = ParamLists.objDVDUIOption.burnType == 3;

            CreateVOB vob = new CreateVOB(option);
            if (!RunStage(vob, withMenu ? 40 : 55, vob.StartCreate))
            {
                return false;
            }
            if (withMenu)
            {
                CreatePicture picture = new CreatePicture();
                if (!RunStage(picture, 5, picture.StartCreate))
                {
                    return false;
                }
                CreateMenu menu = new CreateMenu(option);
                bool isMenuCreated = false;
                if (!RunStage(menu, 15, delegate { isMenuCreated = menu.StrtCreate(); }) || !isMenuCreated)
                {
                    return false;
                }
            }
            CreateDVDFolder folder = new CreateDVDFolder();
            // The stage does not report the engine's result; the DVD folder it leaves does.
            if (!RunStage(folder, 10, folder.StartCreate) || !File.Exists(ParamLists.ConvertPath + "dvdVideo\\VIDEO_TS\\VIDEO_TS.IFO"))
            {
                return false;
            }
            BurnDVDOrISO burn = new BurnDVDOrISO(!isIso);
            // For an ISO a new image in BurnPath is checked as well.
            int isoCount = isIso ? Directory.GetFiles(ParamLists.BurnPath, "*.iso").Length : 0;
            bool isBurned = false;
            if (!RunStage(burn, 100, delegate { isBurned = burn.StartBurn(); }) || !isBurned)
            {
                return false;
            }
            return !isIso || Directory.GetFiles(ParamLists.BurnPath, "*.iso").Length > isoCount;
        }

        /// <summary>
        /// Makes stage the current one with scale percent of the overall bar, then runs it on this
        /// thread. Returns false when the user cancelled.
        /// </summary>
        private bool RunStage(IProcessor stage, int scale, Action start)
        {
            if (_isCancel)
            {
                return false;
            }
            this.Invoke(new Action(delegate
            {
                _progress.SetCurrent(stage.GetProcessorName(), stage.GetTotal(), scale);
                _current = stage;
            }));
            Trace.WriteLine("[Info] Start stage: " + stage.GetProcessorName() + ".");
            start();
            return !_isCancel;
        }

        private static ConvertOption CreateConvertOption()
        {
            ConvertOption option = new ConvertOption();
            bool isNtsc = ParamLists.objDVDUIOption.dvdTVStandard == 1;
            option.width = 720;
            option.height = isNtsc ? 480 : 576;
            option.aspect = ParamLists.objDVDUIOption.dvdAspect;
            if (!isNtsc)
            {
                option.frame_rate_num = 25;
                option.frame_rate_den = 1;
            }
            else if (ffPlayer.NativeConstants.Is24fts)
            {
                option.frame_rate_num = 24000;
                option.frame_rate_den = 1001;
            }
            else
            {
                option.frame_rate_num = 30000;
                option.frame_rate_den = 1001;
            }
            return option;
        }

        private void timerProgress_Tick(object sender, EventArgs e)
        {
            if (_current == null)
            {
                return;
            }
            try
            {
                _progress.CurrentValue = _current.GetCurrentValue();
            }
            catch (Exception ex)
            {
                // The stages divide by the total duration or the menu count.
                Trace.WriteLine("[Warning] Failed to read the progress, error:" + ex.Message);
            }
            Total_PB.Value = _progress.TotalValue;
            Total_Lab.Text = "Total: " + (_progress.TotalValue * 100 / _progress.TotalMax) + "%";
            Current_PB.Maximum = _progress.CurrentMax;
            Current_PB.Value = _progress.CurrentValue;
            Current_Lab.Text = _progress.CurrentName;
        }

        private void Cancel_Btn_Click(object sender, EventArgs e)
        {
            _isCancel = true;
            Cancel_Btn.Enabled = false;
            if (_current != null)
            {
                _current.Stop();
            }
        }

        private void Burn_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing while the stages run only stops them; Finish closes the form.
            if (!_isFinished)
            {
                e.Cancel = true;
                Cancel_Btn_Click(null, null);
            }
        }

        private void Finish()
        {
            _isFinished = true;
            timerProgress.Stop();
            Trace.WriteLine("[Info] Disc build finished, success=" + _isSucceed + ", cancelled=" + _isCancel + ".");
            this.DialogResult = _isCancel ? DialogResult.Cancel : (_isSucceed ? DialogResult.Yes : DialogResult.No);
            this.Close();
        }
    }
}
