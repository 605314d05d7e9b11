// Stand-in for the host's WinSDKLib and DopApiLib: a message queue of the stand-in's own with
// message windows to dispatch to, and the register store's queue that posts a message back
// once no register of its library is locked.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Agilent.SoldaTor.Util.DopFacade;
using Agilent.SoldaTor.Util.WinSDKLib;

namespace Agilent.SoldaTor.Util.WinSDKLib
{
	public struct MSG
	{
		public int hwnd;
		public int message;
		public int wParam;
		public int lParam;
	}

	public delegate bool MessageHandler(ref Message m);

	/// <summary>A window that only receives messages, handing each to OnMessage.</summary>
	public class MessageWindow : IDisposable
	{
		private static int s_lastHandle = 0x1000;
		internal static readonly Dictionary<IntPtr, MessageWindow> Windows = new Dictionary<IntPtr, MessageWindow>();

		public readonly IntPtr Handle;
		public MessageHandler OnMessage;

		public MessageWindow()
		{
			Handle = (IntPtr)Interlocked.Increment(ref s_lastHandle);
			lock (Windows) Windows[Handle] = this;
		}

		public void Dispose()
		{
			lock (Windows) Windows.Remove(Handle);
		}
	}

	public static class WinSDK
	{
		private const int WM_QUIT = 0x12;
		private static readonly Queue<MSG> s_queue = new Queue<MSG>();

		internal static void PostMessage(MSG msg)
		{
			lock (s_queue)
			{
				s_queue.Enqueue(msg);
				Monitor.PulseAll(s_queue);
			}
		}

		/// <summary>Waits for the next message; false for WM_QUIT.</summary>
		public static bool GetMessage(ref MSG msg, IntPtr hWnd, int filterMin, int filterMax)
		{
			lock (s_queue)
			{
				while (s_queue.Count == 0)
					Monitor.Wait(s_queue);
				msg = s_queue.Dequeue();
			}
			return msg.message != WM_QUIT;
		}

		public static bool TranslateMessage(ref MSG msg)
		{
			return false;
		}

		public static int DispatchMessage(ref MSG msg)
		{
			MessageWindow window;
			lock (MessageWindow.Windows)
				MessageWindow.Windows.TryGetValue((IntPtr)msg.hwnd, out window);
			if (window == null || window.OnMessage == null)
				return 0;
			Message m = Message.Create((IntPtr)msg.hwnd, msg.message, (IntPtr)msg.wParam, (IntPtr)msg.lParam);
			return window.OnMessage(ref m) ? 1 : 0;
		}

		/// <summary>Keyboard and mouse messages.</summary>
		public static bool IsUserUiInputMessage(MSG msg)
		{
			return (msg.message >= 0x100 && msg.message <= 0x109) || (msg.message >= 0x200 && msg.message <= 0x20E);
		}
	}
}

namespace Agilent.SoldaTor.Util.DopApiLib
{
	public static class DopApi
	{
		private static readonly List<KeyValuePair<int, MSG>> s_waiting = new List<KeyValuePair<int, MSG>>();

		/// <summary>Posts the message to its window once no register of the library is locked.</summary>
		public static void RegPutIntoQueue(int regLibId, MSG msg)
		{
			lock (s_waiting) s_waiting.Add(new KeyValuePair<int, MSG>(regLibId, msg));
			RegistersUnlocked(regLibId);
		}

		internal static void RegistersUnlocked(int regLibId)
		{
			List<MSG> ready = new List<MSG>();
			lock (s_waiting)
			{
				if (RegLib.IsAnyLocked(regLibId)) return;
				foreach (KeyValuePair<int, MSG> entry in s_waiting)
					if (entry.Key == regLibId)
						ready.Add(entry.Value);
				s_waiting.RemoveAll(e => e.Key == regLibId);
			}
			foreach (MSG msg in ready)
				WinSDK.PostMessage(msg);
		}
	}
}
