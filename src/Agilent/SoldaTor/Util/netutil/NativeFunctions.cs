/*
 * Installs a CBT hook on the calling thread that renames the control with ID 2 in every window
 * activated on that thread. SubClassMessagebox stores the text and installs the hook, and
 * UnsubClassMessagebox removes it. Until then, each activation goes through DialogHookProc.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace Agilent.SoldaTor.Util.netutil
{
    class NativeFunctions
    {
        [DllImport("kernel32.dll")]
        public static extern uint GetCurrentThreadId();

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int CallNextHookEx(int idHook, int nCode, IntPtr wParam, IntPtr lParam);
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern bool UnhookWindowsHookEx(int idHook);

        public delegate int HookProc(int nCode, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int SetWindowsHookEx(int idHook, HookProc lpfn, IntPtr hInstance, int threadId);

        public const long WH_CBT = 5;
        public const long HCBT_ACTIVATE = 5;
        public const int ID_BUT_CANCEL = 2;

        /// <summary>
        /// The hook handle from SetWindowsHookEx, passed on in every CallNextHookEx and to
        /// UnhookWindowsHookEx.
        /// </summary>
        private static int _hook = 0;
        private static string s_cancelButtonReplaceText;

        [DllImport("user32.dll")]
        public static extern bool SetDlgItemText(IntPtr hWnd, int nIDDlgItem, string lpString);

        [DllImport("user32.dll")]
        public static extern IntPtr SetActiveWindow(IntPtr hWnd);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern void SwitchToThisWindow(IntPtr hWnd, bool fAltTab);

        [DllImport("hputil02.dll", CharSet = CharSet.Auto)]
        public static extern void Get_ShortPath([Out] StringBuilder pszOut, string szPath, int iNewLen, int iStartLen);

        [DllImport("hpchro00.dll", CharSet = CharSet.Auto)]
        public static extern Int16 GetMethodFromSigHeader(IntPtr hCp, string szFullDataPath, [In, Out] StringBuilder pszMethodName, Int32 size);

        /// <summary>
        /// Keeping the delegate in a static field stops the garbage collector from freeing it while
        /// native code still calls it.
        /// </summary>
        private static HookProc dlgHookProc; 
        static int DialogHookProc(int nCode, IntPtr wParam, IntPtr lParam)
        {
            // Negative codes must be passed on untouched, as the hook chain requires.
            if (nCode < 0)
            {
                return CallNextHookEx(_hook, nCode, wParam, lParam);
            }

            if (nCode == HCBT_ACTIVATE)
            {
		        // For HCBT_ACTIVATE, wParam is the handle of the window being activated.
		        SetDlgItemText(wParam, ID_BUT_CANCEL, s_cancelButtonReplaceText);
            }

	        return CallNextHookEx(_hook, nCode, wParam, lParam);
        }
        
        public static void SubClassMessagebox(string cancelButtonReplaceText)
        {
            s_cancelButtonReplaceText = cancelButtonReplaceText;
            dlgHookProc = DialogHookProc;
            // The hInstance is zero, and the current thread ID keeps the hook local to this
            // thread.
            _hook = SetWindowsHookEx((int)WH_CBT, dlgHookProc, IntPtr.Zero, (int)GetCurrentThreadId());
        }

        public static void UnsubClassMessagebox()
        {
            // The hook stays active until this is called, so a call is needed after each
            // SubClassMessagebox.
            UnhookWindowsHookEx(_hook);
        }
    }
}
