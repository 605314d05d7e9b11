using System;
using System.IO;
using Calranex.CtiOs.Util;
using Calranex.CtiOs.Util.Keywords;

namespace CtiOsExample
{
	class PrintingQueue : QueueThread
	{
		public override void ServiceQueue(object QItem)
		{
			if (QItem != null)
				Console.WriteLine("Queue serviced: " + QItem);
		}
	}

	/// <summary>
	/// Shows the library's parts working together: a traced line, a serviced queue item, a
	/// big-endian round trip, the error of a read past the data and a keyword name.
	/// </summary>
	class Program
	{
		static void Main(string[] args)
		{
			string traceBase = Path.Combine(args.Length > 0 ? args[0] : Path.GetTempPath(), "example.log");
			using (LogWrapper wrapper = new LogWrapper(traceBase))
			{
				new Logger().Trace(Logger.TRACE_MASK_CRITICAL, "Example trace line");
				foreach (string file in Directory.GetFiles(Path.GetDirectoryName(traceBase), "example*.log"))
					Console.WriteLine("Trace file: " + file);
			}

			PrintingQueue queue = new PrintingQueue();
			queue.Start();
			queue.Post("first item");
			queue.FlushQ();
			queue.WaitFlushed(2000);

			Serialize buffer = new Serialize(0);
			buffer.WriteInt(0x12345678);
			Console.WriteLine("Serialize: wrote 0x12345678 as " + BitConverter.ToString(buffer.GetBytes(), 0, buffer.GetLength()) + ", read back 0x" + buffer.ReadInt().ToString("X8"));
			try
			{
				buffer.ReadByte();
			}
			catch (CtiOsException e)
			{
				Console.WriteLine("Reading past the data: " + e.Message + " (" + Utility_Methods.GetSimpleClassName(e) + ")");
			}

			Console.WriteLine("Keyword " + Int32_CtiOs.ekwAgentState + ": " + CtiOs_KeyStringMap.GetKeyName(Int32_CtiOs.ekwAgentState));
		}
	}
}
