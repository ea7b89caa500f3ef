using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CustControls
{
    public partial class DRMLabel : System.Windows.Forms.Label
    {
    }
}
