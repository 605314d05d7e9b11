using System;
using System.Text;

using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Win32;

using Agilent.SoldaTor.Util.CpProxyLib;
using Agilent.SoldaTor.Util.DopFacade;
using Agilent.SoldaTor.Runtime.InteropServices;
using Agilent.SoldaTor.hpcoreApi;
using Agilent.SoldaTor.Util;

namespace Agilent.SoldaTor.Util.netutil
{
	public class Commands : ICPVisible
	{
		/// <summary>
		/// A single instance is made on first request; the lazy creation has no lock, so
		/// GetController is expected on one thread.
		/// </summary>
		private static Commands mCmds = null;

		private CmdHandler mCmdHandler = null;
		private HpCore mHpCore = null;

		/// <summary>
		/// initializes the Controller for Commands
		/// </summary>
		private Commands()        
		{
			// Commands are registered only when the core is present; without it no handler is
			// installed and the scripts never see these commands.
			mHpCore = HpCore.getInstance();
			if (mHpCore != null)
			{
				// registration of events happens in RegisterCommands
				mHpCore.PreMacroStartEvent += new CoreEventHandler(RegisterCommands);
			}
		}

		public static Commands GetController()
		{
			if (mCmds == null)
			{
				mCmds = new Commands();
			}
			return mCmds;
		}


		/// <summary>
		/// Builds the script command table. Each parameter list is in the same order that
		/// ExecuteCommand reads cmdParamList by index, so a parameter must not be inserted or
		/// reordered here without changing the matching case.
		/// </summary>
		public void RegisterCommands(object sender, CoreEventArgs e)
		{
			CmdParamList cmdParamList = null;
			// A new list is made for each command because the operators add to it and the list
			// object is kept by the command.
			CmdList cmdList = new CmdList();

			cmdParamList = new CmdParamList();
			// Parameter(s) (name, type, default):  'ApplId' 'Num' ( 0.)
			cmdParamList += new CmdNumberParam("ApplId", 0.0);
			cmdList += new CmdCommand("BringApplicationToTop", cmdParamList, 0);


			cmdParamList = new CmdParamList();
			// return: number; Parameter(s) (name, type, default):  'ApplName' 'Str' ( '' )  
			cmdParamList += new CmdStringParam("ApplName");
			cmdList += new CmdNumFunction("GetApplicationWindowId", cmdParamList, 0);


			cmdParamList = new CmdParamList();
			// return: number; Parameter(s) (name, type, default):  'File' 'Str' '' 'SampleAmount' 'Num' ( -1. ) 'Multiplier' 'Num' ( -1. ) 'Dilution' 'Num' ( -1. ) 'ISTDNum' 'Num' ( 1. ) 'ISTDAmount' 'Num' ( -1. )
			cmdParamList += new CmdStringParam("File");	
			cmdParamList += new CmdNumberParam("SampleAmount", -1.0);
			cmdParamList += new CmdNumberParam("Multiplier", -1.0);
			cmdParamList += new CmdNumberParam("Dilution", -1.0);
			cmdParamList += new CmdNumberParam("ISTDNum", 1.0);
			cmdParamList += new CmdNumberParam("ISTDAmount", -1.0);
			cmdList += new CmdNumFunction("SampleXML_ModifyFactors", cmdParamList, 0); 


			cmdParamList = new CmdParamList();
			//return: number; Parameter(s) (name, type, default):  
			//		'File' 'Str' ( '' ) 
			//		'Sample Name' 'Str' ( '' ) 
			//		'Sample Info' 'Str' ( '' ) 
			//		'RefDataFile' 'Str' ( '' )
			cmdParamList += new CmdStringParam("File");	
			cmdParamList += new CmdStringParam("Sample Name");
			cmdParamList += new CmdStringParam("Sample Info");
			cmdParamList += new CmdStringParam("RefDataFile");
			cmdList += new CmdNumFunction("SampleXML_ModifyInfo", cmdParamList, 0); 


			cmdParamList = new CmdParamList();
			//return: ~; Parameter(s) (name, type, default): 
			//		'File' 'Str' '', 
			//		'RefDataFile' 'Str' ''
			cmdParamList += new CmdStringParam("File");	
			cmdParamList += new CmdStringParam("RefDataFile");	
			cmdList += new CmdCommand("SampleXML_ModifyRefDataFilePath", cmdParamList, 0); 


			cmdParamList = new CmdParamList();
			//return: full method path;  Parameter(s) (name, type, default):  	
			//		'DataFile' 'Str', 
			//		'MethodName' 'Str' 
			cmdParamList += new CmdStringParam("DataFile");	
			cmdParamList += new CmdStringParam("MethodName");	
			cmdList += new CmdStrFunction("Container_GetOriginalACQMethPath$", cmdParamList, 0);


			cmdParamList = new CmdParamList();
			// return: string (full method path); Parameter(s) (name, type, default): 'DataFile' 'Str'
			cmdParamList += new CmdStringParam("DataFile");
			cmdList += new CmdStrFunction("DataFile_FindOutAcqMethPath$", cmdParamList, 0);


			cmdParamList = new CmdParamList();
			//return: AcqMethPath; Parameter(s) (name, type, default): 
			//		'DataFile' 'Str', 
			cmdParamList += new CmdStringParam("DataFile");	
			cmdList += new CmdStrFunction("SampleXML_GetACQMethPath$", cmdParamList, 0); 
			//return: ~; Parameter(s) (name, type, default): 
			//		'DataFile' 'Str', 
			//		'FullMethPath' 'Str' ''
			cmdParamList = new CmdParamList();
			cmdParamList += new CmdStringParam("DataFile");	
			cmdParamList += new CmdStringParam("FullMethPath");	
			cmdList += new CmdCommand("SampleXML_SetACQMethPath", cmdParamList, 0); 


			cmdParamList = new CmdParamList();
			//return: FullMethPath; Parameter(s) (name, type, default): 
			//		'DataFile' 'Str', 
			cmdParamList += new CmdStringParam("DataFile");	
			cmdList += new CmdStrFunction("SampleXML_GetDAMethPath$", cmdParamList, 0); 
			//return: ~; Parameter(s) (name, type, default): 
			//		'DataFile' 'Str', 
			//		'FullMethPath' 'Str' ''
			cmdParamList = new CmdParamList(); 
			cmdParamList += new CmdStringParam("DataFile");	
			cmdParamList += new CmdStringParam("FullMethPath");	
			cmdList += new CmdCommand("SampleXML_SetDAMethPath", cmdParamList, 0); 


			// This command takes no parameters, but an empty list is still passed.
			cmdParamList = new CmdParamList();
			cmdList += new CmdCommand("UpdateChromRegWithRefDataFilePaths", cmdParamList, 0); 


			cmdParamList = new CmdParamList();
			// return: ~; Parameter(s) (name, type, default): 'FromActualSampleTable' 'Num' ( 0. )  'Data Path' 'Str' ( '' )  'Data File' 'Str' ( '' ) 
			cmdParamList += new CmdNumberParam("FromActualSampleTable", 0.0);
			cmdParamList += new CmdStringParam("Data Path", "");
			cmdParamList += new CmdStringParam("Data File", "");
			cmdList += new CmdCommand("LoadSampleVars", cmdParamList, 0); 


			cmdParamList = new CmdParamList();
			// return: string, Parameter(s) (name, type, default): 
			//		'DataPath', 'Str', 
			//		'DataFile', 'Str', 
			//		'SampleAmount', 'Num' (0), 
			//		'Multiplier', 'Num' (1), 
			//		'Dilution', 'Num' (1), 
			//		'ISTDAmount', 'Num' (0), 
			//		'RefDataFilePath', 'Str', 
			//		'DAMethodPath', 'Str', 
			//		'ACQMethodPath', 'Str'
			cmdParamList += new CmdStringParam("DataPath");
			cmdParamList += new CmdStringParam("DataFile");
			cmdParamList += new CmdNumberParam("SampleAmount", 0.0);
			cmdParamList += new CmdNumberParam("Multiplier", 1.0);
			cmdParamList += new CmdNumberParam("Dilution", 1.0);
			cmdParamList += new CmdNumberParam("ISTDAmount", 0.0);
			cmdParamList += new CmdStringParam("RefDataFilePath", "");
			cmdParamList += new CmdStringParam("DAMethodPath", "");
			cmdParamList += new CmdStringParam("ACQMethodPath", "");
			cmdList += new CmdStrFunction("BatchFile_UpdateData$", cmdParamList, 0);


			cmdParamList = new CmdParamList();
			// return: "number", "Parameter(s) (name, type, default):  'File' 'Str' '' 'Register' 'Str' '' 'Table' 'Str' ''"
			cmdParamList += new CmdStringParam("File");
			cmdParamList += new CmdStringParam("Register");
			cmdParamList += new CmdStringParam("Table");
			cmdList += new CmdNumFunction("XMLImport_SeqInfo", cmdParamList, 0);


			cmdParamList = new CmdParamList();
			// return: "number", "Parameter(s) (name, type, default):  'Transformation File' 'Str' '',  'Input File' 'Str' '' 'Register' 'Str' ''"
			cmdParamList += new CmdStringParam("Transformation File");
			cmdParamList += new CmdStringParam("Input File");
			cmdParamList += new CmdStringParam("Register");
			cmdList += new CmdNumFunction("XMLImportSequence_WithTransformation", cmdParamList, 0);


			cmdParamList = new CmdParamList();
			//"Parameter(s) (name, type, default):  
			//		'RegistryKey' 'Str', 
			//		'TextData' 'Str' ('')" 
			cmdParamList += new CmdStringParam("RegistryKey");  
			cmdParamList += new CmdStringParam("TextData", "");  
			cmdList += new CmdStrFunction("GetRegistryKeyText$", cmdParamList, 0);


			cmdParamList = new CmdParamList();
			//Parameter(s) (name, type, default): 'Path' 'Str' 'Length' 'Num' ( 0. ) 'StartLength' 'Num' ( 10. )
			cmdParamList += new CmdStringParam("Path");
			cmdParamList += new CmdNumberParam("Length", 0.0);
			cmdParamList += new CmdNumberParam("StartLength", 10);
			cmdList += new CmdStrFunction("ShortenPath$", cmdParamList, 0);


			cmdParamList = new CmdParamList();
			//return: ~; Parameter(s) (name, type, default): 'DataFile' 'Str' 'ACQTXTPath' 'Str'
			cmdParamList += new CmdStringParam("DataFile");
			cmdParamList += new CmdStringParam("ACQTXTPath");
			cmdList += new CmdCommand("ACQTXT_AddDataFile", cmdParamList, 0);


			cmdParamList = new CmdParamList();
			//return: ~; Parameter(s) (name, type, default): 'DataFile' 'Str' 'ACQTXTPath' 'Str'
			cmdParamList += new CmdStringParam("DataFile");
			cmdParamList += new CmdStringParam("ACQTXTPath");
			cmdList += new CmdCommand("ACQTXT_RmvDataFile", cmdParamList, 0);


			cmdParamList = new CmdParamList();
			//return: ~; Parameter(s) (name, type, default): 'DataFile' 'Str' 'Set' 'Num'
			cmdParamList += new CmdStringParam("DataFile");
			cmdParamList += new CmdNumberParam("Set");
			cmdList += new CmdCommand("ACQTXT_SetFirstRunMarker", cmdParamList, 0);


			cmdParamList = new CmdParamList();
			//Parameter(s) (name, type, default):  'ACQTXTPath' 'Str'
			cmdParamList += new CmdStringParam("ACQTXTPath");
			cmdList += new CmdNumFunction("ACQTXT_RmvAllDataFiles", cmdParamList, 0);


			cmdParamList = new CmdParamList();
			//Parameter(s) (name, type, default):  'ACQTXTPath' 'Str'
			cmdParamList += new CmdStringParam("ACQTXTPath");
			cmdList += new CmdNumFunction("ACQTXT_IsAcquiringFirstRun", cmdParamList, 0);

			#region Write Registry
			cmdParamList = new CmdParamList();
			//Parameter(s) (name, type, default): 'Register' 'Str' '' 'ToFile' 'Str' '' 'Append' 'OnOff' 'Off'
			cmdParamList += new CmdStringParam("Register");
			cmdParamList += new CmdStringParam("ToFile");
			cmdParamList += new CmdOnOffParam("Append", false);
			cmdList += new CmdCommand("DumpRegTxt", cmdParamList, 0);

			cmdParamList = new CmdParamList();
			//Parameter(s) (name, type, default):  'Register' 'Str' '' 'ToFile' 'Str'
			cmdParamList += new CmdStringParam("Register");
			cmdParamList += new CmdStringParam("ToFile");
			cmdList += new CmdCommand("DumpRegXml", cmdParamList, 0);

			cmdParamList = new CmdParamList();
			//Parameter(s) (name, type, default): 'ToFile' 'Str' '' 'Timeout' 'Num' ( -1. )
			cmdParamList += new CmdStringParam("ToFile");
			cmdParamList += new CmdNumberParam("Timeout", -1);
			cmdList += new CmdCommand("DumpAllRegTxt", cmdParamList, 0);

			cmdParamList = new CmdParamList();
			//Parameter(s) (name, type, default):  'ToFile' 'Str' '' 'Timeout' 'Num' ( -1. )
			cmdParamList += new CmdStringParam("ToFile");
			cmdParamList += new CmdNumberParam("Timeout", -1);
			cmdList += new CmdCommand("DumpAllRegXml", cmdParamList, 0);
			#endregion

			#region Registry Value access
			cmdParamList = new CmdParamList();
			//Parameter(s) (name, type, default): 'Key' 'Str' '' 'Name' 'Str' ''
			cmdParamList += new CmdStringParam("Key");
			cmdParamList += new CmdStringParam("Name");
			cmdList += new CmdStrFunction("GetRegistryString$", cmdParamList, 0);

			cmdParamList = new CmdParamList();
			//Parameter(s) (name, type, default): 'Key' 'Str' '' 'Name' 'Str' ''
			cmdParamList += new CmdStringParam("Key");
			cmdParamList += new CmdStringParam("Name");
			cmdList += new CmdNumFunction("GetRegistryVal", cmdParamList, 0);

			cmdParamList = new CmdParamList();
			//Parameter(s) (name, type, default): 'Key' 'Str' '' 'Name' 'Str' '' 'Value' 'Num'
			cmdParamList += new CmdStringParam("Key");
			cmdParamList += new CmdStringParam("Name");
			cmdParamList += new CmdNumberParam("Value");
			cmdList += new CmdCommand("SetRegistryVal", cmdParamList, 0);

			cmdParamList = new CmdParamList();
			//Parameter(s) (name, type, default): 'Key' 'Str' '' 'Name' 'Str' '' 'Value' 'Str' ''
			cmdParamList += new CmdStringParam("Key");
			cmdParamList += new CmdStringParam("Name");
			cmdParamList += new CmdStringParam("Value");
			cmdList += new CmdCommand("SetRegistryString", cmdParamList, 0);
			#endregion

			#region Manual Integration Events
			cmdParamList = new CmdParamList();
			cmdParamList += new CmdNumberParam("ChromObjNum", 0.0);
			cmdParamList += new CmdStringParam("CpVariable", "");
			cmdParamList += new CmdStringParam("SkipObjects", "");
			cmdList += new CmdNumFunction("ManIntEv_IsSynchronized_WithDF", cmdParamList, 0);

			cmdParamList = new CmdParamList();
			cmdParamList += new CmdNumberParam("ChromObjNum", 0.0);
			cmdParamList += new CmdStringParam("CpVariable", "");
			cmdParamList += new CmdStringParam("SkipObjects", "");
			cmdList += new CmdNumFunction("ManIntEv_IsSynchronized_WithMethod", cmdParamList, 0);

			cmdParamList = new CmdParamList();
			cmdParamList += new CmdNumberParam("ChromObjNum", 1.0);
			cmdParamList += new CmdNumberParam("ZoomXMin", 0.0);
			cmdParamList += new CmdNumberParam("ZoomXMax", 0.0);
			cmdParamList += new CmdNumberParam("SkimXStart", 0.0);
			cmdParamList += new CmdNumberParam("SkimXEnd", 0.0);
			cmdParamList += new CmdNumberParam("DeltaType", 0.0);
			cmdParamList += new CmdNumberParam("DeltaValue", 0.0);
			cmdList += new CmdNumFunction("ManIntEv_CheckIfSkimAllowed", cmdParamList, 0);
			#endregion

			#region String functions
			cmdParamList = new CmdParamList();
			//Parameter(s) (name, type, default):  'Source' 'Str' '' 'OldValue' 'Str' '' 'NewValue' 'Str' ''
			cmdParamList += new CmdStringParam("Source", "");
			cmdParamList += new CmdStringParam("OldValue", "");
			cmdParamList += new CmdStringParam("NewValue", "");
			cmdList += new CmdStrFunction("NET_StringReplace$", cmdParamList, 0);

			cmdParamList = new CmdParamList();
			//Parameter(s) (name, type, default):  'Path1' 'Str' '' 'Path2' 'Str' ''
			cmdParamList += new CmdStringParam("Path1", "");
			cmdParamList += new CmdStringParam("Path2", "");
			cmdList += new CmdStrFunction("NET_StringCombinePaths$", cmdParamList, 0);
			#endregion

			#region DDT and Read-Only Attributes
			//Description:  "Parameter(s) (name, type, default):  'tableDDT' 'Str' ''"
			cmdParamList = new CmdParamList();
			cmdParamList += new CmdStringParam("tableDDT");
			cmdList += new CmdCommand("MakeDDTReadOnly", cmdParamList, 0);

			//Description:  "Parameter(s) (name, type, default):  'tableDDT' 'Str' ''"
			cmdParamList = new CmdParamList();
			cmdParamList += new CmdStringParam("tableDDT");
			cmdList += new CmdCommand("RestoreOriginalDDT", cmdParamList, 0);

			//Description:  "Parameter(s) (name, type, default):  'path' 'Str' '' 'recursive' 'Num' ( 0. )"
			cmdParamList = new CmdParamList();
			cmdParamList += new CmdStringParam("path", "");
			cmdParamList += new CmdNumberParam("recursive", 0.0);
			cmdList += new CmdCommand("SetReadOnlyAttr",cmdParamList, 0);

			//Description:  "Parameter(s) (name, type, default):  'path' 'Str' '' 'recursive' 'Num' ( 0. )"
			cmdParamList = new CmdParamList();
			cmdParamList += new CmdStringParam("path", "");
			cmdParamList += new CmdNumberParam("recursive", 0.0);
			cmdList += new CmdCommand("ClearReadOnlyAttr", cmdParamList, 0);
			#endregion

			#region file system
			cmdParamList = new CmdParamList();
			//Description:  "Parameter(s) (name, type, default): "
			cmdList += new CmdStrFunction("CreateGuid$", cmdParamList, 0);

			cmdParamList = new CmdParamList();
			cmdParamList += new CmdStringParam("pathandfile");
			//Description:  "Parameter(s) (name, type, default): 'pathandfile' 'Str'"
			cmdList += new CmdStrFunction("FileLastWriteTime$", cmdParamList, 0);

			cmdParamList = new CmdParamList();
			cmdParamList += new CmdStringParam("pathandfile");
			//Description:  "Parameter(s) (name, type, default): 'pathandfile' 'Str'"
			cmdList += new CmdNumFunction("FileSize", cmdParamList, 0);
			#endregion

			#region network
			cmdParamList = new CmdParamList();
			//Description:  "Parameter(s) (name, type, default): "
			cmdList += new CmdStrFunction("GetDnsName$", cmdParamList, 0);
			#endregion

			#region Path handling on Files
			cmdParamList = new CmdParamList();
			cmdParamList += new CmdStringParam("path");
			cmdList += new CmdStrFunction("NET_StringGetFile$", cmdParamList, 0);

			cmdParamList = new CmdParamList();
			cmdParamList += new CmdStringParam("path");
			cmdList += new CmdStrFunction("NET_StringGetDir$", cmdParamList, 0);
			#endregion

			cmdParamList = new CmdParamList();
			cmdParamList += new CmdStringParam("sequence");
			cmdParamList += new CmdStringParam("seqMth");
			cmdParamList += new CmdStringParam("defPool");
			//Description:  "Parameter(s) (name, type, default): 'sequence' 'Str' 'seqMth' 'Str' 'defPool' 'Str'"
			cmdList += new CmdCommand("RestoreSequenceMethods", cmdParamList, 0);

			//---------------------------------------------------------------------
			// xml import
			//---------------------------------------------------------------------
			cmdParamList = new CmdParamList();
			cmdParamList += new CmdStringParam("InputFile");
			cmdParamList += new CmdStringParam("Register");
			cmdParamList += new CmdStringParam("ResultTable");
			cmdParamList += new CmdStringParam("MapTable");
			cmdParamList += new CmdStringParam("Separator");
			cmdList += new CmdCommand("XML_ReadCSV_Unicode", cmdParamList, 0);


			cmdParamList = new CmdParamList();
			cmdParamList += new CmdStringParam("DateTimeString");
			cmdParamList += new CmdNumberParam("UseLocalTimeZone", 0.0);
			cmdParamList += new CmdStringParam("TimeZone", "");
			cmdList += new CmdNumFunction("DateTo1970", cmdParamList, 0);

			cmdParamList = new CmdParamList();
			cmdParamList += new CmdStringParam("alertText");
			cmdParamList += new CmdStringParam("alertTitle");
			cmdParamList += new CmdStringParam("stringDisconnect");
			cmdList += new CmdNumFunction("AlertCloseDisconnect", cmdParamList, 0);

			cmdParamList = new CmdParamList();
			cmdParamList += new CmdStringParam("errorText");
			cmdParamList += new CmdStringParam("errorTitle");
			cmdParamList += new CmdStringParam("stringDisconnect");
			cmdList += new CmdNumFunction("ErrorCloseDisconnect", cmdParamList, 0);


			if (mHpCore != null)
			{
				// The handler is created, wired to ExecuteCommand and only then installed, so no
				// command arrives before OnCommand is set.
				mCmdHandler = mHpCore.NewCommandHandler(cmdList);
				mCmdHandler.OnCommand = new OnCmdHandler(ExecuteCommand);
				mCmdHandler.Install();
			}
		}


		/// <summary>
		/// gets called when a command is executed
		/// </summary>
		/// <param name="evarg">command definition and parameters</param>
		/// <returns>the return value as an object</returns>
		public object ExecuteCommand(CmdEventArgs evarg)
		{
			object res = null;
			Sample sam;
			
			switch (evarg.cmdName)
			{
				case "BringApplicationToTop":
				{
					BringApplicationToTop(evarg.cmdParamList[0].Value);
					break;
				}

				case "GetApplicationWindowId":
				{
					res = (double)GetApplicationWindowId((string)evarg.cmdParamList[0].Value);
					break;
				}


				case "SampleXML_ModifyFactors":
				{
					// The file is edited only when it already holds sample information; otherwise
					// the command quietly does nothing and returns null.
					if (Sample.IsInfoInDataPath((string)evarg.cmdParamList[0].Value))
					{
						Sample sample = new Sample((string)evarg.cmdParamList[0].Value);
						// A negative value means "leave as is", which is why the command defaults
						// for amount, multiplier and dilution are -1; zero is a valid new value.
						if ((double)evarg.cmdParamList[1].Value >= 0)
						{
							sample.Amount = (double)evarg.cmdParamList[1].Value;
						}
						if ((double)evarg.cmdParamList[2].Value >= 0)
						{
							sample.Multiplier = (double)evarg.cmdParamList[2].Value;
						}
						if ((double)evarg.cmdParamList[3].Value >= 0)
						{
							sample.Dilution = (double)evarg.cmdParamList[3].Value;
						}
						//ISTD1..n
						if ((double)evarg.cmdParamList[5].Value >= 0 && (double)evarg.cmdParamList[4].Value >= 1)
						{
							sample.SetISTD(Convert.ToInt32(evarg.cmdParamList[4].Value), (double)evarg.cmdParamList[5].Value);
						}
						sample.Save();
					}
					break;
				}

				case "SampleXML_ModifyInfo":
				{
					//0-n args are: string filename, string samplename, string sampleinfo, string reffilepath;
					if (Sample.IsInfoInDataPath((string)evarg.cmdParamList[0].Value))
					{
						Sample sample = new Sample((string)evarg.cmdParamList[0].Value);
						sample.Name = (string)evarg.cmdParamList[1].Value;
						sample.Info = (string)evarg.cmdParamList[2].Value;
						sample.RefDataFilePath = (string)evarg.cmdParamList[3].Value;
						sample.Save();
					}
					break;
				}

				case "SampleXML_ModifyRefDataFilePath":
				{
					if (Sample.IsInfoInDataPath((string)evarg.cmdParamList[0].Value))
					{
						Sample sample = new Sample((string)evarg.cmdParamList[0].Value);
						sample.RefDataFilePath = (string)evarg.cmdParamList[1].Value;
						sample.Save();
					}
					break;
				}


				case "Container_GetOriginalACQMethPath$":
				{
					res = Sample.ResolveMethodPathFromMethodsReg((string)evarg.cmdParamList[0].Value, (string)evarg.cmdParamList[1].Value);
					break;
				}

				case "DataFile_FindOutAcqMethPath$":
				{
					res = Sample.FindOutFullAcqMethodPath((string)evarg.cmdParamList[0].Value);
					break;
				}

				case "SampleXML_GetACQMethPath$":
				{
					// Returns null when the data path holds no sample information.
					if (Sample.IsInfoInDataPath((string)evarg.cmdParamList[0].Value))
					{
						Sample sample = new Sample((string)evarg.cmdParamList[0].Value);
						res = sample.ACQMethodPath;
					}
					break;
				}

				case "SampleXML_SetACQMethPath":
				{
					//params are: (0-n) string filename, string fullmethpath
					if (Sample.IsInfoInDataPath((string)evarg.cmdParamList[0].Value))
					{
						String path = (string)evarg.cmdParamList[1].Value;
						Sample sample = new Sample((string)evarg.cmdParamList[0].Value);
						// The file is written only when the path differs by more than letter case,
						// so a call that only changes case leaves the file unchanged.
						if (String.Compare(path,sample.ACQMethodPath, StringComparison.InvariantCultureIgnoreCase) != 0)
						{
							sample.ACQMethodPath = path;
							sample.Save();
						}
					}
					break;
				}

				case "SampleXML_GetDAMethPath$":
				{
					if (Sample.IsInfoInDataPath((string)evarg.cmdParamList[0].Value))
					{
						Sample sample = new Sample((string)evarg.cmdParamList[0].Value);
						res = sample.DAMethodPath;
					}
					break;
				}

				case "SampleXML_SetDAMethPath":
				{
					//params are: (0-n) string filename, string fullmethpath
					if (Sample.IsInfoInDataPath((string)evarg.cmdParamList[0].Value))
					{
						String path = (string)evarg.cmdParamList[1].Value;
						Sample sample = new Sample((string)evarg.cmdParamList[0].Value);
						// As with the acquisition path, the file is saved only when the path
						// differs by more than letter case.
						if (String.Compare(path, sample.DAMethodPath, StringComparison.InvariantCultureIgnoreCase) != 0)
						{
							sample.DAMethodPath = path;
							sample.Save();
						}
					}
					break;
				}

				case "UpdateChromRegWithRefDataFilePaths":
				{
					Sample.UpdateChromRegWithRefDataFilePaths();
					break;
				}

				case "LoadSampleVars":
				{
					String dataname = "";
					String info = "";
					String targetMass = "";
					String refDataFilePath="";
					double amount = -1,
						multiplier = -1,
						dilution = -1,
						istd = -1;
					// Only the first ISTD is filled from the run variables.
					int num = 1;
					CpProxy main = HpCore.getInstance().MainCpProxy();
					// A nonzero first parameter builds the sample from the current run's
					// variables; zero loads it from a data file, with an empty path or file name
					// taken from the DA data variables.
					if ((double)(evarg.cmdParamList[0].Value) != 0)
					{
						main.GetVarString("_DataName$", ref dataname);
						main.GetVarString("_SampInfo$", ref info);
						main.GetVarNumber("_SampAmt", ref amount);
						main.GetVarNumber("_Multiplier", ref multiplier);
						main.GetVarNumber("_Dilution", ref dilution);
						main.GetVarNumber("_ISTDAmt", ref istd);
						main.GetVarString("_TargetMass$", ref targetMass);
						sam = new Sample();
						sam.Name = dataname;
						sam.Info = info;
						sam.Amount = amount;
						sam.Multiplier = multiplier;
						sam.Dilution = dilution;
						sam.SetISTD(num, istd);
						sam.TargetMasses = targetMass;
						sam.RefDataFilePath = refDataFilePath;
					}
					else
					{
						String datapath = (String)evarg.cmdParamList[1].Value;
						String fn = (String)evarg.cmdParamList[2].Value;
						if (String.IsNullOrEmpty(datapath))
						{
							main.GetVarString("DADataPath$", ref datapath);
						}
						if (String.IsNullOrEmpty(fn))
						{
							main.GetVarString("DADataFile$", ref fn);
						}
						sam = new Sample(System.IO.Path.Combine(datapath, fn));
					}
					sam.ToRegisters();
					break;
				}


				case "BatchFile_UpdateData$":
				{
					//params are: (0-8) string datapath, string datafile, double samamt, double multi, double dilu, double istd, string refdatafilepath, string damethodpath, string acqmethodpath
					res = Sample.BatchFile_UpdateData(
						(string)evarg.cmdParamList[0].Value,
						(string)evarg.cmdParamList[1].Value,
						(double)evarg.cmdParamList[2].Value,
						(double)evarg.cmdParamList[3].Value,
						(double)evarg.cmdParamList[4].Value,
						(double)evarg.cmdParamList[5].Value,
						(string)evarg.cmdParamList[6].Value,
						(string)evarg.cmdParamList[7].Value,
						(string)evarg.cmdParamList[8].Value);
					break;
				}

				case "XMLImport_SeqInfo":
				{
					res = XMLImportSequence.Import((String)evarg.cmdParamList[0].Value, (String)evarg.cmdParamList[1].Value, (String)evarg.cmdParamList[2].Value, mHpCore.hRegLibId);
					break;
				}

				case "XMLImportSequence_WithTransformation":
				{
					res = XMLImportSequence.ImportWithTransformation((string)evarg.cmdParamList[0].Value, (string)evarg.cmdParamList[1].Value, (string)evarg.cmdParamList[2].Value);
					break;
				}

				case "XML_ReadCSV_Unicode":
				{
					XMLImportSequence.ReadUnicodeCSV(
						(string)evarg.cmdParamList[0].Value,
						(string)evarg.cmdParamList[1].Value,
						(string)evarg.cmdParamList[2].Value,
						(string)evarg.cmdParamList[3].Value,
						(string)evarg.cmdParamList[4].Value);
					break;
				}


				case "GetRegistryKeyText$":
				{
					res = (string)GetRegistryKeyText((string)evarg.cmdParamList[0].Value, (string)evarg.cmdParamList[1].Value);
					break;
				}

				// LoadObj and SaveObj are handled here but are not in the list built by
				// RegisterCommands, so they only run if a command of that name reaches this
				// handler by some other route.
				case "LoadObj":	//string path, double start, double count, string register
				{
					LoadObj(evarg);
					break;
				}

				case "SaveObj": // any register, double regnr (start,count), string path, string new/append
				{
					SaveObj(evarg);
					break;
				}

				case "ShortenPath$":
				{
					// parameters are string path, integer length and integer start length
					String filepath = (string)evarg.cmdParamList[0].Value;
					int filepathlength = (int)(double)evarg.cmdParamList[1].Value;
					int shortenlength = (int)(double)evarg.cmdParamList[2].Value;
					StringBuilder retStr = new StringBuilder(1000);
					// The result buffer holds 1000 characters, so a longer length is capped at
					// 1000; zero or a negative length raises a command error instead.
					if (filepathlength > 1000) filepathlength = 1000;
					if (filepathlength > 0)
					{
						NativeFunctions.Get_ShortPath(retStr, filepath, filepathlength, shortenlength);
						res = retStr.ToString();
					}
					else
						CmdHandler.ThrowCmdError(evarg, 999, "parameter 2: zero or negative count not allowed!");
					break;
				}
				
				#region IACQTracking
				case "ACQTXT_RmvDataFile":
				{
					// parameters are string DataFile and string ACQTXTPath
					AcquiringUtils.RmvDataFile((string)evarg.cmdParamList[0].Value,(string)evarg.cmdParamList[1].Value);
					break;
				}

				case "ACQTXT_AddDataFile":
				{
					// parameters are string DataFile and string ACQTXTPath
					AcquiringUtils.AddDataFile((string)evarg.cmdParamList[0].Value,(string)evarg.cmdParamList[1].Value);
					break;
				}

				case "ACQTXT_SetFirstRunMarker":
				{
					// parameters are string DataFile and double Set
					AcquiringUtils.SetFirstRunMarker((string)evarg.cmdParamList[0].Value, (double)evarg.cmdParamList[1].Value);
					break;
				}

				case "ACQTXT_RmvAllDataFiles":
				{
					// parameter is string ACQTXTPath
					res = (double)AcquiringUtils.RmvAllDataFiles((String)evarg.cmdParamList[0].Value);
					break;
				}

				case "ACQTXT_IsAcquiringFirstRun":
				{
					// parameter is string ACQTXTPath
					res = AcquiringUtils.IsAcquiringFirstRun((String)evarg.cmdParamList[0].Value) ? 1.0 : 0.0;
					break;
				}
				#endregion

				#region Write Registry
				case "DumpRegTxt":
				{
					// parameters are string Register; string TxtPath; boolean/OnOff Append
					RegLib hReg = new RegLib(mHpCore.hRegLibId);
					Reg register = hReg.reg((string)evarg.cmdParamList[0].Value);
					// A missing register is skipped without an error.
					if (register.Exists)
						Helper.DumpTxt(register, (string)evarg.cmdParamList[1].Value, (bool)evarg.cmdParamList[2].Value);
					break;
				}

				case "DumpRegXml":
				{
					// parameters are string Register; string XmlPath;
					RegLib hReg = new RegLib(mHpCore.hRegLibId);
					Reg register = hReg.reg((string)evarg.cmdParamList[0].Value);
					if (register.Exists)
						Helper.DumpXml(register, (string)evarg.cmdParamList[1].Value);
					break;
				}

				case "DumpAllRegTxt":
				{
					// parameters are string TxtPath; double Timeout
					RegLib hReg = new RegLib(mHpCore.hRegLibId);
					// A fractional timeout is cut off toward zero; the default is -1.
					int iTimeout = (int)(double)evarg.cmdParamList[1].Value;
					Helper.DumpAllTxt(hReg, (string)evarg.cmdParamList[0].Value, iTimeout); 
					break;
				}

				case "DumpAllRegXml":
				{
					// parameters are string XmlPath; double Timeout
					RegLib hReg = new RegLib(mHpCore.hRegLibId);
					int iTimeout = (int)(double)evarg.cmdParamList[1].Value;
					Helper.DumpAllXml(hReg, (string)evarg.cmdParamList[0].Value, iTimeout); 
					break;
				}
				#endregion

				#region Registry Value access
				case "SetRegistryString":
				{
					RegistryAccess.SetRegistryString((string)evarg.cmdParamList[0].Value, (string)evarg.cmdParamList[1].Value, (string)evarg.cmdParamList[2].Value);
					break;
				}

				case "SetRegistryVal":
				{
					RegistryAccess.SetRegistryVal((string)evarg.cmdParamList[0].Value, (string)evarg.cmdParamList[1].Value, (double)evarg.cmdParamList[2].Value);
					break;
				}

				case "GetRegistryVal":
				{
					try
					{
						// Any failure in reading the value becomes command error 1.
						res = RegistryAccess.GetRegistryVal((string)evarg.cmdParamList[0].Value, evarg.cmdParamList[1].Value.ToString());
					}
					catch
					{
						CmdHandler.ThrowCmdError(evarg, 1, "Registry Value doesn't exist");
					}
					break;
				}

				case "GetRegistryString$":
				{
					try
					{
						res = RegistryAccess.GetRegistryString((string)evarg.cmdParamList[0].Value, (string)evarg.cmdParamList[1].Value);
					}
					catch
					{
						CmdHandler.ThrowCmdError(evarg, 1, "Registry Value doesn't exist");
					}
					break;
				}
				#endregion

				#region Manual Integration Events
				case "ManIntEv_IsSynchronized_WithDF":
				{
					res = ManualIntegrationEvents.IsSynchronized((double)evarg.cmdParamList[0].Value, (string)evarg.cmdParamList[1].Value, (string)evarg.cmdParamList[2].Value);
					break;
				}

				case "ManIntEv_IsSynchronized_WithMethod":
				{
					res = ManualIntegrationEvents.IsSynchronized_WithMethod((double)evarg.cmdParamList[0].Value, (string)evarg.cmdParamList[1].Value, (string)evarg.cmdParamList[2].Value);
					break;
				}

				case "ManIntEv_CheckIfSkimAllowed":
				{
					res = ManualIntegrationEvents.CheckIfTangentSkimAllowed((int)(double)evarg.cmdParamList[0].Value, //ChromObject mChrom, 
						(double)evarg.cmdParamList[1].Value,			//double mZoomXMin,
						(double)evarg.cmdParamList[2].Value,			//double mZoomXMax,
						(double)evarg.cmdParamList[3].Value,			//double mSkimXStart,
						(double)evarg.cmdParamList[4].Value,			//double mSkimXEnd,
						(int)(double)evarg.cmdParamList[5].Value,		//int mDeltaType,
						(double)evarg.cmdParamList[6].Value);			//double mDeltaValue
					break;
				}
				#endregion

				#region String functions
				case "NET_StringReplace$":
				{
					res = StringFunctions.Replace((string)evarg.cmdParamList[0].Value, (string)evarg.cmdParamList[1].Value, (string)evarg.cmdParamList[2].Value);
					break;
				}
				#endregion

				#region DDT and Read-Only Attributes
				case "MakeDDTReadOnly":
				{
					string tableDDT = (string)evarg.cmdParamList[0].Value;
					RegUtils.MakeDDTReadOnly(tableDDT);
					break;
				}

				case "RestoreOriginalDDT":
				{
					string tableDDT = (string)evarg.cmdParamList[0].Value;
					RegUtils.RestoreOriginalDDT(tableDDT);
					break;
				}

				case "SetReadOnlyAttr":
				{
					// Only exactly 1 turns on recursion; any other number means non-recursive.
					FileSystem.setReadOnly((string)evarg.cmdParamList[0].Value, (double)evarg.cmdParamList[1].Value == 1.0);
					break;
				}

				case "ClearReadOnlyAttr":
				{
					FileSystem.clearReadOnly((string)evarg.cmdParamList[0].Value, (double)evarg.cmdParamList[1].Value == 1.0);
					break;
				}
				#endregion

				#region File System
				case "CreateGuid$":
				{
					res = FileSystem.createGuid();
					break;
				}

				case "FileLastWriteTime$":
				{
					string pathandfile = (string)evarg.cmdParamList[0].Value;
					System.IO.FileInfo myFileInfo = new System.IO.FileInfo(pathandfile);
					// The time is UTC, formatted with the current culture.
					res = myFileInfo.LastWriteTimeUtc.ToString();
					break;
				}

				case "FileSize":
				{
					string pathandfile = (string)evarg.cmdParamList[0].Value;
					System.IO.FileInfo myFileInfo = new System.IO.FileInfo(pathandfile);
					// Throws if the file does not exist, because FileInfo.Length requires an
					// existing file.
					res = (double)myFileInfo.Length;
					break;
				}
				#endregion

				#region network
				case "GetDnsName$":
				{
					res = System.Net.Dns.GetHostName();
					break;
				}
				#endregion

				#region Path handling on Files
				case "NET_StringGetFile$":
				{
					res = StringFunctions.GetFile((string)evarg.cmdParamList[0].Value);
					break;
				}

				case "NET_StringGetDir$":
				{
					res = StringFunctions.GetDirectory((string)evarg.cmdParamList[0].Value);
					break;
				}

				case "NET_StringCombinePaths$":
				{
					res = StringFunctions.CombinePaths((string)evarg.cmdParamList[0].Value, (string)evarg.cmdParamList[1].Value);
					break;
				}
				#endregion

				case "RestoreSequenceMethods":
				{
					RegLib rLib = new RegLib(mHpCore.hRegLibId);
					Reg seqRegister = rLib.reg((string)evarg.cmdParamList[0].Value); 
					Reg seqMth = rLib.reg((string)evarg.cmdParamList[1].Value); 
					// Methods are restored only when the sequence register exists; the method
					// register is passed even if it does not exist.
					if (seqRegister.Exists)
						Sequence.RestoreMethodsAfterAcquisition(seqRegister, seqMth , (string)evarg.cmdParamList[2].Value);
					break;
				}

				// compute seconds since 1970 for input given "raw" as a string and its local timezone as parameters. take daylight savings time into account via DateTime
				case "DateTo1970":
				{
					try
					{
						DateTime aTime;
						String dt = (String)evarg.cmdParamList[0].Value;
						double useLocalTimeZone = (double)evarg.cmdParamList[1].Value;
						String tz = (String)evarg.cmdParamList[2].Value;
						// A zero flag parses with US English culture (LCID 1033, no user
						// overrides); otherwise an empty time zone uses the current culture and a
						// non-empty one is taken as a culture name.
						if (useLocalTimeZone == 0)
						{
							// US-Format
							System.Globalization.CultureInfo americanNumbersFormat = new System.Globalization.CultureInfo(1033,	false);
							aTime = DateTime.Parse(dt, americanNumbersFormat);
						}
						else if (tz.Length == 0)
						{
							aTime = DateTime.Parse(dt);
						}
						else
						{
							// some regional format
							System.Globalization.CultureInfo specificCultureInfo = new System.Globalization.CultureInfo(tz, false);
							aTime = DateTime.Parse(dt, specificCultureInfo);
						}
						// A parsed time of unspecified kind is treated as local time here, so
						// daylight saving is applied by the conversion to UTC.
						aTime = aTime.ToUniversalTime();

						// The reference is unspecified-kind midnight on 1970-01-01 and the
						// subtraction ignores kind, so it counts as UTC; for example 1970-01-02
						// 00:00 UTC gives 86400.
						DateTime ref1970 = new DateTime(1970, 1, 1);
						// Fractional seconds are cut off toward zero by the cast to long.
						long ms = (long)((aTime-ref1970).TotalSeconds);
						res = (double)ms;
					}
					catch
					{
						res = (double)0;
					}
					break;
				}

				case "AlertCloseDisconnect":
				{
					res = (double)AlertCloseDisconnect(
						evarg.cmdParamList[0].Value,
						evarg.cmdParamList[1].Value,
						evarg.cmdParamList[2].Value);
					break;
				}

				case "ErrorCloseDisconnect":
				{
					res = (double)ErrorCloseDisconnect(
						evarg.cmdParamList[0].Value,
						evarg.cmdParamList[1].Value,
						evarg.cmdParamList[2].Value);
					break;
				}

				default:
					break;
			}
			return res;
		}

		/// <summary>
		/// returns the handle (on Windows platforms) of a processs window identified by the name, returns 0, if nothin gwas found
		/// </summary>
		/// <param name="sName">the name the process window contains</param>
		/// <returns>the handle of the process</returns>
		private int GetApplicationWindowId(string sName)
		{
			Process[] processes = Process.GetProcesses();
			foreach (Process process in processes)
			{
				// The match is a case-insensitive prefix test on the title, and the first matching
				// process in enumeration order wins; processes without a main window have an empty
				// title and only match an empty name.
				if (process.MainWindowTitle.StartsWith(sName, true, null))
				{
					// The handle is cast to int, and the script language receives it as a double.
					return (int)process.MainWindowHandle;
				}
			}
			return 0;
		}

		/// <summary>
		/// brings a certain application identified via the applications handle up to the desktop
		/// </summary>
		/// <param name="ohWnd">the windows handle of the application, double value, intended to be the return value of GetApplicationWindowId-command</param>
		private void BringApplicationToTop(object ohWnd)
		{
			// The handle arrives as a script number (double), usually the result of
			// GetApplicationWindowId.
			int applID = Convert.ToInt32((double)ohWnd);
			NativeFunctions.SetActiveWindow((IntPtr)applID);
			NativeFunctions.SwitchToThisWindow((IntPtr)applID, true);
		}

		/// <summary>
		/// returns the value of a registry key identified by subkey and text-data-field
		/// </summary>
		/// <param name="sKey">the subkey of the local machine</param>
		/// <param name="sTextData">the key of the registry data</param>
		/// <returns>the value of the registry key, will return null on failures!</returns>
		private object GetRegistryKeyText(string sKey, string sTextData)
		{
			// Returns null when the key is missing under HKEY_LOCAL_MACHINE; a missing value name
			// also gives null from GetValue.
			object value = "";
			RegistryKey rk = Registry.LocalMachine.OpenSubKey(sKey);
			if (rk == null)
				return null;
			value = rk.GetValue(sTextData);
			rk.Close();
			return value;
		}



		/// <summary>
		/// load object from file to register
		/// </summary>
		/// <param name="evarg">path to file, start and count of objects to load, name of the register</param>
		void LoadObj(CmdEventArgs evarg)
		{
			bool bLoVal;
			String sPath = (string)evarg.cmdParamList[0].Value;
			Int32 iStart = (int)(double)evarg.cmdParamList[1].Value;
			// The count comes from the second value of the same parameter as the start, so
			// parameter 1 carries a start,count pair and not two separate parameters.
			Int32 iCount = (int)(double)evarg.cmdParamList[1].Value2;
			String sRegName1 = (string)evarg.cmdParamList[2].Value;

			RegLib rLib = new RegLib(HpCore.getInstance().hRegLibId);
			Reg register = rLib.reg(sRegName1); 
			if (!register.Exists)
			{
				register = new Reg(sRegName1); 
				rLib.Append(register);
			}
			// Register objects are numbered from 1, so a start of zero or less is raised to 1 and
			// a negative count becomes 0 before loading.
			iStart = Math.Max(iStart, 1);
			iCount = Math.Max(iCount, 0);

			bLoVal = register.LoadObj(sPath, iStart, iCount);
			if (!bLoVal)
			{
				String sError = String.Format("Error in object loading to register {0} from file {1}!", sRegName1, sPath);
				CmdHandler.ThrowCmdError(evarg, 999, sError);
			}
		}

		/// <summary>
		/// save register to file
		/// </summary>
		/// <param name="evarg">register with start and count of objects, path to file, save mode</param>
		void SaveObj(CmdEventArgs evarg)
		{
			// The first parameter names a register together with a start,count pair; the register
			// name comes from its Reg field and the range from its two values.
			String sReg = evarg.cmdParamList[0].Reg;
			int iStart = (int)(double)evarg.cmdParamList[0].Value;
			int iCount = (int)(double)evarg.cmdParamList[0].Value2;
			String sPath = (string)evarg.cmdParamList[1].Value;
			String sMode = (string)evarg.cmdParamList[2].Value;

			RegLib rLib = new RegLib(HpCore.getInstance().hRegLibId);
			Reg register = rLib.reg(sReg);
			if (register.Exists)
			{
				bool bSaVal = true;
				Reg.RegSaveMode iMode = Reg.RegSaveMode.RegsaveModeOverwrite;
				// The mode is matched without regard to case, so "new", "New" and "NEW" all give
				// create-new; any token other than NEW or APPEND raises an error and nothing is
				// saved.
				sMode = sMode.ToUpper();
				if (sMode == "NEW")
					iMode = Reg.RegSaveMode.RegsaveModeCreateNew;
				else if (sMode == "APPEND")
					iMode = Reg.RegSaveMode.RegsaveModeAppend;
				else
				{
					bSaVal = false;
					String sError = String.Format("Invalid token {0}!", sMode);
					CmdHandler.ThrowCmdError(evarg, 999, sError);
					return;
				}

				iStart = Math.Max(iStart, 1);
				// A count of zero or less saves every object in the register, for example a count
				// of 0 on a register of 12 objects saves 12.
				if (iCount <= 0)
					iCount = register.NumObjs;

				if (bSaVal)
					bSaVal = register.SaveObj(sPath, iMode, iStart, iCount);
				if (!bSaVal)
				{
					String sError = String.Format("Error in saving {0} to file {1}!", sReg, sPath);
					CmdHandler.ThrowCmdError(evarg, 999, sError);
				}
			}
			else
			{
				String sError = String.Format("Register {0} does not exist!", sReg);
				CmdHandler.ThrowCmdError(evarg, 999, sError);
			}
		}

		/// <summary>
		/// a messagebox giving differentiation for yes/no and diconnect by closing
		/// </summary>
		/// <param name="alertText">the text of the alert document</param>
		/// <param name="alertTitle">the title of the alert document</param>
		/// <param name="stringDisconnect">text used to subclass the messagebox; empty for a plain yes/no box</param>
		/// <returns>1 for OK or Yes, 0 for No or no result, otherwise 2</returns>
		public static int AlertCloseDisconnect(object alertText, object alertTitle, object stringDisconnect)
		{
			DialogResult res;
			if (String.IsNullOrEmpty((String)stringDisconnect))
			{
				res = System.Windows.Forms.MessageBox.Show(
					(String)alertText,
					(String)alertTitle,
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Question,
					MessageBoxDefaultButton.Button1);
			}
			else
			{
				// The box is subclassed before showing it and restored afterwards; this pairing
				// must be kept for every call.
				NativeFunctions.SubClassMessagebox((String)stringDisconnect);
				res = System.Windows.Forms.MessageBox.Show(
					(String)alertText,
					(String)alertTitle,
					MessageBoxButtons.YesNoCancel,
					MessageBoxIcon.Question,
					MessageBoxDefaultButton.Button3);
				NativeFunctions.UnsubClassMessagebox();
			}

			// The script sees 1 for OK or Yes, 0 for No or None, and 2 for every other result.
			switch (res)  // Program or User clicked OK or YES  -> send result 1; No -> 0; otherwise 2
			{
				case DialogResult.OK:
				case DialogResult.Yes:
					return 1;
				case DialogResult.None:
				case DialogResult.No:
					return 0;
				case DialogResult.Cancel:
				case DialogResult.Abort:
				case DialogResult.Ignore:
				case DialogResult.Retry:
				default:
					return 2;
			}
		}

		/// <summary>
		/// an error messagebox requiring close of it by acknowledgiong disconnect by closing
		/// </summary>
		/// <param name="errorText">the text of the error document</param>
		/// <param name="errorTitle">the title of the errodialog</param>
		/// <param name="stringDisconnect">text used to subclass the messagebox; empty for a plain error box</param>
		/// <returns>0 for OK, Yes, No or no result, otherwise 2</returns>
		public static int ErrorCloseDisconnect(object errorText, object errorTitle, object stringDisconnect)
		{
			DialogResult res;
			if (String.IsNullOrEmpty((String)stringDisconnect))
			{
				res = System.Windows.Forms.MessageBox.Show(
					(String)errorText,
					(String)errorTitle,
					MessageBoxButtons.OK,
					MessageBoxIcon.Error,
					MessageBoxDefaultButton.Button1);
			}
			else
			{
				NativeFunctions.SubClassMessagebox((String)stringDisconnect);
				res = System.Windows.Forms.MessageBox.Show(
					(String)errorText,
					(String)errorTitle,
					MessageBoxButtons.OKCancel,
					MessageBoxIcon.Question,
					MessageBoxDefaultButton.Button2);
				NativeFunctions.UnsubClassMessagebox();
			}

			// OK, Yes, No and None all give 0; only Cancel and the other results give 2.
			switch (res)  // OK, YES, NO or no result -> send result 0; otherwise 2
			{
				case DialogResult.None:
				case DialogResult.OK:
				case DialogResult.Yes:
				case DialogResult.No:
					return 0;
				case DialogResult.Cancel:
				case DialogResult.Abort:
				case DialogResult.Ignore:
				case DialogResult.Retry:
				default:
					return 2;
			}
		}
	}
}
