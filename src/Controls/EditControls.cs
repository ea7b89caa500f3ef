using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace daltavik.Controls.EditControls
{
    public partial class PlayProgressBar : System.Windows.Forms.UserControl
    {
        public event EventHandler ValueChanged;
        public long Value { get; set; }
        public long MaxValue { get; set; }
        public bool AlwayChangeValue { get; set; }
        public bool AlwayShowProgressBtn { get; set; }
        public bool CanChangeProgressByMouse { get; set; }
        public int ElementOffset_X { get; set; }
        public Image ForeImage { get; set; }
        public Image ProgressBackImage { get; set; }
        public int ProgressHeight { get; set; }
        public int ProgressWidth { get; set; }
        public Color ValueBtnColor { get; set; }
        public Image ValueBtnImage { get; set; }
        public Rectangle ValueBtnRectangle { get; set; }
        public Image ValueImageBtnDefault { get; set; }
        public Image ValueImageBtnDisabled { get; set; }
        public Image ValueImageBtnDown { get; set; }
        public Image ValueImageBtnOn { get; set; }
    }

    public partial class NewCombobox : System.Windows.Forms.ComboBox
    {
        public Color HeaderBorderColor { get; set; }
        public Color SelectedItemColor { get; set; }
        public bool ShowImage { get; set; }
        public Image None { get; set; }
        public Image Redblue { get; set; }
        public Image Greenred { get; set; }
        public Image Yellowblue { get; set; }
        public Image[] imageArr { get { throw new NotImplementedException(); } }
    }

    public partial class NewComboboxItem
    {
        public int Value { get; set; }
        public string Text { get; set; }
        public Image Image { get; set; }
    }

    public partial class NewRadioButton : System.Windows.Forms.RadioButton
    {
        public Image checkRadioBtn { get; set; }
        public Image UnCheckRadioBtn { get; set; }
        public Image NoBtnDisabled { get; set; }
        public Image NoBtnMouseDown { get; set; }
        public Image NoBtnMouseOn { get; set; }
        public Image NoBtnNormal { get; set; }
        public Image YesBtnDisabled { get; set; }
        public Image YesBtnMouseDown { get; set; }
        public Image YesBtnMouseOn { get; set; }
        public Image YesBtnNormal { get; set; }
    }

    public partial class DoubleBufferedPanel : System.Windows.Forms.Panel
    {
    }
}
