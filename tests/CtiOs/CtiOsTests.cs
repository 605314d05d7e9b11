/*
 * Covers the utility library's version printer, keyword map, trace logging, queue thread,
 * big-endian buffer and exception helpers, each driven directly. Console output, the trace mask
 * and the current folder are shared by the whole process, and the assembly turns off parallel test
 * runs for that reason. The tests that change Console output or the current folder put the old
 * value back in a finally block. TracingTests gives every test its own temp folder and deletes it
 * on disposal, so trace files from one test cannot satisfy another's checks.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Collections.Generic;
using Calranex.CtiOs.Util;
using Calranex.CtiOs.Util.Keywords;
using Xunit;

namespace Tests.CtiOs
{
	public class VersionProgramTests
	{
		[Fact]
		public void MainPrintsProductBuildTimeAndCopyright()
		{
			// Output is captured in a StringWriter, and the old writer is restored in finally, so
			// a throw from Main cannot leave later tests writing into this buffer.
			TextWriter old = Console.Out;
			StringWriter output = new StringWriter();
			Console.SetOut(output);
			try { CtiOs_VersionInfo.Main(new string[0]); }
			finally { Console.SetOut(old); }
			string text = output.ToString();
			// Contains is used rather than Equal, so each expected line is checked on its own
			// whatever separators or surrounding lines Main prints.
			Assert.Contains("Product: CTI OS .NET CIL 8.5.2 0, 07182", text);
			Assert.Contains("15 November 2004 15:24:01", text);
			Assert.Contains("Copyright (c) 2000 - 2004, Calranex Systems, Inc., All rights reserved.", text);
		}
	}

	public class KeywordTests
	{
		[Fact]
		public void NamesBothWaysAndSelfCheck()
		{
			// The keyword resolves to the same name whether it is given as the integer constant or
			// as the enum member, and GetKeyID maps the name back to the integer id.
			Assert.Equal("AgentState", CtiOs_KeyStringMap.GetKeyName(Int32_CtiOs.ekwAgentState));
			Assert.Equal("AgentState", CtiOs_KeyStringMap.GetKeyName(Enum_CtiOs.CTIOS_AGENTSTATE));
			Assert.Equal(Int32_CtiOs.ekwDriverID, (int)CtiOs_KeyStringMap.GetKeyID("DriverID"));
			// Unknown input is not an error: an id with no keyword gives "Invalid", and an unknown
			// name gives CTIOS_UNKNOWN.
			Assert.Equal("Invalid", CtiOs_KeyStringMap.GetKeyName(5000));
			Assert.Equal(Enum_CtiOs.CTIOS_UNKNOWN, CtiOs_KeyStringMap.GetKeyID("NoSuchKeyword"));
			Assert.True(CtiOs_KeyStringMap.IsInSync());
		}
	}

	public class TracingTests : IDisposable
	{
		/// <summary>
		/// xUnit creates a new instance for every test, so each test gets a unique folder under the
		/// temp path and Dispose runs after it.
		/// </summary>
		private readonly string m_dir = Path.Combine(Path.GetTempPath(), "trace" + Guid.NewGuid().ToString("N"));

		public void Dispose()
		{
			// The delete is recursive because the folder still holds the trace files the test
			// produced.
			Directory.Delete(m_dir, true);
		}

		[Fact]
		public void LinesPassingTheMaskAreWrittenToTheTraceFile()
		{
			// The wrapper is disposed before the folder is read, so the file is examined only
			// after the wrapper is done with it.
			using (LogWrapper wrapper = new LogWrapper(Path.Combine(m_dir, "Base.log")))
			{
				// Only the critical bit is set, so the mask must let the critical line through and
				// filter out the warning line.
				wrapper.SetTraceMask(Logger.TRACE_MASK_CRITICAL);
				// The Logger is never handed the wrapper, yet its lines reach the wrapper's file,
				// so the wrapper's setup acts as process-wide state.
				Logger logger = new Logger();
				logger.Trace(Logger.TRACE_MASK_CRITICAL, "critical line");
				logger.Trace(Logger.TRACE_MASK_WARNING, "warning line");
			}
			// Single() requires that exactly one file was made. Its name is the given base
			// lowercased, then the lowercased user name, then more parts, ending in .log:
			// "Base.log" becomes "base.<user>.….log".
			string file = Directory.GetFiles(m_dir).Single();
			Assert.StartsWith("base." + Environment.UserName.ToLowerInvariant() + ".", Path.GetFileName(file));
			Assert.EndsWith(".log", file);
			string text = File.ReadAllText(file);
			Assert.Contains("critical line", text);
			Assert.DoesNotContain("warning line", text);
		}

		[Fact]
		public void RollsPastMaxSizeAndKeepsTheArchiveLimit()
		{
			Directory.CreateDirectory(m_dir);
			// This file has the same base but another user's part in its name, so the archive
			// limit must neither count it nor delete it.
			string otherUsers = Path.Combine(m_dir, "roll.another.000101.00.00.00.0000.log");
			File.WriteAllText(otherUsers, "");
			// Four 1100-character lines are written under these limits, and the check below
			// expects only two of this user's files to remain.
			using (LogWrapper wrapper = new LogWrapper(Path.Combine(m_dir, "roll"), 1, 2, 1))
			{
				wrapper.SetTraceMask(Logger.TRACE_MASK_CRITICAL);
				for (int i = 0; i < 4; i++)
				{
					new Logger().Trace(Logger.TRACE_MASK_CRITICAL, new string('x', 1100));
					Thread.Sleep(5);
				}
			}
			// The pattern counts only this user's files, so the other user's file is left out of
			// the two and is checked on its own below.
			Assert.Equal(2, Directory.GetFiles(m_dir, "roll." + Environment.UserName + ".*.log").Length);
			Assert.True(File.Exists(otherUsers));

			// Under a 2 MB limit two short lines never fill a file, so no roll-over happens and
			// exactly one file matches big*.log.
			using (LogWrapper wrapper = new LogWrapper(Path.Combine(m_dir, "big"), 2 * 1024 * 1024, 4, 1))
			{
				wrapper.SetTraceMask(Logger.TRACE_MASK_CRITICAL);
				for (int i = 0; i < 2; i++)
				{
					new Logger().Trace(Logger.TRACE_MASK_CRITICAL, "line");
					Thread.Sleep(5);
				}
			}
			Assert.Single(Directory.GetFiles(m_dir, "big*.log"));
		}

		[Fact]
		public void ConfigFileInTheCurrentFolderSetsHexMaskAndSkipsBadValue()
		{
			Directory.CreateDirectory(m_dir);
			// The config holds a comment line, a hex mask, a value that is not a number, and a key
			// written without spaces around '='.
			File.WriteAllText(Path.Combine(m_dir, "TraceConfig.cfg"), "# settings\nTraceMask = 0x40000003\nFileMaxSize = big\nNumberArchivesFiles=7\n");
			// ProcessConfigFile reads TraceConfig.cfg from the current folder, which is why the
			// folder is switched here and restored in finally.
			string old = Environment.CurrentDirectory;
			Environment.CurrentDirectory = m_dir;
			try
			{
				using (LogWrapper wrapper = new LogWrapper(Path.Combine(m_dir, "cfg")))
				{
					Assert.True(wrapper.ProcessConfigFile());
					Assert.Equal(0x40000003, wrapper.GetTraceMask());
					// "big" cannot be parsed, so the size keeps the 2048 the wrapper has without a
					// setting. The line after it is still applied, giving 7 archives.
					Assert.Equal(2048, wrapper.GetMaxFileSize());
					Assert.Equal(7, wrapper.GetMaxNumberFiles());
				}
			}
			finally { Environment.CurrentDirectory = old; }
		}
	}

	public class QueueThreadTests
	{
		/// <summary>
		/// Records each item and the servicing thread, so the test can check the order and that the
		/// work runs off the caller's thread.
		/// </summary>
		class RecordingQueue : QueueThread
		{
			public readonly List<object> Items = new List<object>();
			public int ThreadId;
			public override void ServiceQueue(object QItem)
			{
				ThreadId = Thread.CurrentThread.ManagedThreadId;
				// Servicing a FlushQ passes null to ServiceQueue (SlowQueue below records it), so
				// null is skipped here to keep only the posted items.
				if (QItem != null) Items.Add(QItem);
			}
		}

		[Fact]
		public void ServicesPostedItemsInOrderOnItsOwnThreadUntilFlushed()
		{
			RecordingQueue queue = new RecordingQueue();
			// Posts made before Start are accepted and held, and nothing is serviced until the
			// thread starts.
			Assert.True(queue.Post("a"));
			Assert.True(queue.Post("b"));
			Assert.Empty(queue.Items);
			queue.Start();
			queue.Post("c");
			queue.FlushQ();
			// Servicing is asynchronous, so the test polls for up to 200 × 10 ms = 2 s until three
			// items arrive.
			for (int i = 0; i < 200 && queue.Items.Count < 3; i++) Thread.Sleep(10);
			Assert.Equal(new object[] { "a", "b", "c" }, queue.Items);
			Assert.NotEqual(Thread.CurrentThread.ManagedThreadId, queue.ThreadId);
			// After a flush the queue refuses further posts and returns false.
			Assert.False(queue.Post("late"));
		}

		class SlowQueue : QueueThread
		{
			public readonly List<object> Items = new List<object>();
			public override void ServiceQueue(object QItem)
			{
				// Each item takes 200 ms, so WaitFlushed has to block while work is still pending.
				Thread.Sleep(200);
				if ("fails".Equals(QItem)) throw new InvalidOperationException();
				Items.Add(QItem);
			}
		}

		[Fact]
		public void WaitFlushedReturnsOnceItsOwnQueueIsServedToTheEnd()
		{
			SlowQueue queue = new SlowQueue();
			bool flushed = false;
			// The wait has no time limit (-1) and starts before this queue has even been started.
			Thread waiter = new Thread(() => flushed = queue.WaitFlushed(-1));
			waiter.Start();
			Thread.Sleep(100);
			// Another queue completing its own flush in the meantime must not release the waiter
			// on the first queue.
			SlowQueue other = new SlowQueue();
			other.Start();
			other.FlushQ();
			Assert.True(other.WaitFlushed(5000));
			queue.Start();
			queue.Post("fails");
			queue.Post("served");
			queue.FlushQ();
			Assert.True(waiter.Join(5000));
			Assert.True(flushed);
			// The item whose service threw is missing, yet the queue went on to the next item and
			// then serviced the null for FlushQ, ending the wait.
			Assert.Equal(new object[] { "served", null }, queue.Items);
		}
	}

	public class SerializeTests
	{
		[Fact]
		public void WritesBigEndianAndReadsBack()
		{
			Serialize buffer = new Serialize(0);
			buffer.WriteByte(0x7f);
			buffer.WriteBool(true);
			buffer.WriteShort(-2);
			buffer.WriteUShort(0xfedc);
			buffer.WriteInt(0x12345678);
			buffer.WriteUInt(0xfffffffeL);
			buffer.WriteUByte(200);
			// Values are written most significant byte first: -2 as a short gives FF-FE,
			// 0x12345678 gives 12-34-56-78, true is a single 01 and the unsigned 200 is C8. The
			// dump is cut to GetLength because the buffer is larger than the 15 bytes written.
			Assert.Equal("7F-01-FF-FE-FE-DC-12-34-56-78-FF-FF-FF-FE-C8", BitConverter.ToString(buffer.GetBytes(), 0, buffer.GetLength()));
			// Reads start at the front, independent of the write position, and return the values
			// in the order they were written.
			Assert.Equal(0x7f, buffer.ReadByte());
			Assert.True(buffer.ReadBool());
			Assert.Equal(-2, buffer.ReadShort());
			Assert.Equal(0xfedc, buffer.ReadUShort());
			Assert.Equal(0x12345678, buffer.ReadInt());
			Assert.Equal(0xfffffffeL, buffer.ReadUInt());
			Assert.Equal(200, buffer.ReadUByte());
			// With all 15 bytes consumed, both a one-byte and a two-byte read throw
			// CtiOsException.
			Assert.Throws<CtiOsException>(() => buffer.ReadByte());
			Assert.Throws<CtiOsException>(() => buffer.ReadShort());
		}

		[Fact]
		public void GrowsPastTheIncrementKeepingData()
		{
			Serialize buffer = new Serialize(0);
			Assert.Equal(4000, buffer.GetSize());
			buffer.SkipWrite(3999);
			// Skipping 3999 bytes and then writing 2 needs 4001 bytes, one more than the 4000
			// available. The buffer grows by another 4000 to 8000, keeps the earlier region, and
			// the length becomes 4001.
			buffer.WriteShort(0x0102);
			Assert.Equal(8000, buffer.GetSize());
			Assert.Equal(4001, buffer.GetLength());
			// The short written across the old 4000-byte edge reads back intact at absolute offset
			// 3999.
			Assert.Equal(0x0102, buffer.IndexReadShort(3999, false));
			// A 9000-byte read from offset 0 exceeds even the grown 8000-byte buffer, so it
			// throws.
			Assert.Throws<CtiOsException>(() => buffer.IndexRead(0, 9000, false));
		}
	}

	public class ErrorAndHelperTests
	{
		[Fact]
		public void ExceptionCarriesMessageCodeAndStatus()
		{
			CtiOsException e = new CtiOsException("bad", 3, 4);
			// The message joins text, code and status in one fixed format, while the getters
			// return each part on its own.
			Assert.Equal("CtiOsException: bad, Code: 3, Status: 4", e.Message);
			Assert.Equal("bad", e.GetString());
			Assert.Equal(3, e.GetCode());
			Assert.Equal(4, e.GetStatus());
		}

		[Fact]
		public void CreateCILExceptionFillsWhatIsGiven()
		{
			// An empty help link leaves HelpLink unset (null), while the message and source are
			// kept.
			Exception e = Utility_Methods.CreateCILException("msg", "", "src");
			Assert.Equal("msg", e.Message);
			Assert.Null(e.HelpLink);
			Assert.Equal("src", e.Source);
			// A null message, or no arguments at all, falls back to "CILException".
			Assert.Equal("CILException", Utility_Methods.CreateCILException(null, "h", "s").Message);
			Assert.Equal("CILException", Utility_Methods.CreateCILException().Message);
		}

		[Fact]
		public void SimpleClassNameAndTraceFileFilter()
		{
			// The result is the outer and nested class names joined by '+', with no namespace. A
			// null object gives "".
			Assert.Equal("Utility_Methods+CILCustomException", Utility_Methods.GetSimpleClassName(new Utility_Methods.CILCustomException()));
			Assert.Equal("", Utility_Methods.GetSimpleClassName(null));
			// The "trace" prefix and the .log extension are matched with case ignored, so
			// "Trace_1.LOG" passes while a .txt file or another prefix fails.
			TraceFileFilter filter = new TraceFileFilter("trace");
			FileInfo dir = new FileInfo(Path.GetTempPath());
			Assert.True(filter.accept(dir, "Trace_1.LOG"));
			Assert.False(filter.accept(dir, "trace_1.txt"));
			Assert.False(filter.accept(dir, "other.log"));
			// With a null directory the filter accepts any name, even one the prefix rule would
			// reject.
			Assert.True(filter.accept(null, "other.log"));
		}
	}
}
