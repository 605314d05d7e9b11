using System;
using System.Collections;
using System.Globalization;
using System.Threading;
using Calranex.CtiOs.Util;

/// <summary>
/// Helpers that the library's classes call in the global namespace: a thread base class, a
/// calendar setter and a date formatter.
/// </summary>
public class SupportClass
{
	/// <summary>
	/// Base of a class that runs on a thread of its own. Nothing runs until Start is called;
	/// Start then calls Run on a new thread.
	/// </summary>
	public class ThreadClass : IThreadRunnable
	{
		private Thread m_thread;

		public ThreadClass()
		{
			m_thread = new Thread(new ThreadStart(Run));
		}

		public string Name
		{
			get { return m_thread.Name; }
			set { m_thread.Name = value; }
		}

		public bool IsBackground
		{
			get { return m_thread.IsBackground; }
			set { m_thread.IsBackground = value; }
		}

		public virtual void Run()
		{
		}

		public virtual void Start()
		{
			m_thread.Start();
		}
	}

	/// <summary>
	/// Keeps the date and time that were set for each calendar; the month is counted from 0.
	/// </summary>
	public class CalendarManager
	{
		public static CalendarManager manager = new CalendarManager();

		private Hashtable m_times = new Hashtable();

		public void Set(Calendar calendar, int year, int month, int day, int hour, int minute, int second)
		{
			m_times[calendar] = new DateTime(year, month + 1, day, hour, minute, second, calendar);
		}

		public DateTime GetDateTime(Calendar calendar)
		{
			return (DateTime)m_times[calendar];
		}
	}

	/// <summary>
	/// Formats a date and time with the full date and time pattern of the given format.
	/// </summary>
	public static string FormatDateTime(DateTimeFormatInfo format, DateTime date)
	{
		return date.ToString(format.FullDateTimePattern, format);
	}
}
