using System;

namespace Calranex.CtiOs.Util
{
	/// <summary>
	/// A thin wrapper around the shared LogManager. Every Logger uses the same instance, so a mask
	/// set through one Logger applies to all of them.
	/// </summary>
	public class Logger
	{
		/// <summary>
		/// The LEVEL constants group the mask bits by byte. The low byte holds critical, warning
		/// and event/request bits. The second byte holds method bits. The top byte holds argument,
		/// packet, dump, threading and connection bits.
		/// </summary>
		public const int TRACE_LEVEL_MAJOR			= 0x000000ff;
		public const int TRACE_LEVEL_EVENT_REQ		= 0x0000ff00;
		public const int TRACE_LEVEL_METHOD			= 0x00ff0000;
		/// <summary>
		/// unchecked is needed because 0xff000000 is larger than int.MaxValue, so the value is
		/// stored as a negative int.
		/// </summary>
		public const int TRACE_LEVEL_MEMORY			= unchecked((int)0xff000000);
			                                         			                                         //11111111 000000000000000000000000
		public const int TRACE_MASK_ALWAYS					= 0x00000000; 		// always write to log (internal for debug info)
		/// <summary>
		/// A mask counts as enabled only when all of its bits are set. For example,
		/// CRITICAL|WARNING (0x3) passes only if both bits are on.
		/// </summary>
		public const int TRACE_MASK_CRITICAL				= 0x00000001; 		// log message plus stack trace
		public const int TRACE_MASK_WARNING					= 0x00000002; 		// log message plus stack trace

		public const int TRACE_MASK_EVT_REQ_HIGH			= 0x00000004; 		// n/a
		public const int TRACE_MASK_EVT_REQ_HIGH_PARM		= 0x00000008; 		// n/a
		public const int TRACE_MASK_EVT_REQ_AVG				= 0x00000010; 		// n/a
		public const int TRACE_MASK_EVT_REQ_AVG_PARM		= 0x00000020; 		// n/a
		public const int TRACE_MASK_EVT_REQ_LOW				= 0x00000040; 		// n/a
		public const int TRACE_MASK_EVT_REQ_LOW_PARM		= 0x00000080; 		// n/a

		public const int TRACE_MASK_METHOD_HIGH				= 0x00000100; 		// show all methods and return values
		public const int TRACE_MASK_METHOD_HIGH_LOGIC		= 0x00000200; 		// show all methods and return values
		public const int TRACE_MASK_METHOD_AVG				= 0x00000400; 		// show methods signatures and values but not return values
		public const int TRACE_MASK_METHOD_AVG_LOGIC		= 0x00000800; 		// show methods signatures and values but not return values
		public const int TRACE_MASK_METHOD_LOW				= 0x00001000; 		// show signatures only
		public const int TRACE_MASK_METHOD_LOW_LOGIC		= 0x00002000; 		// show signatures only

		public const int TRACE_MASK_REFCOUNTING				= 0x00800000;		// reference counting
		public const int TRACE_MASK_ARGS_METHODS			= 0x01000000; 		// dump method arguments
		public const int TRACE_MASK_ARGS_LOGIC				= 0x02000000; 		// dump method arguments

		public const int TRACE_MASK_PACKETS_METHODS			= 0x04000000; 		// dump packets of method calls
		public const int TRACE_MASK_PACKETS_LOGIC			= 0x08000000; 		// dump packets of method calls

		public const int TRACE_MASK_SERIALIZE_DUMP			= 0x10000000; 		// serialize/deserialize dump
		public const int TRACE_MASK_SOCKETS_DUMP			= 0x20000000; 		// dump sockets interactions

		/// <summary>
		/// This bit also makes every message that passes get a "{thread} " prefix.
		/// </summary>
		public const int TRACE_MASK_THREADING				= 0x40000000; 		// threading
		/// <summary>
		/// unchecked because bit 31 is the int sign bit.
		/// </summary>
		public const int TRACE_MASK_CONNECTION				= unchecked((int)0x80000000); // connection

		private const int MAX_BUFFER_LEN = 16384;	// 16k

		LogManager m_LogManager = null;

		public Logger()
		{
			// Creates the shared manager on first use and reuses it afterwards.
			m_LogManager = LogManager.Instance();
		}

		public virtual int GetTraceMask()
		{
			return m_LogManager.GetTraceMask();
		}

		public virtual void SetTraceMask(int traceMask)
		{
			m_LogManager.SetTraceMask(traceMask);
		}

		public virtual bool IsTraceMaskEnabled(int traceMask)
		{
			return m_LogManager.IsTraceMaskEnabled(traceMask);
		}

		/// <summary>
		/// Listeners are added to the one shared event, so they receive messages traced through any
		/// Logger.
		/// </summary>
		public void AddLogListener( LogManager.LogEventHandler listener )
		{
			m_LogManager.ProcessLogEvent += listener;
		}

		public void RemoveLogListener( LogManager.LogEventHandler rListener )
		{
			m_LogManager.ProcessLogEvent -= rListener;
		}

		/// <summary> Writes into the log stream the requested message.
		/// </summary>
		/// <param name="traceMask">specifies trace mask type..
		/// </param>
		/// <param name="traceMessage">message to be written.
		/// </param>
		public virtual int Trace(int traceMask, System.String traceMessage) 
		{
			// Returns 0 when listeners were notified without error, otherwise -1.
			return m_LogManager.Trace(traceMask, traceMessage);
		}
	}
}
