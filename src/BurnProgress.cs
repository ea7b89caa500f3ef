/*
 * Combines the progress of several stages into one total on a fixed 0 to 10000 scale. Each stage
 * begun with SetCurrent claims a percent share of that scale, and the stage's own value, clamped
 * to its max, fills that share on top of the shares already used by earlier stages. Setting
 * CurrentValue raises CurrentValueChanged and then recomputes TotalValue, which raises
 * TotalValueChanged; SetCurrent also raises CurrentInfoChanged once the new stage is in place.
 */
using System;

namespace daltavik.client.DVDCreater
{
    class BurnProgress
    {
        /// <summary>
        /// Resolution of the total. Stage shares are kept in these units, and TotalMax is set to
        /// this value in the constructor and never changes.
        /// </summary>
        private const int _DEFAULT_PROCESS_SCALE = 10000;
        private int _totalMax;
        private int _totalValue;
        private int _currentMax;
        private int _currentValue;
        private int _currentScale;
        private string _currentName;
        /// <summary>
        /// Sum of the shares of stages that a later stage has replaced; it never shrinks.
        /// </summary>
        private int _useScale = 0;

        public event EventHandler CurrentValueChanged;
        public event EventHandler TotalValueChanged;
        public event EventHandler CurrentInfoChanged;

        public BurnProgress()
        {
            _totalMax = _DEFAULT_PROCESS_SCALE;
        }

        public int CurrentScale
        {
            get
            {
                return _currentScale;
            }
            set
            {
                if (value < 1)
                {
                    value = 1;
                }
                // The percent becomes a share of 10000, e.g. 25 gives 2500, capped so the used
                // part (with the outgoing stage's share) plus the new share stays within 10000.
                int newScale = value * _DEFAULT_PROCESS_SCALE / 100;
                if (_useScale + _currentScale + newScale > _DEFAULT_PROCESS_SCALE)
                {
                    newScale = _DEFAULT_PROCESS_SCALE - _useScale - _currentScale;
                }
                // The outgoing stage's share counts as used only here. For example, stages of 40
                // then 70 percent leave UseScale at 4000, and the second share is capped to 6000.
                _useScale += _currentScale;
                _currentScale = newScale;
            }
        }

        public int UseScale
        {
            get { return _useScale; }
        }

        public string CurrentName
        {
            get
            {
                return _currentName;
            }
            set
            {
                _currentName = value;
            }
        }

        public int TotalMax
        {
            get
            {
                return _totalMax;
            }
        }

        public int TotalValue
        {
            get
            {
                return _totalValue;
            }
            set
            {
                _totalValue = value;
                OnTotalValueChanged(new EventArgs());
            }
        }

        public int CurrentMax
        {
            get
            {
                return _currentMax;
            }
            set
            {
                _currentMax = value;
            }
        }

        public int CurrentValue
        {
            get
            {
                return _currentValue;
            }
            set
            {
                // Values are clamped to 0..CurrentMax before being stored and reported, so a
                // caller can overshoot without pushing the total past the stage's share.
                if (value > CurrentMax)
                {
                    value = CurrentMax;
                }
                if (value < 0)
                {
                    value = 0;
                }
                _currentValue = value;
                OnCurrentValueChanged(new EventArgs());
            }
        }

        protected void OnCurrentValueChanged(EventArgs e)
        {
            if (this.CurrentValueChanged != null)
            {
                this.CurrentValueChanged(this, e);
            }
            // Maps the stage's fraction into its share and adds the earlier shares. For example,
            // share 2500, UseScale 5000 and value 100 of 200 give 2500*100/200 + 5000 = 6250, and
            // 6250*10000/10000 = 6250.
            TotalValue = ((CurrentScale * CurrentValue / CurrentMax) + UseScale) * TotalMax / _DEFAULT_PROCESS_SCALE;
        }

        protected void OnTotalValueChanged(EventArgs e)
        {
            if (this.TotalValueChanged != null)
            {
                this.TotalValueChanged(this, e);
            }
        }

        public void SetCurrent(string currentName, int currentMax, int currentScale)
        {
            CurrentName = currentName;
            // CurrentMax is set before CurrentValue because both the clamp and the total formula
            // read it.
            CurrentMax = currentMax;
            CurrentScale = currentScale;
            CurrentValue = 0;
            // Puts the total exactly at the used shares, which is where the new stage begins.
            TotalValue = UseScale * TotalMax / _DEFAULT_PROCESS_SCALE;
            if (this.CurrentInfoChanged != null)
            {
                this.CurrentInfoChanged(this, new EventArgs());
            }
        }
    }
}
