// Stand-in for the host's CpProxyLib: a proxy onto the host's macro variable space. Every proxy
// shares one variable space, as the host's do. The macro language itself is not rebuilt: Execute
// and ExecuteNumFunction record the macro text that they are given.
using System;
using System.Collections.Generic;

namespace Agilent.SoldaTor.Util.CpProxyLib
{
	public class CpProxy : IDisposable
	{
		public enum CpTypes { None, Number, String }

		private static readonly Dictionary<string, object> s_vars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
		private static readonly Dictionary<string, double> s_numResults = new Dictionary<string, double>(StringComparer.OrdinalIgnoreCase);

		/// <summary>The macro text sent to the host, in order.</summary>
		public static readonly List<string> ExecutedMacros = new List<string>();

		public IntPtr hCp
		{
			get { return IntPtr.Zero; }
		}

		public bool GetVarString(string name, ref string value)
		{
			return GetVar(name, ref value);
		}

		public bool GetVarNumber(string name, ref double value)
		{
			return GetVar(name, ref value);
		}

		/// <summary>Leaves the value as it is when the variable is missing or of another type.</summary>
		private static bool GetVar<T>(string name, ref T value)
		{
			lock (s_vars)
			{
				object stored;
				if (!s_vars.TryGetValue(name, out stored) || !(stored is T))
					return false;
				value = (T)stored;
				return true;
			}
		}

		public void SetVarString(string name, string value)
		{
			lock (s_vars) s_vars[name] = value ?? "";
		}

		public void SetVarNumber(string name, double value)
		{
			lock (s_vars) s_vars[name] = value;
		}

		public CpTypes CpGetType(string name)
		{
			lock (s_vars)
			{
				object stored;
				if (!s_vars.TryGetValue(name, out stored))
					return CpTypes.None;
				return stored is string ? CpTypes.String : CpTypes.Number;
			}
		}

		public void Execute(string macro)
		{
			lock (ExecutedMacros) ExecutedMacros.Add(macro);
		}

		/// <summary>Records the call; returns the result set for the function's name, else 0.</summary>
		public double ExecuteNumFunction(string function)
		{
			Execute(function);
			int paren = function.IndexOf('(');
			string name = (paren < 0 ? function : function.Substring(0, paren)).Trim();
			double result;
			lock (s_numResults)
				return s_numResults.TryGetValue(name, out result) ? result : 0;
		}

		/// <summary>Sets what the host answers when the named macro function is run.</summary>
		public static void SetNumFunctionResult(string name, double result)
		{
			lock (s_numResults) s_numResults[name] = result;
		}

		public void Dispose()
		{
		}
	}
}
