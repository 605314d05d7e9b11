/*
 * Calls the library's classes directly for dialogs, help and INI paths, folder copies, bitmap
 * conversion, SAMPLE.MAC edits, batch tables and manual integration events. Register files are
 * written with Plugin.WriteRegFile, and in-memory registers are set with Plugin.Register. Macro
 * calls go to CpProxy: its preset numeric results decide what each dialog macro returns, and its
 * ExecutedMacros list shows what ran. WINDIR is pointed at a temp folder once, in IniFolder's
 * static constructor, and every test that reads INI values shares it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Agilent.SoldaTor.hpcoreApi;
using Agilent.SoldaTor.Util;
using Agilent.SoldaTor.Util.CpProxyLib;
using Agilent.SoldaTor.Util.DopFacade;
using Agilent.SoldaTor.Util.netutil;
using Xunit;

namespace Tests.SoldaTor
{
	public class DialogTests
	{
		[Fact]
		public void ReportsTheTickedCheckBox()
		{
			// The timer fires inside ShowDialog's modal loop, ticks the box and clicks OK, so the
			// dialog closes itself and DontShowAgain reflects the tick.
			using (frmReprocCopy dialog = new frmReprocCopy())
			{
				System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
				timer.Tick += (s, e) =>
				{
					timer.Stop();
					((CheckBox)dialog.Controls["cbDontShowAgain"]).Checked = true;
					((Button)dialog.Controls["btOk"]).PerformClick();
				};
				timer.Start();
				Assert.Equal(DialogResult.OK, dialog.ShowDialog());
				Assert.True(dialog.DontShowAgain);
			}
		}
	}

	/// <summary>The host's INI folder: WINDIR names it, and SOLDATOR.INI there names the help path.</summary>
	static class IniFolder
	{
		/// <summary>
		/// Field initializers run before the static constructor body, so both folders exist before
		/// WINDIR is pointed at Dir and the INI file is written.
		/// </summary>
		public static readonly string Dir = Plugin.NewDir();
		public static readonly string HelpPath = Plugin.NewDir();

		static IniFolder()
		{
			// WINDIR is changed for the whole process, so every later lookup of the host's INI
			// file lands in this folder.
			Environment.SetEnvironmentVariable("WINDIR", Dir);
			// The help root comes from the Path entry under [PCS].
			File.WriteAllText(Path.Combine(Dir, "soldator.ini"), "[PCS]\r\nPath = " + HelpPath + "\r\n");
		}
	}

	public class HelpAndFileSystemTests
	{
		[Fact]
		public void HelpFilesComeFromTheIniPathAndTheCulturesFolder()
		{
			string root = Path.Combine(IniFolder.HelpPath, "Core", "helpenu");
			// Only a "ja" folder exists at first, so Japanese resolves into it while Chinese falls
			// back to the root until zh-CHS is made.
			Directory.CreateDirectory(Path.Combine(root, "ja"));
			File.WriteAllText(Path.Combine(root, "ChemStat.chm"), "");
			CultureInfo old = Thread.CurrentThread.CurrentUICulture;
			try
			{
				Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
				Assert.Equal(root, HelpSupport.rootPath);
				Assert.Equal(Path.Combine(root, "ChemStat.chm"), HelpSupport.GetChemMainHelpFile());
				Thread.CurrentThread.CurrentUICulture = new CultureInfo("ja-JP");
				// The path points into "ja" even though Other.chm is not there: only the culture
				// folder has to exist.
				Assert.Equal(Path.Combine(root, "ja", "Other.chm"), HelpSupport.GetChemOtherHelpFile("Other.chm"));
				Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-CN");
				// With no matching folder yet, zh-CN gets the root file.
				Assert.Equal(Path.Combine(root, "ChemStat.chm"), HelpSupport.GetChemMainHelpFile());
				Directory.CreateDirectory(Path.Combine(root, "zh-CHS"));
				// Once zh-CHS exists, zh-CN maps to it.
				Assert.Equal(Path.Combine(root, "zh-CHS", "ChemStat.chm"), HelpSupport.GetChemMainHelpFile());
			}
			finally { Thread.CurrentThread.CurrentUICulture = old; }
		}

		[Fact]
		public void IniValuesThroughTheHostsIniFile()
		{
			// The INI file is soldator.ini in the WINDIR folder.
			Assert.Equal(Path.Combine(IniFolder.Dir, "soldator.ini"), FileSystem.GetChemIniFile());
			// A missing key gives "".
			Assert.Equal("", FileSystem.GetChemIniString("PCS", "Missing"));
			// A non-ASCII value comes back unchanged after the write.
			FileSystem.WriteChemIniString("PCS", "Mode", "Übung 1");
			Assert.Equal("Übung 1", FileSystem.GetChemIniString("PCS", "Mode"));
		}

		[Fact]
		public void CopiesFoldersAndSetsAttributes()
		{
			string src = Plugin.NewDir();
			Directory.CreateDirectory(Path.Combine(src, "sub"));
			File.WriteAllText(Path.Combine(src, "a.txt"), "a");
			File.WriteAllText(Path.Combine(src, "sub", "b.txt"), "b");
			string dst = Path.Combine(Plugin.NewDir(), "copy");
			// The copy creates the target and its subfolders and copies the files at every level.
			FileSystem.copyDirectory(src, dst);
			Assert.Equal("b", File.ReadAllText(Path.Combine(dst, "sub", "b.txt")));
			Assert.Equal("a", File.ReadAllText(Path.Combine(dst, "a.txt")));
			// With true, the attribute reaches the file in the subfolder, and Normal later clears
			// read-only there.
			FileSystem.setAttributes(dst, FileAttributes.ReadOnly, true);
			Assert.True(new FileInfo(Path.Combine(dst, "sub", "b.txt")).IsReadOnly);
			FileSystem.setAttributes(dst, FileAttributes.Normal, true);
			Assert.False(new FileInfo(Path.Combine(dst, "sub", "b.txt")).IsReadOnly);
		}
	}

	public class GraphicTests
	{
		[Fact]
		public void BitmapsBecomeGifsUntilAGap()
		{
			// Bitmaps are numbered 1, 2 and 4, leaving a gap at 3.
			string prefix = Path.Combine(Plugin.NewDir(), "shot");
			foreach (int i in new[] { 1, 2, 4 })
				using (Bitmap bmp = new Bitmap(4, 3))
					bmp.Save(prefix + i + ".bmp", System.Drawing.Imaging.ImageFormat.Bmp);
			// Conversion counts up from 1 and stops at the first missing number, so 1 and 2 become
			// GIFs with their BMPs removed, while 4 stays a BMP.
			Graphic.ConvertBmp2Gif(prefix);
			Assert.False(File.Exists(prefix + "1.bmp"));
			using (Image gif = Image.FromFile(prefix + "2.gif"))
				Assert.Equal(System.Drawing.Imaging.ImageFormat.Gif, gif.RawFormat);
			Assert.True(File.Exists(prefix + "4.bmp"));
			Assert.False(File.Exists(prefix + "4.gif"));
		}
	}

	public class SampleMacAndSequenceTests
	{
		[Fact]
		public void RewritesAmountAndIstdLinesKeepingWhatIsMinusOne()
		{
			string mac = Path.Combine(Plugin.NewDir(), "SAMPLE.MAC");
			File.WriteAllText(mac, "NAME x\r\nSAMPLECALAMT 1,2,3\r\nSAMPLECALISTD 1,0.5\r\n");
			// The arguments are amount, multiplier, dilution, standard number and standard amount,
			// and -1 keeps the old value. So 9, -1, 4 applied to 1,2,3 gives 9,2,4, and the
			// standard keeps number 1 with amount 0.25. The call returns 1 here.
			Assert.Equal(1.0, SampleMac.SampleMacModify(mac, 9, -1, 4, -1, 0.25));
			Assert.Equal(new[] { "NAME x", "SAMPLECALAMT 9,2,4", "SAMPLECALISTD 1,0.25" }, File.ReadAllLines(mac));
			// Only the standard number changes, to 2. The .bak still shows the original 1,2,3
			// line, so the second edit does not replace it.
			SampleMac.SampleMacModify(mac, 7, -1, -1, 2, -1);
			Assert.Equal("SAMPLECALISTD 2,0.25", File.ReadAllLines(mac)[2]);
			Assert.Equal("SAMPLECALAMT 1,2,3", File.ReadAllLines(mac + ".bak")[1]);

			// A line with a comma right after the keyword is still recognized, and it is rewritten
			// in the normal form with a space.
			File.WriteAllText(mac, "SAMPLECALAMT 1.5,2,3\r\nSAMPLECALISTD,2,0.5\r\n");
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			// Under a culture with a decimal comma, the untouched 1.5 stays "1.5" and 0.25 is
			// written with a point.
			Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
			try { SampleMac.SampleMacModify(mac, -1, -1, -1, -1, 0.25); }
			finally { Thread.CurrentThread.CurrentCulture = culture; }
			Assert.Equal(new[] { "SAMPLECALAMT 1.5,2,3", "SAMPLECALISTD 2,0.25" }, File.ReadAllLines(mac));
		}

		[Fact]
		public void DataFilesOfABatch()
		{
			string batch = Path.Combine(Plugin.NewDir(), "RUN.B");
			// RunTable's DataFile column lists the data files, and the names come back
			// upper-cased.
			Plugin.WriteRegFile(batch, "<Obj><Tab Name=\"RunTable\"><Col Name=\"DataFile\" Type=\"String\"/><Row><V>a.d</V></Row><Row><V>B.d</V></Row></Tab></Obj>");
			Assert.Equal(new object[] { "A.D", "B.D" }, Sequence.GetListOfDatafiles(batch).ToArray());
			// A missing batch file gives an empty list instead of an error.
			Assert.Empty(Sequence.GetListOfDatafiles(batch + "x"));
		}
	}

	public class ManualIntegrationEventTests
	{
		/// <summary>
		/// Builds one chromatogram object for CHROMREG: raw data file, detector DAD1, signal ID and
		/// description, and a ManIntEvents table with one event at 1.5 when events is true.
		/// </summary>
		static string Chrom(string dataFile, string signal, bool events)
		{
			return "<Obj><Ndr Name=\"SignalSource\" Type=\"Double\">1</Ndr><Ndr Name=\"DataType\" Type=\"Double\">20</Ndr><Ndr Name=\"RawDataFile\" Type=\"String\">" + dataFile +
				"</Ndr><Ndr Name=\"Detector\" Type=\"String\">DAD1</Ndr><Ndr Name=\"SignalID\" Type=\"String\">" + signal + "</Ndr><Ndr Name=\"SignalDesc\" Type=\"String\">DAD1 " + signal +
				"</Ndr><Ndr Name=\"Title\" Type=\"String\">" + dataFile + "</Ndr><Tab Name=\"ManIntEvents\"><Col Name=\"TimeStart\" Type=\"Double\"/>" + (events ? "<Row><V>1.5</V></Row>" : "") + "</Tab></Obj>";
		}

		[Fact]
		public void CopiesEventsToTheChosenFilesWhenTheDialogSaysSo()
		{
			string dir = Plugin.NewDir();
			string source = Path.Combine(dir, "SRC.D"), replace = Path.Combine(dir, "OLD.D"), fresh = Path.Combine(dir, "NEW.D");
			Directory.CreateDirectory(replace);
			Directory.CreateDirectory(fresh);
			// OLD.D already has an event file and NEW.D has none.
			Plugin.WriteRegFile(Path.Combine(replace, "M_INTEV.REG"), "<Obj><Tab Name=\"ManInt_DAD1A\"><Col Name=\"TimeStart\" Type=\"Double\"/></Tab></Obj>");
			Plugin.Register("CHROMREG", Chrom(source, "A", true));
			// OLD.D's signal list is empty, while NEW.D's names DAD1A.
			SortedList<string, ArrayList> files = new SortedList<string, ArrayList> { { replace, new ArrayList() }, { fresh, new ArrayList { "DAD1A" } } };
			List<string> affected;

			CpProxy.SetNumFunctionResult("DFEvents_CopyEventsToFilesDlg", 0);
			// With the dialog macro returning 0, nothing is copied and no folder is reported.
			Assert.Equal(0.0, ManualIntegrationEvents.CopyManIntEvents(0, ref files, out affected));
			Assert.Empty(affected);
			Assert.False(File.Exists(Path.Combine(fresh, "M_INTEV.REG")));

			CpProxy.SetNumFunctionResult("DFEvents_CopyEventsToFilesDlg", 1);
			int before = CpProxy.ExecutedMacros.Count;
			// With 1, both folders receive the events: OLD.D's file is overwritten and NEW.D's is
			// created.
			Assert.Equal(1.0, ManualIntegrationEvents.CopyManIntEvents(0, ref files, out affected));
			Assert.Equal(new[] { fresh, replace }.OrderBy(f => f), affected.OrderBy(f => f));
			foreach (string target in affected)
			{
				Reg saved = new Reg("saved");
				Assert.True(saved.LoadObj(Path.Combine(target, "M_INTEV.REG"), 1, 1));
				// The saved table is named ManInt_ plus detector and signal (DAD1A) and holds the
				// 1.5 start time.
				Assert.Equal(1.5, saved.obj(1).tab("ManInt_DAD1A")[1, "TimeStart"]);
			}
			string[] macros = CpProxy.ExecutedMacros.Skip(before).ToArray();
			// Each folder gets an audit-trail macro, the overwrite form where a file existed and
			// the copy form for the new folder, quoting source, target and signal description.
			Assert.Contains("DFEvents_OverwriteEventsFromFile_AuditTrail \"" + source + "\",\"" + replace + "\",\"DAD1 A\"", macros);
			Assert.Contains("DFEvents_CopyEventsToFile_AuditTrail \"" + source + "\",\"" + fresh + "\",\"DAD1 A\"", macros);
			string offered = "";
			Plugin.Cp.GetVarString("dfmanint2$", ref offered);
			// dfmanint2$ holds the folder that already had events, ended by a newline.
			Assert.Equal(replace + "\n", offered);
		}

		[Fact]
		public void RemovesEventFilesWhenTheDialogSaysSo()
		{
			string withEvents = Path.Combine(Plugin.NewDir(), "A.D");
			Directory.CreateDirectory(withEvents);
			File.WriteAllText(Path.Combine(withEvents, "M_INTEV.REG"), "");
			List<string> files = new List<string> { withEvents, Plugin.NewDir() };
			List<string> affected;
			CpProxy.SetNumFunctionResult("DFEvents_RemoveEventsFromFilesDlg", 0);
			ManualIntegrationEvents.RemoveManIntEvents(ref files, out affected);
			Assert.Empty(affected);
			Assert.True(File.Exists(Path.Combine(withEvents, "M_INTEV.REG")));
			CpProxy.SetNumFunctionResult("DFEvents_RemoveEventsFromFilesDlg", 1);
			// Only the folder that held an event file is reported, and that file is deleted.
			Assert.Equal(1.0, ManualIntegrationEvents.RemoveManIntEvents(ref files, out affected));
			Assert.Equal(new[] { withEvents }, affected);
			Assert.False(File.Exists(Path.Combine(withEvents, "M_INTEV.REG")));
		}

		[Fact]
		public void LoadedEventsAndOverlaidChromatograms()
		{
			Plugin.Register("CHROMREG", Chrom("/data/Run1.D", "A", false) + Chrom("/data/Run1.D", "B", true));
			Assert.Equal(0.0, ManualIntegrationEvents.IfHasEventsLoaded(1));
			Assert.Equal(1.0, ManualIntegrationEvents.IfHasEventsLoaded(0));
			// Two signals from the same data file do not count as an overlay, while signals from
			// two different data files do.
			Assert.Equal(0.0, ManualIntegrationEvents.IsChromRegOverlaid());
			Plugin.Register("CHROMREG", Chrom("/data/Run1.D", "A", false) + Chrom("/data/Run2.D", "A", false));
			Assert.Equal(1.0, ManualIntegrationEvents.IsChromRegOverlaid());
		}
	}

	public class AcquiringUtilsTests
	{
		[Fact]
		public void ReadsTheAcquiringDataFiles()
		{
			string dir = Plugin.NewDir();
			// Lines are matched with case ignored and surrounding spaces trimmed, the marker line
			// is skipped, and names are upper-cased.
			File.WriteAllLines(Path.Combine(dir, "ACQUIRING.TXT"), new[] { "FIRSTRUNACQ:", "CurrDataFile:a.d", " CURRDATAFILE:B.D " });
			Assert.Equal(new object[] { "A.D", "B.D" }, AcquiringUtils.GetAcqDataFiles(dir).ToArray());
			// A folder without ACQUIRING.TXT gives an empty list.
			Assert.Empty(AcquiringUtils.GetAcqDataFiles(Plugin.NewDir()));
		}

		[Fact]
		public void PumpsMessagesUntilNoRegisterIsLocked()
		{
			Reg locked = Plugin.Register("BusyReg", "<Obj/>");
			// The register stays locked until the thread below releases it after 300 ms.
			locked.Lock(true);
			Stopwatch watch = Stopwatch.StartNew();
			new Thread(() => { Thread.Sleep(300); locked.Unlock(); }).Start();
			// The call must not return while the register is locked, and the 250 ms bound leaves
			// slack for timer resolution.
			AcquiringUtils.PumpMessagesUnlockWait(HpCore.getInstance().hRegLibId);
			Assert.True(watch.ElapsedMilliseconds >= 250);
		}
	}
}
