// Stand-in for the Shockwave Flash ActiveX control (AxShockwaveFlashObjects), which Mono cannot host.
// It is a plain control: it shows and hides as the program asks and plays nothing.
using System.ComponentModel;
using System.Windows.Forms;

namespace AxShockwaveFlashObjects
{
    public class AxShockwaveFlash : Control, ISupportInitialize
    {
        public AxShockwaveFlash()
        {
        }

        public AxHost.State OcxState { get; set; }

        public string Movie { get; set; }

        public bool Playing { get; private set; }

        public void Play()
        {
            Playing = true;
        }

        public void Stop()
        {
            Playing = false;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
