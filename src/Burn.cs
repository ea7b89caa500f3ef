using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace daltavik.client.DVDCreater
{
    public partial class Burn : CustControls.FormBase
    {
    }
}
