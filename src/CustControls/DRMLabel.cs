using System;
using System.Drawing;
using System.Windows.Forms;

namespace CustControls
{
    /// <summary>
    /// Label with a transparent background, so the skin picture behind it shows through.
    /// </summary>
    public partial class DRMLabel : System.Windows.Forms.Label
    {
        public DRMLabel()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true);
            BackColor = Color.Transparent;
            AutoSize = true;
        }

        /// <summary>
        /// The label fits its text unless a form says otherwise.
        /// </summary>
        [System.ComponentModel.DefaultValue(true)]
        public override bool AutoSize
        {
            get { return base.AutoSize; }
            set { base.AutoSize = value; }
        }
    }
}
