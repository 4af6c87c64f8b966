// Stand-in for the soft input panel of Windows Mobile (Microsoft.WindowsCE.Forms.InputPanel).
// This machine has a keyboard, so the panel only keeps whether it is shown.
namespace Microsoft.WindowsCE.Forms
{
    public class InputPanel
    {
        public bool Enabled { get; set; }
    }
}
