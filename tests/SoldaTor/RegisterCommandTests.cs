/*
 * Checks the plug-in's commands end to end. Each test builds its inputs with Plugin.Register and
 * files under fresh Plugin.NewDir folders, sets host variables through Plugin.Cp and runs one
 * command by name with Plugin.Run. It then reads the outcome back from registers, files, variables
 * or CpProxy.ExecutedMacros. Commands that answer a check return 1.0 or 0.0 as doubles. Some tests
 * register a name such as CHROMREG again and expect the next run to see the newer contents.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using Agilent.SoldaTor.Util.CpProxyLib;
using Agilent.SoldaTor.Util.DopFacade;
using Xunit;

namespace Tests.SoldaTor
{
	public class StartTests
	{
		[Fact]
		public void StartedPluginAnswersItsRegisteredCommands()
		{
			// Every "-" is replaced, so "a-b-c" becomes "a+b+c"; the arguments are the text, the
			// old string and the new one.
			Assert.Equal("a+b+c", Plugin.Run("NET_StringReplace$", "a-b-c", "-", "+"));
			// Compared against Path.Combine so the expected separator matches the platform running
			// the tests.
			Assert.Equal(Path.Combine("x", "y"), Plugin.Run("NET_StringCombinePaths$", "x", "y"));
		}
	}

	public class SampleVarsTests
	{
		/// <summary>
		/// SampleName starts as "old" so the first test can show that LoadSampleVars overwrites
		/// ChromReg as well as ChromRes.
		/// </summary>
		const string ChromRegs = "<Obj><Ndr Name=\"SampleName\" Type=\"String\">old</Ndr></Obj>";

		[Fact]
		public void LoadSampleVarsFromTheRunsVariables()
		{
			Reg chromReg = Plugin.Register("ChromReg", ChromRegs);
			// TargetMass starts with one row holding 1. Ending with two rows, not three, shows
			// that the parsed list replaces the rows rather than adding to them.
			Reg chromRes = Plugin.Register("ChromRes", "<Obj><Tab Name=\"TargetMass\"><Col Name=\"Masses\" Type=\"Double\"/><Row><V>1</V></Row></Tab></Obj>");
			CpProxy cp = Plugin.Cp;
			cp.SetVarString("_DataName$", "Run 7");
			// The bare "\n" comes back as "\r\n" in SampleInfo.
			cp.SetVarString("_SampInfo$", "line1\nline2");
			cp.SetVarNumber("_SampAmt", 2.5);
			cp.SetVarNumber("_Multiplier", 4);
			cp.SetVarNumber("_Dilution", 5);
			cp.SetVarNumber("_ISTDAmt", 0.25);
			// Split on ";" into two rows, so row 2 holds 44.
			cp.SetVarString("_TargetMass$", "12.5;44");
			// With 1.0 and no further arguments the values come from the underscore variables set
			// above; the next tests pass 0.0 and a data folder instead.
			Plugin.Run("LoadSampleVars", 1.0);
			Assert.Equal("Run 7", chromReg.obj(1).ndr("SampleName").Value);
			Obj res = chromRes.obj(1);
			Assert.Equal("Run 7", res.ndr("SampleName").Value);
			Assert.Equal("line1\r\nline2", res.ndr("SampleInfo").Value);
			Assert.Equal(2.5, res.ndr("SampleAmount").Value);
			Assert.Equal(4.0, res.ndr("Multiplier").Value);
			Assert.Equal(0.25, res.ndr("ISTDAmount").Value);
			Tab masses = res.tab("TargetMass");
			Assert.Equal(2, masses.Rows);
			Assert.Equal(44.0, masses[2, "Masses"]);
		}

		[Fact]
		public void LoadSampleVarsFromADataFoldersSampleFile()
		{
			Plugin.Register("ChromReg", ChromRegs);
			Reg chromRes = Plugin.Register("ChromRes", "<Obj/>");
			string dir = Plugin.NewDir();
			// The helper fixes Dilution at 3, ISTD at 0.5 and the target mass at 44, which are the
			// values asserted below.
			Plugin.WriteSampleXml(Path.Combine(dir, "A.D"), "From file", 1.5, "", "");
			// DADataPath$ names the parent folder, and the last argument of the run names A.D
			// inside it.
			Plugin.Cp.SetVarString("DADataPath$", dir);
			Plugin.Run("LoadSampleVars", 0.0, "", "A.D");
			Obj res = chromRes.obj(1);
			Assert.Equal("From file", res.ndr("SampleName").Value);
			Assert.Equal(1.5, res.ndr("SampleAmount").Value);
			Assert.Equal(3.0, res.ndr("Dilution").Value);
			Assert.Equal(0.5, res.ndr("ISTDAmount").Value);
			Assert.Equal(44.0, res.tab("TargetMass")[1, "Masses"]);
		}

		[Fact]
		public void LoadSampleVarsNamesASampleMacFromTheDataFilesHeader()
		{
			Plugin.Register("ChromReg", ChromRegs);
			Reg chromRes = Plugin.Register("ChromRes", "<Obj/>");
			string dir = Plugin.NewDir();
			// There is no SAMPLE.XML here, so the name has to come from HEADER.TXT and the numbers
			// from SAMPLE.MAC.
			Plugin.WriteHeader(Path.Combine(dir, "A.D"), "SampleName=Header name");
			// As the asserts read it, SAMPLECALAMT,2.5,3,4 gives amount 2.5, multiplier 3 and
			// dilution 4, and SAMPLECALISTD,2,0.5 gives ISTD number 2 with amount 0.5.
			File.WriteAllText(Path.Combine(dir, "A.D", "SAMPLE.MAC"), "SAMPLECALAMT,2.5,3,4\r\nSAMPLECALISTD,2,0.5\r\n");
			Plugin.Cp.SetVarString("DADataPath$", dir);
			Plugin.Run("LoadSampleVars", 0.0, "", "A.D");
			Assert.Equal("Header name", chromRes.obj(1).ndr("SampleName").Value);
			Assert.Equal(2.5, chromRes.obj(1).ndr("SampleAmount").Value);
			Assert.Equal(3.0, chromRes.obj(1).ndr("Multiplier").Value);
			Assert.Equal(4.0, chromRes.obj(1).ndr("Dilution").Value);
			Assert.Equal(2.0, chromRes.obj(1).ndr("ISTDNum").Value);
			Assert.Equal(0.5, chromRes.obj(1).ndr("ISTDAmount").Value);
		}
	}

	public class ChromRegRefDataTests
	{
		[Fact]
		public void RowsGetTheirFoldersReferenceDataFile()
		{
			string dir = Plugin.NewDir();
			string a = Path.Combine(dir, "Run A.D");
			// Ref.D is written as a relative path, and the Ref.D folder is made beside the run
			// folder. It therefore resolves to dir/Ref.D and is found to exist.
			Plugin.WriteSampleXml(a, "A", 1, "Ref.D", "");
			Directory.CreateDirectory(Path.Combine(dir, "Ref.D"));
			string row = "<Obj><Ndr Name=\"RawDataFile\" Type=\"String\">" + a + "</Ndr></Obj>";
			// Two rows point at the same run folder and the third object has no RawDataFile. The
			// first two get the same fields, and the third gets none.
			Reg chromReg = Plugin.Register("ChromReg", row + row + "<Obj/>");
			Plugin.Run("UpdateChromRegWithRefDataFilePaths");
			foreach (int i in new[] { 1, 2 })
			{
				Obj obj = chromReg.obj(i);
				Assert.Equal("Ref.D", obj["Refdatafile"].Value);
				Assert.Equal(Path.Combine(dir, "Ref.D"), obj["Refdatafile_full"].Value);
				Assert.Equal(1.0, obj["Refdatafile_exists"].Value);
				// An empty comment goes with a reference file that exists.
				Assert.Equal("", obj["Refdatafile_comment"].Value);
			}
			Assert.False(chromReg.obj(3)["Refdatafile"].Exists);
		}
	}

	public class BatchFileTests
	{
		/// <summary>
		/// Columns in order are DataFile, SampAmount, ISTDAmount, Multiplier and Dilution; amounts
		/// start at 0 so that an update shows.
		/// </summary>
		const string Row = "<Row><V>{0}</V><V>0</V><V>0</V><V>1</V><V>1</V></Row>";

		[Fact]
		public void UpdatesTheMatchingRowOfBatchesThatHaveASequenceFile()
		{
			string dir = Plugin.NewDir();
			string table = "<Obj><Tab Name=\"RunTable\"><Col Name=\"DataFile\" Type=\"String\"/><Col Name=\"SampAmount\" Type=\"Double\"/><Col Name=\"ISTDAmount\" Type=\"Double\"/>" +
				"<Col Name=\"Multiplier\" Type=\"Double\"/><Col Name=\"Dilution\" Type=\"Double\"/>" + string.Format(Row, "X1.D") + string.Format(Row, "X2.D") + "</Tab></Obj>";
			// Three batch files: SEQ.B has a SEQ.S beside it, LONE.B has none, and single.b sits
			// inside the X2.D data folder.
			Plugin.WriteRegFile(Path.Combine(dir, "SEQ.B"), table);
			File.WriteAllText(Path.Combine(dir, "SEQ.S"), "");
			Plugin.WriteRegFile(Path.Combine(dir, "LONE.B"), table);
			Directory.CreateDirectory(Path.Combine(dir, "X2.D"));
			Plugin.WriteRegFile(Path.Combine(dir, "X2.D", "single.b"), table);

			// The arguments are the folder with a trailing slash and the data file to match. Then
			// come four numbers, of which 2.0 lands in SampAmount and 0.5 in ISTDAmount. Last come
			// the reference data file, DA method and acquisition method paths.
			string result = (string)Plugin.Run("BatchFile_UpdateData$", dir + "/", "X2.D", 2.0, 3.0, 4.0, 0.5, "R.D", "/m/DA.M", "/m/ACQ.M");

			// Each updated batch is followed by ";": SEQ by its bare name, single.b by its full
			// path under dir + "/X2.D". LONE is left out because it has no sequence file beside
			// it.
			Assert.Equal("SEQ;" + Path.Combine(dir + "/X2.D", "single.b") + ";", result);
			Reg batch = new Reg("b");
			batch.LoadObj(Path.Combine(dir, "SEQ.B"), 1, 1);
			Tab run = batch.obj(1).tab("RunTable");
			// Row 1 holds X1.D and keeps its 0; only row 2, matching X2.D, changes.
			Assert.Equal(0.0, run[1, "SampAmount"]);
			Assert.Equal(2.0, run[2, "SampAmount"]);
			Assert.Equal(0.5, run[2, "ISTDAmount"]);
			// RefDataFilePath and ACQMethodPath weren't in the table, so the command adds those
			// columns.
			Assert.Equal("R.D", run[2, "RefDataFilePath"]);
			Assert.Equal("/m/ACQ.M", run[2, "ACQMethodPath"]);
			Reg lone = new Reg("l");
			lone.LoadObj(Path.Combine(dir, "LONE.B"), 1, 1);
			// LONE.B gains no DAMethodPath column, which shows it was not rewritten.
			Assert.False(lone.obj(1).tab("RunTable").ColExists("DAMethodPath"));
		}
	}

	public class SequenceImportTests
	{
		[Fact]
		public void SeqInfoImportsCommonInformationPairs()
		{
			// The Info table starts empty with Name, Value and Type columns.
			Reg seq = Plugin.Register("SeqInfoReg", "<Obj><Tab Name=\"Info\"><Col Name=\"Name\" Type=\"String\"/><Col Name=\"Value\" Type=\"String\"/><Col Name=\"Type\" Type=\"String\"/></Tab></Obj>");
			string file = Path.Combine(Plugin.NewDir(), "seq.xml");
			// The first pair has no Type attribute and the second carries HEADER.
			File.WriteAllText(file, "<Sequence><CommonInformation><Name>Operator</Name><Value>Ann</Value></CommonInformation>" +
				"<CommonInformation Type=\"HEADER\"><Name>Study</Name><Value>S1</Value></CommonInformation><BatchInformation/></Sequence>");
			Assert.Equal(1.0, Plugin.Run("XMLImport_SeqInfo", file, "SeqInfoReg", "Info"));
			Tab info = seq.obj(1).tab("Info");
			Assert.Equal(2, info.Rows);
			Assert.Equal("Ann", info[1, "Value"]);
			// A pair without a Type gets ROW.
			Assert.Equal("ROW", info[1, "Type"]);
			Assert.Equal("HEADER", info[2, "Type"]);
			// A table name that the register lacks returns 0.0, where success gave 1.0.
			Assert.Equal(0.0, Plugin.Run("XMLImport_SeqInfo", file, "SeqInfoReg", "Missing"));
		}

		[Fact]
		public void TransformationWritesFrontAndBackFilesAndAsksTheHostToImportThem()
		{
			string dir = Plugin.NewDir();
			string xslt = Path.Combine(dir, "t.xslt");
			// The stylesheet keeps only the Row elements whose Injector matches the SourceInjector
			// parameter, so one pass per injector splits the list.
			File.WriteAllText(xslt, "<xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\"><xsl:param name=\"SourceInjector\"/>" +
				"<xsl:template match=\"/\"><Rows><xsl:for-each select=\"//Row[@Injector=$SourceInjector]\"><Row><xsl:value-of select=\".\"/></Row></xsl:for-each></Rows></xsl:template></xsl:stylesheet>");
			string input = Path.Combine(dir, "in.xml");
			File.WriteAllText(input, "<List><Row Injector=\"front\">F1</Row><Row Injector=\"back\">B1</Row></List>");
			// _temppath$ names the folder where the Front and Back files are written.
			Plugin.Cp.SetVarString("_temppath$", dir);
			// ExecutedMacros keeps growing across tests, so only the entries after this count
			// belong to this run.
			int before = CpProxy.ExecutedMacros.Count;

			// The command answers 0.0 both here and for the absent input below, so the result
			// alone doesn't tell the two cases apart.
			Assert.Equal(0.0, Plugin.Run("XMLImportSequence_WithTransformation", xslt, input, "_SEQUENCE"));

			string[] macros = CpProxy.ExecutedMacros.Skip(before).ToArray();
			Assert.Equal(2, macros.Length);
			// The Front file goes to seqtable1 and the Back file to seqtable2, both in the
			// _SEQUENCE register named by the third argument.
			Assert.Matches("^XML_ImportWorklist\\(\".*Front\\d+\\.xml\",0,0,0,0,\"_SEQUENCE\",\"seqtable1\",1\\)$", macros[0]);
			Assert.Contains("\"seqtable2\"", macros[1]);
			// Single() throws unless exactly one Front file and one Back file exist.
			string front = File.ReadAllText(Directory.GetFiles(dir, "Front*.xml").Single());
			string back = File.ReadAllText(Directory.GetFiles(dir, "Back*.xml").Single());
			Assert.Contains("<Row>F1</Row>", front);
			Assert.DoesNotContain("B1", front);
			Assert.Contains("<Row>B1</Row>", back);

			// A missing input file imports nothing and leaves no file behind.
			string empty = Plugin.NewDir();
			Plugin.Cp.SetVarString("_temppath$", empty);
			before = CpProxy.ExecutedMacros.Count;
			Assert.Equal(0.0, Plugin.Run("XMLImportSequence_WithTransformation", xslt, Path.Combine(dir, "missing.xml"), "_SEQUENCE"));
			// No macro is run, and the empty folder stays empty.
			Assert.Equal(before, CpProxy.ExecutedMacros.Count);
			Assert.Empty(Directory.GetFiles(empty));
		}

		[Fact]
		public void CsvImportFillsResultAndMappingTables()
		{
			Reg imp = Plugin.Register("CsvReg", "<Obj/>");
			string file = Path.Combine(Plugin.NewDir(), "in.csv");
			// Eighteen name;value pairs, N1;v1 through N18;v18, joined into one ";"-separated
			// string.
			string pairs = string.Join(";", Enumerable.Range(1, 18).Select(i => "N" + i + ";v" + i));
			// The first line adds a 19th pair, and the blank line yields no row. The second line
			// adds a 19th and a 20th pair. Encoding.Unicode writes UTF-16 to match the _Unicode
			// command.
			File.WriteAllText(file, pairs + ";Extra;e1\n\n" + pairs + ";Extra;e2;Other;o2\n", System.Text.Encoding.Unicode);
			Plugin.Run("XML_ReadCSV_Unicode", file, "CsvReg", "Result", "Map", ";");
			Tab result = imp.obj(1).tab("Result");
			Tab map = imp.obj(1).tab("Map");
			Assert.Equal(2, result.Rows);
			// Values land in Col1, Col2 and so on by pair position, so Extra's value is in Col19
			// on both rows.
			Assert.Equal("v1", result[1, "Col1"]);
			Assert.Equal("e1", result[1, "Col19"]);
			Assert.Equal("e2", result[2, "Col19"]);
			Assert.Equal("o2", result[2, "Col20"]);
			// Map holds one row per column seen across all lines, 20 here, with Other coming from
			// the longer second line. The test expects row 3 to be named SampleName rather than
			// N3.
			Assert.Equal(20, map.Rows);
			Assert.Equal("SampleName", map[3, "RealName"]);
			Assert.Equal("Other", map[20, "RealName"]);
		}
	}

	public class DumpTests
	{
		[Fact]
		public void DumpsOneOrAllRegistersAsTextAndXml()
		{
			Plugin.Register("DumpMe", "<Obj><Ndr Name=\"Title\" Type=\"String\">Dumped title</Ndr></Obj>");
			string dir = Plugin.NewDir();
			string txt = Path.Combine(dir, "one.txt");
			// The starting text shows whether the dump appends; with true it stays at the front.
			File.WriteAllText(txt, "before\n");
			Plugin.Run("DumpRegTxt", "DumpMe", txt, true);
			Assert.StartsWith("before", File.ReadAllText(txt));
			Assert.Contains("Dumped title", File.ReadAllText(txt));
			string xml = Path.Combine(dir, "one.xml");
			Plugin.Run("DumpRegXml", "DumpMe", xml);
			Assert.Contains("Dumped title", File.ReadAllText(xml));

			// A register that doesn't exist writes no file.
			Plugin.Run("DumpRegTxt", "Missing", Path.Combine(dir, "missing.txt"), false);
			Plugin.Run("DumpRegXml", "Missing", Path.Combine(dir, "missing.xml"));
			Assert.False(File.Exists(Path.Combine(dir, "missing.txt")));
			Assert.False(File.Exists(Path.Combine(dir, "missing.xml")));

			Plugin.Run("DumpAllRegTxt", Path.Combine(dir, "all.txt"), 50.0);
			Plugin.Run("DumpAllRegXml", Path.Combine(dir, "all.xml"), 50.0);
			Assert.Contains("Dumped title", File.ReadAllText(Path.Combine(dir, "all.txt")));
			XmlDocument doc = new XmlDocument();
			doc.Load(Path.Combine(dir, "all.xml"));
			// XmlDocument.Load throws on malformed XML, so this also checks that the combined dump
			// is well formed and holds a Register element named DumpMe.
			Assert.NotNull(doc.SelectSingleNode("//Register[@Name='DumpMe']"));
		}
	}

	public class ManualIntegrationCommandTests
	{
		/// <summary>
		/// One manual integration event row: command type 1, the given start time and end time 2,
		/// with zero for both offsets, the mode and the valleys flag.
		/// </summary>
		static string Events(string timeStart)
		{
			return "<Col Name=\"CommandType\" Type=\"Double\"/><Col Name=\"TimeStart\" Type=\"Double\"/><Col Name=\"OffsetStart\" Type=\"Double\"/><Col Name=\"TimeEnd\" Type=\"Double\"/>" +
				"<Col Name=\"OffsetEnd\" Type=\"Double\"/><Col Name=\"IntegMode\" Type=\"Double\"/><Col Name=\"AllValleys\" Type=\"Double\"/><Row><V>1</V><V>" + timeStart + "</V><V>0</V><V>2</V><V>0</V><V>0</V><V>0</V></Row>";
		}

		/// <summary>
		/// A CHROMREG object running from 0 to 10 minutes, with detector DAD1, signal A and a title
		/// ending in the start time. It holds its events from Events and one integrated peak from 2
		/// to 3.
		/// </summary>
		static string Chrom(string dataFile, string timeStart)
		{
			return "<Obj><Ndr Name=\"SignalSource\" Type=\"Double\">0</Ndr><Ndr Name=\"DataType\" Type=\"Double\">1</Ndr><Ndr Name=\"RawDataFile\" Type=\"String\">" + dataFile +
				"</Ndr><Ndr Name=\"Detector\" Type=\"String\">DAD1</Ndr><Ndr Name=\"SignalID\" Type=\"String\">A</Ndr><Ndr Name=\"Title\" Type=\"String\">Chrom " + timeStart +
				"</Ndr><Ndr Name=\"Start\" Type=\"Double\">0</Ndr><Ndr Name=\"End\" Type=\"Double\">10</Ndr><Tab Name=\"ManIntEvents\">" + Events(timeStart) + "</Tab>" +
				"<Tab Name=\"INTRESULTS\"><Col Name=\"TimeStart\" Type=\"Single\"/><Col Name=\"TimeEnd\" Type=\"Single\"/><Row><V>2</V><V>3</V></Row></Tab></Obj>";
		}

		[Fact]
		public void SynchronizedWithDataFileEvents()
		{
			string data = Path.Combine(Plugin.NewDir(), "A.D");
			Directory.CreateDirectory(data);
			// The data file's table name, ManInt_DAD1A, joins the Detector and SignalID that Chrom
			// writes; its events start at 1.5.
			Plugin.WriteRegFile(Path.Combine(data, "M_INTEV.REG"), "<Obj><Tab Name=\"ManInt_DAD1A\">" + Events("1.5") + "</Tab></Obj>");
			Plugin.Register("CHROMREG", Chrom(data, "1.5"));
			// One chromatogram whose events match the file's answers 1.0.
			Assert.Equal(1.0, Plugin.Run("ManIntEv_IsSynchronized_WithDF", 0.0, "", ""));
			Plugin.Register("CHROMREG", Chrom(data, "1.5") + Chrom(data, "1.7"));
			// Adding a second chromatogram whose events start at 1.7 makes the whole check answer
			// 0.0.
			Assert.Equal(0.0, Plugin.Run("ManIntEv_IsSynchronized_WithDF", 0.0, "", ""));
			// With "*2*" as the last argument, the check answers 1.0 despite the mismatched
			// chromatogram.
			Assert.Equal(1.0, Plugin.Run("ManIntEv_IsSynchronized_WithDF", 0.0, "", "*2*"));
			Plugin.Cp.SetVarString("outOfSync$", "");
			// Naming a variable in the second argument makes the command write into it the titles
			// of the chromatograms that don't match, each ending in "\n".
			Assert.Equal(0.0, Plugin.Run("ManIntEv_IsSynchronized_WithDF", 0.0, "outOfSync$", ""));
			string names = "";
			Plugin.Cp.GetVarString("outOfSync$", ref names);
			Assert.Equal("Chrom 1.7\n", names);
		}

		[Fact]
		public void SynchronizedWithMethodEvents()
		{
			// Here the reference events come from the _DAMETHOD register rather than from a data
			// file.
			Reg method = Plugin.Register("_DAMETHOD", "<Obj><Tab Name=\"ManInt_DAD1A\">" + Events("1.5") + "</Tab></Obj>");
			Plugin.Register("CHROMREG", Chrom("/none", "1.5"));
			Assert.Equal(1.0, Plugin.Run("ManIntEv_IsSynchronized_WithMethod", 1.0, "", ""));
			Plugin.Register("CHROMREG", Chrom("/none", "1.6"));
			// Moving the start to 1.6 breaks the match.
			Assert.Equal(0.0, Plugin.Run("ManIntEv_IsSynchronized_WithMethod", 1.0, "", ""));
		}

		[Fact]
		public void SkimAllowedInsideAWidenedPeakOrClearOfAllPeaks()
		{
			Plugin.Register("CHROMREG", Chrom("/none", "1"));
			// The peak in INTRESULTS runs from 2 to 3. Widened by 0.1, it spans 1.9 to 3.1, so a
			// skim from 1.95 to 3.05 lies inside it and is allowed.
			Assert.Equal(1.0, Plugin.Run("ManIntEv_CheckIfSkimAllowed", 1.0, 0.0, 0.0, 1.95, 3.05, 0.0, 0.1));
			// A skim from 1.5 to 2.5 straddles the peak's start, so it is refused.
			Assert.Equal(0.0, Plugin.Run("ManIntEv_CheckIfSkimAllowed", 1.0, 0.0, 0.0, 1.5, 2.5, 0.0, 0.1));
			// A skim from 3.5 to 4.0 lies clear of the widened peak, which ends at 3.1.
			Assert.Equal(1.0, Plugin.Run("ManIntEv_CheckIfSkimAllowed", 1.0, 0.0, 0.0, 3.5, 4.0, 0.0, 0.1));
			// 1% of the chromatogram's 10 minutes widens the peak by 0.1.
			Assert.Equal(1.0, Plugin.Run("ManIntEv_CheckIfSkimAllowed", 1.0, 0.0, 0.0, 1.95, 3.05, 2.0, 1.0));
			// The same clear range answers 0.0 when the first argument is 2.0 instead of 1.0.
			Assert.Equal(0.0, Plugin.Run("ManIntEv_CheckIfSkimAllowed", 2.0, 0.0, 0.0, 3.5, 4.0, 0.0, 0.1));
		}
	}

	public class TableDefinitionTests
	{
		[Fact]
		public void MakeReadOnlyThenRestore()
		{
			// The DDT sits in the third object; Btn1 ends in INSERT, and Control holds 2, 4 and 8.
			Reg config = Plugin.Register("_CONFIG", "<Obj/><Obj/><Obj><Tab Name=\"SeqDDT\"><Hdr Name=\"Btn1\" Type=\"String\">Enter,-50,1,30,9,INSERT</Hdr>" +
				"<Hdr Name=\"InsertProtected\" Type=\"Int16\">0</Hdr><Col Name=\"Control\" Type=\"Int16\"/><Row><V>2</V></Row><Row><V>4</V></Row><Row><V>8</V></Row></Tab></Obj>");
			Obj def = config.obj(3);
			Plugin.Run("MakeDDTReadOnly", "SeqDDT");
			Tab ddt = def.tab("SeqDDT");
			Assert.Equal("Enter,-50,1,30,9,NOP", ddt.hdr("Btn1").Value);
			// DeleteProtected is added as a double, while the existing InsertProtected keeps its
			// Int16 type.
			Assert.Equal(1.0, ddt.hdr("DeleteProtected").Value);
			Assert.Equal((short)1, ddt.hdr("InsertProtected").Value);
			// Control values change from 2 to 0, 4 to 3 and 8 to 10.
			Assert.Equal(new object[] { (short)0, (short)3, (short)10 }, Enumerable.Range(1, 3).Select(i => ddt[i, "Control"]).ToArray());
			// A copy named aSeqDDT keeps the original values for the restore.
			Assert.Equal((short)2, def.tab("aSeqDDT")[1, "Control"]);

			Plugin.Run("RestoreOriginalDDT", "SeqDDT");
			// Restoring copies the saved values back into SeqDDT and removes both the copy and the
			// added DeleteProtected.
			Assert.False(def.tab("aSeqDDT").Exists);
			Assert.Equal((short)2, def.tab("SeqDDT")[1, "Control"]);
			Assert.False(def.tab("SeqDDT").hdr("DeleteProtected").Exists);
		}
	}

	public class SequenceMethodTests
	{
		[Fact]
		public void RestoresOriginalMethodsOutsideTheDefaultPool()
		{
			// The three sequence rows use methods M1, M2 and M3.
			Reg seq = Plugin.Register("SeqReg", "<Obj><Tab Name=\"seqtable1\"><Col Name=\"Method\" Type=\"String\"/><Row><V>M1</V></Row><Row><V>M2</V></Row><Row><V>M3</V></Row></Tab></Obj>");
			// Two mappings: m1, in lower case, to /orig/A, and M2 to a path inside the pool folder
			// /pool/.
			Plugin.Register("SeqMth", "<Obj><Tab Name=\"SeqMethods\"><Col Name=\"DestMethod\" Type=\"String\"/><Col Name=\"MethodPath\" Type=\"String\"/>" +
				"<Row><V>m1</V><V>/orig/A</V></Row><Row><V>M2</V><V>/pool/B</V></Row></Tab></Obj>");
			Plugin.Run("RestoreSequenceMethods", "SeqReg", "SeqMth", "/pool/");
			Tab t = seq.obj(1).tab("seqtable1");
			// m1 matched M1, so the test expects the lookup to ignore case, and the row takes the
			// original path.
			Assert.Equal("/orig/A", t[1, "Method"]);
			// M2's path begins with the pool folder given as the third argument, so the row keeps
			// M2.
			Assert.Equal("M2", t[2, "Method"]);
			// M3 has no mapping and stays as it is.
			Assert.Equal("M3", t[3, "Method"]);
		}
	}
}
