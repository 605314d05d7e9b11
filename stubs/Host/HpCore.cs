// Stand-in for the host's hpcoreApi: the core object, its macro-start event and the macro command
// table. It plays the host's part: it raises PreMacroStartEvent and runs an installed command by
// name, filling each argument left out with its parameter's default.
using System;
using System.Collections.Generic;
using Agilent.SoldaTor.Util.CpProxyLib;

namespace Agilent.SoldaTor.hpcoreApi
{
	public class CoreEventArgs : EventArgs
	{
	}

	public delegate void CoreEventHandler(object sender, CoreEventArgs e);

	public delegate object OnCmdHandler(CmdEventArgs evarg);

	/// <summary>A command error that ThrowCmdError raised, as the host reports it.</summary>
	public class CmdErrorException : Exception
	{
		public readonly int Code;

		public CmdErrorException(int code, string text) : base(text)
		{
			Code = code;
		}
	}

	public class HpCore
	{
		private static readonly HpCore s_instance = new HpCore();
		private readonly List<CmdHandler> m_handlers = new List<CmdHandler>();

		public event CoreEventHandler PreMacroStartEvent;

		public static HpCore getInstance()
		{
			return s_instance;
		}

		public int hRegLibId
		{
			get { return 1; }
		}

		public IntPtr hCpMain
		{
			get { return IntPtr.Zero; }
		}

		public CpProxy MainCpProxy()
		{
			return new CpProxy();
		}

		public CmdHandler NewCommandHandler(CmdList cmdList)
		{
			return new CmdHandler(this, cmdList);
		}

		internal void Install(CmdHandler handler)
		{
			lock (m_handlers) m_handlers.Add(handler);
		}

		/// <summary>The host is about to start a macro.</summary>
		public void RaisePreMacroStart()
		{
			CoreEventHandler handler = PreMacroStartEvent;
			if (handler != null)
				handler(this, new CoreEventArgs());
		}

		/// <summary>
		/// Runs a command of the newest installed handler that has it, as the macro language runs
		/// it, and hands back its result; a CmdErrorException carries the error it raised.
		/// </summary>
		public object RunCommand(string name, params object[] args)
		{
			CmdHandler handler = null;
			CmdDef def = null;
			lock (m_handlers)
			{
				for (int i = m_handlers.Count - 1; i >= 0 && def == null; i--)
				{
					def = m_handlers[i].Commands.Find(name);
					handler = m_handlers[i];
				}
			}
			if (def == null)
				throw new CmdErrorException(-1, "Unknown command " + name);
			CmdEventArgs evarg = new CmdEventArgs(def.Name, new CmdParamValue[def.Params.Count]);
			for (int i = 0; i < def.Params.Count; i++)
				evarg.cmdParamList[i] = new CmdParamValue(def.Params[i].Convert(i < args.Length ? args[i] : def.Params[i].Default));
			return handler.OnCommand(evarg);
		}
	}

	public class CmdHandler
	{
		private readonly HpCore m_core;
		internal readonly CmdList Commands;

		public OnCmdHandler OnCommand;

		internal CmdHandler(HpCore core, CmdList cmdList)
		{
			m_core = core;
			Commands = cmdList;
		}

		public void Install()
		{
			m_core.Install(this);
		}

		public static void ThrowCmdError(CmdEventArgs evarg, int code, string text)
		{
			throw new CmdErrorException(code, evarg.cmdName + ": " + text);
		}
	}

	public class CmdEventArgs : EventArgs
	{
		public readonly string cmdName;
		public readonly CmdParamValue[] cmdParamList;

		public CmdEventArgs(string name, CmdParamValue[] paramList)
		{
			cmdName = name;
			cmdParamList = paramList;
		}
	}

	/// <summary>An argument of a running command.</summary>
	public class CmdParamValue
	{
		public object Value;
		/// <summary>The second number of a start,count pair.</summary>
		public object Value2 = 0.0;
		/// <summary>The register that a register argument names.</summary>
		public string Reg = "";

		public CmdParamValue(object value)
		{
			Value = value;
		}
	}

	public abstract class CmdParam
	{
		public readonly object Default;

		protected CmdParam(string name, object defaultValue)
		{
			Default = defaultValue;
		}

		internal abstract object Convert(object value);
	}

	public class CmdNumberParam : CmdParam
	{
		public CmdNumberParam(string name) : this(name, 0.0) { }
		public CmdNumberParam(string name, double defaultValue) : base(name, defaultValue) { }
		internal override object Convert(object value) { return System.Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture); }
	}

	public class CmdStringParam : CmdParam
	{
		public CmdStringParam(string name) : this(name, "") { }
		public CmdStringParam(string name, string defaultValue) : base(name, defaultValue) { }
		internal override object Convert(object value) { return System.Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture); }
	}

	public class CmdOnOffParam : CmdParam
	{
		public CmdOnOffParam(string name, bool defaultValue) : base(name, defaultValue) { }
		internal override object Convert(object value) { return System.Convert.ToBoolean(value, System.Globalization.CultureInfo.InvariantCulture); }
	}

	public class CmdParamList
	{
		private readonly List<CmdParam> m_params = new List<CmdParam>();

		public int Count
		{
			get { return m_params.Count; }
		}

		public CmdParam this[int i]
		{
			get { return m_params[i]; }
		}

		public static CmdParamList operator +(CmdParamList list, CmdParam param)
		{
			list.m_params.Add(param);
			return list;
		}
	}

	/// <summary>A macro command or function: its name and parameters.</summary>
	public abstract class CmdDef
	{
		public readonly string Name;
		public readonly CmdParamList Params;

		protected CmdDef(string name, CmdParamList paramList, int flags)
		{
			Name = name;
			Params = paramList;
		}
	}

	public class CmdCommand : CmdDef
	{
		public CmdCommand(string name, CmdParamList paramList, int flags) : base(name, paramList, flags) { }
	}

	public class CmdNumFunction : CmdDef
	{
		public CmdNumFunction(string name, CmdParamList paramList, int flags) : base(name, paramList, flags) { }
	}

	public class CmdStrFunction : CmdDef
	{
		public CmdStrFunction(string name, CmdParamList paramList, int flags) : base(name, paramList, flags) { }
	}

	public class CmdList
	{
		private readonly List<CmdDef> m_commands = new List<CmdDef>();

		/// <summary>Macro command names match without regard to case.</summary>
		public CmdDef Find(string name)
		{
			return m_commands.Find(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase));
		}

		public static CmdList operator +(CmdList list, CmdDef cmd)
		{
			list.m_commands.Add(cmd);
			return list;
		}
	}
}
