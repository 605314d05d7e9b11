/*
 * Runs the host's macro commands by name through Plugin.Run and checks what they return and what
 * they leave in files and the registry. Each test works in fresh folders from Plugin.NewDir, and
 * registry tests use unique keys that are removed in finally. The '$' commands read here return
 * strings or null, and the other commands read return doubles, with 1 and 0 as yes and no. A
 * failing command throws CmdErrorException carrying a numeric Code. Sample-file commands work on
 * SAMPLE.XML and also read a SAMPLE.MAC, converting it to XML when they write.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Agilent.SoldaTor.hpcoreApi;
using Microsoft.Win32;
using Xunit;

namespace Tests.SoldaTor
{
	public class SampleFileCommandTests
	{
		/// <summary>
		/// The file is loaded fresh on every call, so each assertion sees what the last command
		/// wrote.
		/// </summary>
		static XmlElement SampleXml(string dir)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(Path.Combine(dir, "SAMPLE.XML"));
			return doc.DocumentElement;
		}

		[Fact]
		public void EditsASampleXml()
		{
			string dir = Path.Combine(Plugin.NewDir(), "A.D");
			// The acquisition method path is /m/ACQ.M, and later checks confirm that DA-method
			// edits leave it untouched.
			Plugin.WriteSampleXml(dir, "S", 1, "", "/m/ACQ.M");
			Plugin.Run("SampleXML_ModifyFactors", dir, 5.0, -1.0, 7.0, 2.0, 0.3);
			XmlElement sample = SampleXml(dir);
			Assert.Equal("5", sample["Amount"].InnerText);
			Assert.Equal("2", sample["Multiplier"].InnerText);
			Assert.Equal("7", sample["Dilution"].InnerText);
			Assert.Equal("0.3", sample.SelectSingleNode("ISTDs/ISTD[@Num='2']").InnerText);
			// The first edit keeps the file as it was before, under the name SAMPLE.XML.bak.
			Assert.True(File.Exists(Path.Combine(dir, "SAMPLE.XML.bak")));

			// ModifyInfo takes the path of SAMPLE.XML itself, while the other commands take the
			// data folder.
			Plugin.Run("SampleXML_ModifyInfo", Path.Combine(dir, "SAMPLE.XML"), "New name", "New info", "Ref.D");
			Plugin.Run("SampleXML_ModifyRefDataFilePath", dir, "Other.D");
			Plugin.Run("SampleXML_SetDAMethPath", dir, "/m/NEW.M");
			sample = SampleXml(dir);
			Assert.Equal("New name", sample["Name"].InnerText);
			Assert.Equal("New info", sample["Description"].InnerText);
			Assert.Equal("Other.D", sample["RefDataFilePath"].InnerText);
			// Setting the DA method path leaves the acquisition method path as it was written.
			Assert.Equal("/m/ACQ.M", Plugin.Run("SampleXML_GetACQMethPath$", dir));
			Assert.Equal("/m/NEW.M", Plugin.Run("SampleXML_GetDAMethPath$", dir));
			// A folder with no sample file at all gives null.
			Assert.Null(Plugin.Run("SampleXML_GetDAMethPath$", Plugin.NewDir()));
		}

		[Fact]
		public void ASampleMacIsSavedAsSampleXmlAndKeptAsBak()
		{
			string dir = Plugin.NewDir();
			// SAMPLECALAMT holds amount, multiplier and dilution, and SAMPLECALISTD holds a
			// standard's number and amount. The info line is quoted, and the target masses are one
			// quoted string split at ';', giving two masses.
			File.WriteAllText(Path.Combine(dir, "SAMPLE.MAC"), "SAMPLECALAMT 2.5,3,4\r\nSAMPLECALISTD 1,0.02\r\nRPTSAMPLEINFO \"first line\"\r\nSAMPLETARGETMASS \"12.5;44\"\r\n");
			// When only a SAMPLE.MAC exists, the missing acquisition path reads as "" rather than
			// the null a folder with no sample file gives.
			Assert.Equal("", Plugin.Run("SampleXML_GetACQMethPath$", dir));
			Plugin.Run("SampleXML_SetACQMethPath", dir, "/m/ACQ.M");
			// The write converts the file: SAMPLE.MAC is renamed to .bak, and SAMPLE.XML holds its
			// values plus the new path.
			Assert.False(File.Exists(Path.Combine(dir, "SAMPLE.MAC")));
			Assert.True(File.Exists(Path.Combine(dir, "SAMPLE.MAC.bak")));
			XmlElement sample = SampleXml(dir);
			Assert.Equal("2.5", sample["Amount"].InnerText);
			Assert.Equal("3", sample["Multiplier"].InnerText);
			Assert.Equal("4", sample["Dilution"].InnerText);
			Assert.Equal("0.02", sample.SelectSingleNode("ISTDs/ISTD[@Num='1']").InnerText);
			// Line breaks are normalized to \r\n before comparing, so the check holds whether the
			// XML keeps \n or \r\n. The description keeps a trailing line break after the text.
			Assert.Equal("first line\r\n", sample["Description"].InnerText.Replace("\n", "\r\n").Replace("\r\r", "\r"));
			Assert.Equal(2, sample["TargetMasses"].ChildNodes.Count);
			Assert.Equal("/m/ACQ.M", Plugin.Run("SampleXML_GetACQMethPath$", dir));
		}
	}

	public class MethodPathCommandTests
	{
		[Fact]
		public void OriginalMethodComesFromMethodsRegBesideTheDataFile()
		{
			string dir = Plugin.NewDir();
			// METHODS.REG in the folder above the data file holds the default path /acq and a
			// SeqMethods table mapping each destination method to an original path.
			Plugin.WriteRegFile(Path.Combine(dir, "METHODS.REG"), "<Obj><Ndr Name=\"AcqMethPath\" Type=\"String\">/acq</Ndr><Tab Name=\"SeqMethods\"><Col Name=\"DestMethod\" Type=\"String\"/><Col Name=\"MethodPath\" Type=\"String\"/>" +
				"<Row><V>M1</V><V>/orig/first</V></Row><Row><V>m1</V><V>/orig/second</V></Row></Tab></Obj>");
			// Both rows match M1 with case ignored, and the later row, /orig/second, is the one
			// used; ".M" is appended to the stored path.
			Assert.Equal("/orig/second.M", Plugin.Run("Container_GetOriginalACQMethPath$", Path.Combine(dir, "X.D"), "M1.M"));
			// No row for M9 gives "".
			Assert.Equal("", Plugin.Run("Container_GetOriginalACQMethPath$", Path.Combine(dir, "X.D"), "M9.M"));
		}

		[Fact]
		public void AcqMethodOfADataFileComesFromItsSampleFile()
		{
			string dir = Path.Combine(Plugin.NewDir(), "A.D");
			Plugin.WriteSampleXml(dir, "S", 1, "", "/m/FROMSAMPLE.M");
			Assert.Equal("/m/FROMSAMPLE.M", Plugin.Run("DataFile_FindOutAcqMethPath$", dir));
		}

		[Fact]
		public void AcqMethodOfADataFileWithoutSampleFileComesFromItsHeader()
		{
			string dir = Plugin.NewDir();
			Plugin.WriteRegFile(Path.Combine(dir, "METHODS.REG"), "<Obj><Ndr Name=\"AcqMethPath\" Type=\"String\">/acq</Ndr><Tab Name=\"SeqMethods\"><Col Name=\"DestMethod\" Type=\"String\"/><Col Name=\"MethodPath\" Type=\"String\"/>" +
				"<Row><V>M1</V><V>/orig/M1</V></Row></Tab></Obj>");
			// Without a sample file, the header's Method entry is looked up. M1 is in METHODS.REG
			// and gives /orig/M1.M, while M2 is not and falls back to AcqMethPath combined with
			// the method name.
			Plugin.WriteHeader(Path.Combine(dir, "A.D"), "Method=M1.M");
			Plugin.WriteHeader(Path.Combine(dir, "B.D"), "Method=M2.M");
			Assert.Equal("/orig/M1.M", Plugin.Run("DataFile_FindOutAcqMethPath$", Path.Combine(dir, "A.D")));
			Assert.Equal(Path.Combine("/acq", "M2.M"), Plugin.Run("DataFile_FindOutAcqMethPath$", Path.Combine(dir, "B.D")));
			// A folder with neither a sample file nor a header gives "".
			Assert.Equal("", Plugin.Run("DataFile_FindOutAcqMethPath$", Plugin.NewDir()));
		}
	}

	public class ShortenPathTests
	{
		[Fact]
		public void HandsThePathOnWithACappedPositiveLength()
		{
			// A path that fits comes back unchanged.
			Assert.Equal("/short", Plugin.Run("ShortenPath$", "/short", 20.0));
			string longPath = "/" + new string('d', 1500);
			// Asking for 5000 characters still returns 1000 for a path of 1501 characters.
			Assert.Equal(1000, ((string)Plugin.Run("ShortenPath$", longPath, 5000.0)).Length);
			// A negative length fails with code 999.
			CmdErrorException e = Assert.Throws<CmdErrorException>(() => Plugin.Run("ShortenPath$", "/short", -1.0));
			Assert.Equal(999, e.Code);
		}
	}

	public class RegistryCommandTests
	{
		[Fact]
		public void SetsAndGetsValuesOfTheUsersKey()
		{
			// The unique key under the current user's hive keeps runs from colliding, and it is
			// deleted in finally.
			string key = @"Software\PluginTest" + Guid.NewGuid().ToString("N");
			Registry.CurrentUser.CreateSubKey(key).Close();
			try
			{
				Plugin.Run("SetRegistryString", key, "Text", "hello");
				// Numbers are passed and read back as doubles.
				Plugin.Run("SetRegistryVal", key, "Number", 2.5);
				Assert.Equal("hello", Plugin.Run("GetRegistryString$", key, "Text"));
				Assert.Equal(2.5, Plugin.Run("GetRegistryVal", key, "Number"));
				// A missing value and a missing key both fail with code 1.
				Assert.Equal(1, Assert.Throws<CmdErrorException>(() => Plugin.Run("GetRegistryVal", key, "Missing")).Code);
				Assert.Equal(1, Assert.Throws<CmdErrorException>(() => Plugin.Run("GetRegistryString$", key + "x", "Text")).Code);
			}
			finally { Registry.CurrentUser.DeleteSubKeyTree(key); }
		}

		[Fact]
		public void KeyTextComesFromTheMachinesKey()
		{
			string key = @"Software\PluginTest" + Guid.NewGuid().ToString("N");
			// The value is set under the local machine hive, because GetRegistryKeyText$ reads
			// from there.
			using (RegistryKey rk = Registry.LocalMachine.CreateSubKey(key))
				rk.SetValue("Path", "/opt/host");
			try
			{
				Assert.Equal("/opt/host", Plugin.Run("GetRegistryKeyText$", key, "Path"));
				// A missing key gives null here, not the code-1 error that the user-key getters
				// raise.
				Assert.Null(Plugin.Run("GetRegistryKeyText$", key + "x", "Path"));
			}
			finally { Registry.LocalMachine.DeleteSubKeyTree(key); }
		}
	}

	public class AcquiringListCommandTests
	{
		[Fact]
		public void AddsAndRemovesDataFilesAndTheFirstRunMarker()
		{
			string dir = Plugin.NewDir();
			string txt = Path.Combine(dir, "ACQUIRING.TXT");
			// Without an existing ACQUIRING.TXT, adding does nothing, and the file is not created.
			Plugin.Run("ACQTXT_AddDataFile", "a.d", dir);
			Assert.False(File.Exists(txt));
			File.WriteAllText(txt, "");
			Plugin.Run("ACQTXT_AddDataFile", "a.d", dir);
			// "A.D" matches the earlier "a.d" with case ignored and is not added again; names are
			// stored upper-cased.
			Plugin.Run("ACQTXT_AddDataFile", "A.D", dir);
			Plugin.Run("ACQTXT_AddDataFile", "b.d", dir);
			Plugin.Run("ACQTXT_AddDataFile", "c.d", dir);
			Assert.Equal(0.0, Plugin.Run("ACQTXT_IsAcquiringFirstRun", dir));
			Plugin.Run("ACQTXT_SetFirstRunMarker", dir, 1.0);
			// Setting the marker twice still leaves a single FIRSTRUNACQ: line.
			Plugin.Run("ACQTXT_SetFirstRunMarker", dir, 1.0);
			Assert.Equal(1.0, Plugin.Run("ACQTXT_IsAcquiringFirstRun", dir));
			// Removal matches names with case ignored too.
			Plugin.Run("ACQTXT_RmvDataFile", "B.d", dir);
			// The data file lines keep the order they were added in, and the marker line follows
			// them.
			Assert.Equal(new[] { "CURRDATAFILE:A.D", "CURRDATAFILE:C.D", "FIRSTRUNACQ:" }, File.ReadAllLines(txt));
			// RmvAllDataFiles returns the number of lines removed, 2, and leaves the marker until
			// it is cleared with 0.
			Assert.Equal(2.0, Plugin.Run("ACQTXT_RmvAllDataFiles", dir));
			Plugin.Run("ACQTXT_SetFirstRunMarker", dir, 0.0);
			Assert.Equal(0.0, Plugin.Run("ACQTXT_IsAcquiringFirstRun", dir));
			Assert.Empty(File.ReadAllLines(txt));
		}
	}

	public class StringAndFileCommandTests
	{
		[Fact]
		public void StringAndPathFunctions()
		{
			// An empty search string returns the text unchanged instead of failing.
			Assert.Equal("abc", Plugin.Run("NET_StringReplace$", "abc", "", "x"));
			// Surrounding spaces are trimmed before the file name is taken.
			Assert.Equal("b.txt", Plugin.Run("NET_StringGetFile$", " /a/b.txt "));
			// The folder keeps its trailing separator, and a bare file name has no folder.
			Assert.Equal("/a/", Plugin.Run("NET_StringGetDir$", "/a/b.txt"));
			Assert.Equal("", Plugin.Run("NET_StringGetDir$", "b.txt"));
			Assert.Equal("/a/b.txt", Plugin.Run("NET_StringCombinePaths$", "/a", "b.txt"));
		}

		[Fact]
		public void ReadOnlyAttributeSetAndClearedRecursively()
		{
			string dir = Plugin.NewDir();
			string file = Path.Combine(dir, "sub", "f.txt");
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			File.WriteAllText(file, "x");
			// Called with 0 the nested file stays writable, called with 1 it becomes read-only,
			// and ClearReadOnlyAttr with 1 reaches it as well.
			Plugin.Run("SetReadOnlyAttr", dir, 0.0);
			Assert.False(new FileInfo(file).IsReadOnly);
			Plugin.Run("SetReadOnlyAttr", dir, 1.0);
			Assert.True(new FileInfo(file).IsReadOnly);
			Plugin.Run("ClearReadOnlyAttr", dir, 1.0);
			Assert.False(new FileInfo(file).IsReadOnly);
		}

		[Fact]
		public void FileAndMachineFacts()
		{
			string file = Path.Combine(Plugin.NewDir(), "f.bin");
			File.WriteAllBytes(file, new byte[1234]);
			// Only the format is checked: the result must parse as a GUID.
			Guid.Parse((string)Plugin.Run("CreateGuid$"));
			// The result is the file's UTC write time in the default ToString format.
			Assert.Equal(File.GetLastWriteTimeUtc(file).ToString(), Plugin.Run("FileLastWriteTime$", file));
			Assert.Equal(1234.0, Plugin.Run("FileSize", file));
			Assert.Equal(System.Net.Dns.GetHostName(), Plugin.Run("GetDnsName$"));
		}

		[Fact]
		public void DateToSecondsSince1970()
		{
			// Input is read as local time and counted in seconds of UTC, so the expected value is
			// one day plus 10 s, 86,410, shifted by the machine's UTC offset.
			double expected = (new DateTime(1970, 1, 2, 0, 0, 10).ToUniversalTime() - new DateTime(1970, 1, 1)).TotalSeconds;
			Assert.Equal(expected, Plugin.Run("DateTo1970", "01/02/1970 00:00:10"));
			// An extra flag and culture name let the day-first de-DE form parse to the same
			// instant.
			Assert.Equal(expected, Plugin.Run("DateTo1970", "02.01.1970 00:00:10", 1.0, "de-DE"));
			// Unparsable text gives 0 instead of an error.
			Assert.Equal(0.0, Plugin.Run("DateTo1970", "not a date"));
		}
	}

	public class MessageBoxCommandTests
	{
		/// <summary>Answers the next message box with the given result once it is shown.</summary>
		static void Answer(DialogResult result)
		{
			// A Windows Forms timer ticks on the thread running the modal loop, so it can answer
			// the box while Plugin.Run is blocked inside it.
			Timer timer = new Timer { Interval = 100 };
			timer.Tick += (s, e) =>
			{
				foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
				{
					// The timer stops once a form is found, so it answers a single box; until then
					// it keeps ticking.
					timer.Stop();
					// Setting DialogResult on a modal form closes it with that result.
					form.DialogResult = result;
				}
			};
			timer.Start();
		}

		[Fact]
		public void AlertAndErrorBoxesReportTheAnswer()
		{
			Answer(DialogResult.Yes);
			// Yes gives 1 and No gives 0. With a non-empty third argument, Cancel gives 2.
			Assert.Equal(1.0, Plugin.Run("AlertCloseDisconnect", "Continue?", "Alert", ""));
			Answer(DialogResult.No);
			Assert.Equal(0.0, Plugin.Run("AlertCloseDisconnect", "Continue?", "Alert", ""));
			Answer(DialogResult.Cancel);
			Assert.Equal(2.0, Plugin.Run("AlertCloseDisconnect", "Continue?", "Alert", "Disconnect"));
			Answer(DialogResult.OK);
			// The error box reports OK as 0.
			Assert.Equal(0.0, Plugin.Run("ErrorCloseDisconnect", "Failed", "Error", ""));
			Answer(DialogResult.Cancel);
			Assert.Equal(2.0, Plugin.Run("ErrorCloseDisconnect", "Failed", "Error", "Disconnect"));
		}

		[Fact]
		public void ApplicationWindows()
		{
			// No window with that title gives 0.
			Assert.Equal(0.0, Plugin.Run("GetApplicationWindowId", "No such window " + Guid.NewGuid()));
		}
	}
}
