/*
 * Declares kernel32 P/Invoke entry points for trimming the current process's working set and for
 * asking Windows to keep the system or display awake.
 */
using System;
using System.Runtime.InteropServices;

namespace NemoSDK.Win32
{
    class WinApi
    {
        /// <summary>
        /// Flags combine with bitwise OR, and Continus keeps the requested state in force until a
        /// later call changes it.
        /// </summary>
        [System.FlagsAttribute]
        public enum ExecutionFlag : uint
        {
            System = 0x00000001,
            Display = 0x00000002,
            Continus = 0x80000000,
        }

        [DllImport("Kernel32.dll", EntryPoint = "K32EmptyWorkingSet", CharSet = CharSet.Auto)]
        public static extern int K32EmptyWorkingSet(IntPtr hProcess);

        [DllImport("Kernel32.dll", EntryPoint = "GetCurrentProcess", CharSet = CharSet.Auto)]
        public static extern IntPtr GetCurrentProcess();

        [DllImport("kernel32.dll")]
        public static extern uint SetThreadExecutionState(ExecutionFlag flags);

    }
}
