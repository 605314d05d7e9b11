/*
 * Gives the tests one way into the plug-in inside its host: the static constructor starts it once,
 * Run dispatches commands by name, and Cp and Lib reach the host's main proxy and register
 * library. The file helpers build inputs on disk. NewDir makes a unique temp folder, and
 * WriteRegFile wraps object markup in a register element. Register chains the two, loads the file
 * into a new Reg and appends it to the library.
 */
using System;
using System.IO;
using Agilent.SoldaTor.hpcoreApi;
using Agilent.SoldaTor.Util.CpProxyLib;
using Agilent.SoldaTor.Util.DopFacade;
using Agilent.SoldaTor.Util.netutil;

namespace Tests.SoldaTor
{
	/// <summary>Starts the plug-in as the host does and runs its commands by name.</summary>
	static class Plugin
	{
		/// <summary>
		/// Runs once, before any member is first used, so every test that touches Plugin finds the
		/// controller created and the pre-macro-start step raised before its first command.
		/// </summary>
		static Plugin()
		{
			Commands.GetController();
			HpCore.getInstance().RaisePreMacroStart();
		}

		public static object Run(string command, params object[] args)
		{
			return HpCore.getInstance().RunCommand(command, args);
		}

		public static CpProxy Cp
		{
			get { return HpCore.getInstance().MainCpProxy(); }
		}

		public static RegLib Lib
		{
			// Each read builds a new RegLib over the host's library id, so nothing is cached
			// between calls.
			get { return new RegLib(HpCore.getInstance().hRegLibId); }
		}

		/// <summary>A register of the host's library, loaded from register file text.</summary>
		public static Reg Register(string name, string objects)
		{
			string file = Path.Combine(NewDir(), name + ".reg");
			WriteRegFile(file, objects);
			Reg register = new Reg(name);
			register.LoadObj(file, 1, 0);
			Lib.Append(register);
			return register;
		}

		public static void WriteRegFile(string path, string objects)
		{
			// The markup goes in as is, so callers pass whole Obj elements; "<Obj/>" yields
			// <Register Name="R"><Obj/></Register>.
			File.WriteAllText(path, "<Register Name=\"R\">" + objects + "</Register>");
		}

		public static string NewDir()
		{
			// The "N" format gives 32 hex digits without hyphens, so each call gets its own
			// folder.
			string dir = Path.Combine(Path.GetTempPath(), "plugin" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return dir;
		}

		/// <summary>The data folder's signal header, as the hpchro00 stand-in reads it.</summary>
		public static void WriteHeader(string dataFolder, string line)
		{
			Directory.CreateDirectory(dataFolder);
			File.WriteAllText(Path.Combine(dataFolder, "HEADER.TXT"), "[Header]\r\n" + line + "\r\n");
		}

		/// <summary>A SAMPLE.XML of version 2 in the data folder.</summary>
		public static void WriteSampleXml(string dataFolder, string name, double amount, string refDataFile, string acqMethod)
		{
			Directory.CreateDirectory(dataFolder);
			// Invariant culture writes 1.5 as "1.5" in any locale; name and paths go in unescaped.
			File.WriteAllText(Path.Combine(dataFolder, "SAMPLE.XML"),
				"<Sample><Version>2</Version><Name>" + name + "</Name><Amount>" + amount.ToString(System.Globalization.CultureInfo.InvariantCulture) +
				"</Amount><Multiplier>2</Multiplier><Dilution>3</Dilution><Description>info</Description><ISTDs><ISTD Num=\"1\">0.5</ISTD></ISTDs>" +
				"<TargetMasses><TargetMass>44</TargetMass></TargetMasses><RefDataFilePath>" + refDataFile + "</RefDataFilePath><ACQMethodPath>" + acqMethod +
				"</ACQMethodPath><DAMethodPath>/m/DA.M</DAMethodPath></Sample>");
		}
	}
}
