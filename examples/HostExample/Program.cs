using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Agilent.SoldaTor.hpcoreApi;
using Agilent.SoldaTor.Util.CpProxyLib;
using Agilent.SoldaTor.Util.DopFacade;
using Agilent.SoldaTor.Util.netutil;

namespace HostExample
{
	/// <summary>
	/// Does the host's part for the plug-in: starts it, raises the macro start, loads the register
	/// files named on the command line, then runs the lines of standard input:
	///   name$ = "text"  or  name = 1.5      sets a host variable
	///   Command "text", 2, On              runs a plug-in command
	/// </summary>
	class Program
	{
		static void Main(string[] args)
		{
			HpCore core = HpCore.getInstance();
			Commands.GetController();
			core.RaisePreMacroStart();

			RegLib regLib = new RegLib(core.hRegLibId);
			foreach (string file in args)
			{
				Reg register = new Reg(Path.GetFileNameWithoutExtension(file));
				// Start 1 with count 0 loads every object of the file; the register is appended
				// even when loading fails.
				if (!register.LoadObj(file, 1, 0))
					Console.WriteLine("Can't read register file " + file);
				regLib.Append(register);
			}

			CpProxy cp = core.MainCpProxy();
			string line;
			while ((line = Console.ReadLine()) != null)
			{
				line = line.Trim();
				if (line.Length == 0)
					continue;
				int eq = line.IndexOf('=');
				int space = line.IndexOf(' ');
				// A line is an assignment when '=' has no space before it, or only spaces between
				// the first space and '='. For example, "x = 1.5" is an assignment, but "Command
				// a=1" is a command.
				if (eq > 0 && (space < 0 || space > eq || line.Substring(space, eq - space).Trim().Length == 0))
				{
					string name = line.Substring(0, eq).Trim();
					// Only the first value after '=' is used; a number is passed as a double.
					object value = Arguments(line.Substring(eq + 1))[0];
					if (value is string)
						cp.SetVarString(name, (string)value);
					else
						cp.SetVarNumber(name, Convert.ToDouble(value));
					continue;
				}
				string command = space < 0 ? line : line.Substring(0, space);
				// Saves the count so the loop below prints only macros recorded while this command
				// ran.
				int macros = CpProxy.ExecutedMacros.Count;
				try
				{
					// Arguments left out take their parameter defaults inside RunCommand.
					object result = core.RunCommand(command, Arguments(space < 0 ? "" : line.Substring(space + 1)).ToArray());
					if (result != null)
						Console.WriteLine("= " + Convert.ToString(result, CultureInfo.InvariantCulture));
				}
				catch (CmdErrorException e)
				{
					Console.WriteLine("Error " + e.Code + ": " + e.Message);
				}
				catch (Exception e)
				{
					Console.WriteLine("Error: " + e.Message);
				}
				for (int i = macros; i < CpProxy.ExecutedMacros.Count; i++)
					Console.WriteLine("Macro: " + CpProxy.ExecutedMacros[i]);
			}
		}

		/// <summary>Comma-separated: "text" (a doubled quote inside stands for one), On, Off, or a number.</summary>
		static List<object> Arguments(string text)
		{
			List<object> args = new List<object>();
			int i = 0;
			while (i < text.Length)
			{
				while (i < text.Length && char.IsWhiteSpace(text[i])) i++;
				if (i >= text.Length) break;
				if (text[i] == '"')
				{
					StringBuilder value = new StringBuilder();
					for (i++; i < text.Length; i++)
					{
						// A quote ends the string unless another quote follows; the doubled pair
						// becomes one quote, so "a""b" gives a"b.
						if (text[i] == '"' && (i + 1 >= text.Length || text[i + 1] != '"')) { i++; break; }
						if (text[i] == '"') i++;
						value.Append(text[i]);
					}
					args.Add(value.ToString());
				}
				else
				{
					int end = text.IndexOf(',', i);
					// An unquoted token runs to the next comma; text other than On or Off must
					// parse as an invariant-culture number, or double.Parse throws.
					string token = (end < 0 ? text.Substring(i) : text.Substring(i, end - i)).Trim();
					i = end < 0 ? text.Length : end;
					if (string.Equals(token, "On", StringComparison.OrdinalIgnoreCase)) args.Add(true);
					else if (string.Equals(token, "Off", StringComparison.OrdinalIgnoreCase)) args.Add(false);
					else args.Add(double.Parse(token, CultureInfo.InvariantCulture));
				}
				while (i < text.Length && text[i] != ',') i++;
				// Skips past the comma; anything between a closing quote and the comma is dropped.
				i++;
			}
			return args;
		}
	}
}
