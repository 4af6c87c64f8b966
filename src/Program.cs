/*
 * Starts the program's message loop with the main task form.
 */
using System.Windows.Forms;

namespace Simple_Nested_Outlook_Tasks_CSharp
{
    static class Program
    {
        static void Main()
        {
            Application.Run(new frmSNOT());
        }
    }
}
