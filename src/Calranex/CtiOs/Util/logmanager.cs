/*
 * Keeps one shared trace mask per process and passes each enabled trace message to every
 * subscribed handler. Logger instances all forward to the single instance from Instance(). Trace
 * checks the message's mask against the current mask and, if threading tracing is on, prefixes the
 * thread name before raising the event.
 */
using System;
using System.Diagnostics;

namespace Calranex.CtiOs.Util
{
	public class LogManager
	{
		protected internal int m_currentTraceMask;

		private LogEventHandler LogEventBridge;

		public delegate void LogEventHandler(object eventSender, LogEventArgs args);

		public event LogEventHandler ProcessLogEvent
		{
			add 
			{
				lock(this) 
				{
					LogEventBridge += value; 
				}
			}
			remove 
			{ 
				lock(this) 
				{
					LogEventBridge -= value; 
				} 
			}
		}

		protected internal LogManager()
		{
			// The default mask is critical, warning and high event/request tracing, which is 0x7.
			SetTraceMask(Logger.TRACE_MASK_CRITICAL | Logger.TRACE_MASK_WARNING | Logger.TRACE_MASK_EVT_REQ_HIGH);
		}

		public static LogManager Instance()
		{
			lock(m_cs) 
			{
				if (m_LogManager == null) 
					m_LogManager = new LogManager();

				return m_LogManager;
			}
		}

		// caller may be mutli-threaded
		public virtual int Trace(int traceMask, System.String traceMessage)
		{
			int rCode = -1;
			System.Threading.Thread currentThread = null;
			System.String currentThreadName = null;
			LogEventArgs eventArgs;

			// A null message returns -1 without checking the mask.
			if (null == traceMessage) return rCode;

			lock(m_cs)
			{
				if (true == IsTraceMaskEnabled(traceMask))
				{
					#region Check if time stamp and thread id should be attached to the output
					if (true == IsTraceMaskEnabled(Logger.TRACE_MASK_THREADING))
					{
						currentThread = System.Threading.Thread.CurrentThread;
					
						if (null == currentThread.Name)
						{
							// An unnamed thread is shown by its hash code instead of its name.
							currentThreadName = currentThread.GetHashCode().ToString(System.Globalization.CultureInfo.CurrentCulture);
						}
						else
						{
							currentThreadName = currentThread.Name;
						}

						traceMessage = "{" + currentThreadName + "} " + traceMessage;
					}
					#endregion
				
					eventArgs = new LogEventArgs( traceMessage );
				
					if (null != LogEventBridge) 
					{
						try 
						{
							LogEventBridge(this, eventArgs);
							// The result is 0 only when handlers ran without throwing. Otherwise
							// it is -1: the mask is off, there are no listeners, or a handler
							// threw.
							rCode = 0;
						}
						catch (Exception tcEx) 
						{
							System.Console.Out.WriteLine("LogManager::Trace exception: {0}", tcEx.ToString()); 
						}
					}
				}
			}

			return rCode;
		}

		public virtual int GetTraceMask()
		{
			int ov;
			lock(m_cs)
			{
				ov = m_currentTraceMask;
			}
			return ov;
		}

		public virtual void SetTraceMask(int traceMask)
		{
			lock(m_cs)
			{
				m_currentTraceMask = traceMask;
			}
		}

		public virtual bool IsTraceMaskEnabled(int traceMask)
		{
			bool ov = false;

			lock(m_cs)
			{
				// Every requested bit must be set. With mask 0x7, 0x3 passes and 0x9 fails. A mask
				// of 0 always passes.
				ov = (m_currentTraceMask & traceMask) == traceMask;
			}

			return ov;
		}




		protected internal static LogManager m_LogManager = null;
		/// <summary>
		/// This string is the lock object for the singleton, the mask and Trace.
		/// </summary>
		protected internal static System.String m_cs = "LogManagerStaticCS";
	}
}
