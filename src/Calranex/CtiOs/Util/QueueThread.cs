using System;
using System.Collections;
using System.Threading;

namespace Calranex.CtiOs.Util
{
	
	/// <summary> Implements a message pump running on a background thread
	/// 
	/// 
	/// </summary>
	public class QueueThread : SupportClass.ThreadClass
	{
		
		/// <summary>
		/// Trace-level masks passed to LogManager.IsTraceMaskEnabled; they are set in InitBlock,
		/// not here, so they hold zero until the constructor runs.
		/// </summary>
		public int METHODS;
		public int LOGIC;
		public int CRIT;
		public int WARN;
		
		private System.Collections.ArrayList m_Q;
		private System.String m_sClass;
		private bool m_bQFlushing = false;
		private bool m_bQIsFlushed = false;
		private System.String m_sQFlush;
        private LogManager m_log=null;
		private void  InitBlock()
		{
			METHODS = System.Int32.MinValue + 0x1000;
			LOGIC = System.Int32.MinValue + 0x2000;
			CRIT = System.Int32.MinValue + 1;
			WARN = System.Int32.MinValue + 2;
			// Items are always taken from index 0 and appended at the end, so the list works as a
			// FIFO queue.
			m_Q = new System.Collections.ArrayList(10);
			// Monitor lock object shared by FlushQ, WaitFlushed and Run; it is separate from the
			// lock on this, which guards the queue itself, and a new string, so that no other
			// queue shares it.
			m_sQFlush = new System.String("SyncObj to Flush QueueThread".ToCharArray());
		}
		
		public QueueThread()
		{
			InitBlock();
			Name = ".NETCIL: QThd(" + GetHashCode() + "):";
			m_sClass = Calranex.CtiOs.Util.Utility_Methods.GetSimpleClassName(this);
			this.IsBackground = true; // makes THREAD exit upon app exit.
			LOG(METHODS, "Started QueueThread(" + GetHashCode() + ")");
		}
		
		protected internal virtual void  LOG(int iTraceLevel, System.String sMessage)
		{
			// The logger is fetched on the first call, so LOG works even when it is called from
			// the constructor.
			if(m_log== null)m_log = LogManager.Instance();
			if (m_log != null && m_log.IsTraceMaskEnabled(iTraceLevel))
				m_log.Trace( iTraceLevel, m_sClass + "(" + GetHashCode() + ")." + sMessage);
		}
		
		/// <summary> Called by clients or other threads to send messages to this queue
		/// 
		/// </summary>
		public virtual bool Post(System.Object QItem)
		{
			try
			{
				System.Threading.Monitor.Enter(this);

				// Once flushing has started, new items are refused and the caller gets false.
				if (m_bQFlushing)
				{
					LOG(LOGIC, "PutMessage, Queue being flushed, returning");
					return false;
				}

				LOG(LOGIC, "PutMessage, Adding element to queue and notifying receiver");
				m_Q.Add(QItem);
				
				// This wakes GetQItem, which waits on the same monitor.
				System.Threading.Monitor.PulseAll(this);
				return true;
			}
			finally
			{
				if (null != System.Threading.Thread.CurrentThread.Name)
					LOG(METHODS, "Thread" + System.Threading.Thread.CurrentThread.Name + " QueueThread.Post exiting ...");
				else
					LOG(METHODS, "Thread <unnamed>: QueueThread.Post exiting ...");

				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary> Implement me if creating a QueueThread
		/// The calling context should expect to handle exceptions, nulls etc
		/// 
		/// </summary>
		public virtual void  ServiceQueue(System.Object QItem)
		{
			LOG(LOGIC, "ServiceQueue, Got message.");
			if (null == QItem)
			{
				LOG(LOGIC, "ServiceQueue, Got NULL message.");
			}
			else
			{
				LOG(LOGIC, "ServiceQueue, Got message.");
			}
		}
		
		private bool GetQItem()
		{
			try
			{
				System.Threading.Monitor.Enter(this);
				LOG(LOGIC, "GetQItem, Checking queue status");
				// The loop also ends when flushing is set, even if the queue is empty.
				while (m_Q.Count == 0 && !m_bQFlushing )
				{
					LOG(LOGIC, "GetQItem, Waiting for item to be added to queue");
                    System.Threading.Monitor.Wait(this);
				}
				System.Object QItem = m_Q[0];
				
				if (null != QItem)
				{
					LOG(LOGIC, "GetQItem, Taking item from front of queue");
				}
				else
				{
					LOG(LOGIC, "GetQItem, Taking NULL item from front of queue");
				}
				
				// Remove deletes the first equal element, which is the one just read from index 0.
				if (m_Q.Contains(QItem))
					m_Q.Remove(QItem);
				
				// The handler runs while the queue lock is held, so Post callers block until it
				// returns. A handler that throws loses only its own item; the pump goes on.
				try
				{
					ServiceQueue(QItem);
				}
				catch (System.Exception e) when (!(e is System.Threading.ThreadInterruptedException))
				{
					LOG(CRIT, "GetQItem, ServiceQueue failed: " + Calranex.CtiOs.Util.Utility_Methods.GetExceptionDetails(e));
				}
				
				// A null item is the stop marker posted by FlushQ; seeing it starts flushing.
				if (null == QItem)
				{
					m_bQFlushing = true;
					return false;
				}
				
				return true;
			}
			finally
			{
				if (null != System.Threading.Thread.CurrentThread.Name)
					LOG(METHODS, "Thread" + System.Threading.Thread.CurrentThread.Name + " QueueThread.GetQItem exiting ...");
				else
					LOG(METHODS, "Thread <unnamed> QueueThread.GetQItem exiting ...");
				System.Threading.Monitor.Exit(this);
			}
		}
		
		/// <summary> Flushes the queue and signals the queue should be terminated.
		/// 
		/// </summary>
		public virtual void  FlushQ()
		{
			try
			{
				System.Threading.Monitor.Enter(m_sQFlush);

				LOG(LOGIC, "FlushQ, Posting null message to signal Queue stop");
				// Post is called before the flag is set, so the null marker is still accepted.
				Post(null);
				LOG(LOGIC, "FlushQ, Setting Queue flush signal");
				lock (this)
				{
					// WaitFlushed callers are woken by Run once the queue has been served to the end.
					if (m_bQIsFlushed == false && m_bQFlushing == false)
					{
						m_bQFlushing = true;
					}
				}
			}
			finally
			{
				if (null != System.Threading.Thread.CurrentThread.Name)
					LOG(METHODS, "Thread" + System.Threading.Thread.CurrentThread.Name + " QueueThread.FlushQ exiting ...");
				else
					LOG(METHODS, "Thread <unnamed> QueueThread.FlushQ exiting ...");
				System.Threading.Monitor.Exit(m_sQFlush);
			}
		}
		
		public virtual bool WaitFlushed(long lMilliseconds)
		{
			try
			{
				System.Threading.Monitor.Enter(m_sQFlush);

				// -1 means wait with no limit; any other negative value becomes 0, which only
				// checks the current state.
				if (lMilliseconds == -1)
				{
					LOG(LOGIC, "WaitFlushed, Waiting INFINITELY on QueueThread to be flushed");
				}
				else
				{
					lMilliseconds = lMilliseconds < 0?0:lMilliseconds;
					LOG(LOGIC, "WaitOnMultipleEvents, Waiting " + lMilliseconds + "on QueueThread to be flushed");
				}
				
				if (m_bQIsFlushed == false)
				{
					LOG(LOGIC, "WaitFlushed, Waiting for Queue to flush");
					try
					{
						if (lMilliseconds == -1)
							System.Threading.Monitor.Wait(m_sQFlush);
						else
							System.Threading.Monitor.Wait(m_sQFlush, System.TimeSpan.FromMilliseconds(System.Convert.ToDouble(lMilliseconds)));
						
						// Waking on a timeout leaves the flag unset, so the method returns false.
						if (m_bQIsFlushed == false)
						{
							return false;
						}
						return true;
					}
					catch (System.Threading.ThreadInterruptedException e)
					{
						LOG(CRIT, "Thread" + ((System.Threading.Thread.CurrentThread.Name != null)?System.Threading.Thread.CurrentThread.Name:" <unnamed>") + " Aborted...");
						LOG(CRIT, "Exception caught: " + Calranex.CtiOs.Util.Utility_Methods.GetExceptionDetails(e));
						return false;
					}
				}
				return true;
			}
			finally
			{
				if (null != System.Threading.Thread.CurrentThread.Name)
					LOG(METHODS, "Thread" + System.Threading.Thread.CurrentThread.Name + " QueueThread. exiting ...");
				else
					LOG(METHODS, "Thread <unnamed> QueueThread. exiting ...");
				System.Threading.Monitor.Exit(m_sQFlush);
			}
		}
		
		public override void  Run()
		{
			bool bExitRun = false;
			LOG(LOGIC, "Run, Starting queue monitor thread");
			do 
			{
				try
				{
					lock (this)
					{
						// When the null marker is taken, the thread marks the queue flushed and
						// leaves the loop.
						if (!GetQItem() && m_bQFlushing)
						{
							bExitRun = true;
							m_bQIsFlushed = true;
							continue;
						}
					}
					lock (this)
					{
						if (m_Q.Count == 0 && m_bQFlushing)
						{
							LOG(LOGIC, "run, Queue empty, and flush flag set");
							bExitRun = true;
							m_bQIsFlushed = true;
						}
					}
				}
				catch (System.Threading.ThreadInterruptedException e)
				{
					LOG(LOGIC, "Run, Caught exception: " + Calranex.CtiOs.Util.Utility_Methods.GetExceptionDetails(e));
					lock (this)
					{
						// On interrupt the thread exits only if the queue is empty; otherwise it
						// keeps serving items.
						if (m_Q.Count == 0)
						{
							LOG(LOGIC, "Run, Queue empty, Exiting");
							bExitRun = true;
							m_bQIsFlushed = true;
						}
					}
				}
			}
			while (!bExitRun);
			
			// The queue is now marked flushed; this wakes every WaitFlushed caller.
			lock (m_sQFlush) System.Threading.Monitor.PulseAll(m_sQFlush);
			LOG(LOGIC, "Run, Exiting");
		}
	}
}
