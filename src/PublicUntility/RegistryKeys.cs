using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PublicUntility
{
    public partial class RegistryKeys
    {
        public RegistryKeys(string hive) { }
        public string GetRegVal(string keyPath, string valueName, string defaultValue) { throw new NotImplementedException(); }
    }
}
