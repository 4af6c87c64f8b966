using System;
using System.Runtime.InteropServices;

namespace Simple_Nested_Outlook_Tasks_CSharp
{
    /// <summary>
    /// The process information that CreateProcess fills in, in the kernel's field order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class ProcessInfo
    {
        public IntPtr hProcess;
        public IntPtr hThread;
        public int dwProcessId;
        public int dwThreadId;
    }
}
