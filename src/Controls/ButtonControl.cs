using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace daltavik.Controls
{
    public partial class ButtonControl : System.Windows.Forms.UserControl
    {
        public string ButtonState { get; set; }
        public string Caption { get; set; }
        public bool LabHint { get; set; }
        public Image MouDisabled { get; set; }
        public Image MouDisabledChange { get; set; }
        public Image MouMouseDown { get; set; }
        public Image MouMouseDownChange { get; set; }
        public Image MouMouseOn { get; set; }
        public Image MouMouseOnChange { get; set; }
        public Image MouNormal { get; set; }
        public Image MouNormalChange { get; set; }
    }
}
