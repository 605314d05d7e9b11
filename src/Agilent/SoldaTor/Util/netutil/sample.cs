/*
 * Loads, edits and saves the settings kept for one sample in a data folder: name, description,
 * amount, multiplier, dilution, internal standard amounts, target masses and reference and method
 * paths. It also copies them into the shared chromatography registers and into batch files. A
 * Sample is filled by InitSampleFile, which prefers a SAMPLE.MAC text file, falls back to
 * SAMPLE.XML and, for MAC input, takes the name from the data file through a native call.
 * Properties change the values in memory, and Save writes them as SAMPLE.XML, first moving the MAC
 * file aside if one was loaded. ToRegisters pushes the current values into ChromReg and ChromRes.
 * The static helpers patch batch file run tables, add reference data file fields to every ChromReg
 * row, and find a data file's acquisition method by trying the sample file, then the signal header
 * name resolved through METHODS.REG, then the AcqMethPath folder.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Collections;

using Agilent.SoldaTor.Util.DopFacade;
using Agilent.SoldaTor.hpcoreApi;

namespace Agilent.SoldaTor.Util.netutil
{
    /// <summary>
    /// Holds one sample's settings in memory; Reset recreates both lists, so every constructor
    /// leaves them non-null before any file is read.
    /// </summary>
    public class Sample
    {
        // ISTD entries for Sample: ISTD, <int NUMBER>, <double AMOUNT (in uG/ml)>, e.g.:
        // ISTD,4,0.0200
        internal class ISTD
        {
            /// <summary>
            /// Plain holder for one internal standard; nothing prevents several entries with the
            /// same ISTDNum in one list.
            /// </summary>
            private int m_ISTDNum;
            private double m_dISTDAmount;

            internal ISTD(int ISTDNum, double dISTDAmount)
            {
                m_ISTDNum = ISTDNum;
                m_dISTDAmount = dISTDAmount;
            }
            internal double ISTDAmount
            {
                get { return m_dISTDAmount; }
                set { m_dISTDAmount = value; }
            }
            internal int ISTDNum
            {
                get { return m_ISTDNum; }
                set { m_ISTDNum = value; }
            }
        }
        #region [Constants]
        /// <summary>
        /// Line prefixes recognised in SAMPLE.MAC; ReadSampleMac matches them case-sensitively at
        /// the very start of a line, so indented or lower-case lines are ignored.
        /// </summary>
        private const string ISTDLabel = "SAMPLECALISTD";
        private const string SINFLabel = "RPTSAMPLEINFO";
        private const string AMTLabel = "SAMPLECALAMT";
        private const string TMASSLabel = "SAMPLETARGETMASS";
        #endregion
        #region [Dllimports]
        /// <summary>
        /// Managed copy of the native data file header record that ReadGeneralDataFileInfoExtern
        /// fills; field order, types and the 255-character inline string sizes define the memory
        /// layout, so changing any of them misreads every later field. Only m_sampleName is used
        /// here.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        struct DataFileInfo_Exp
        {
            public Double m_seqLine;
            public Double m_inj;
            public Double m_run;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
            public String m_location;
            public Double m_vial;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
            public String m_sampleName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
            public String m_methodName;
            public Double m_sampleType;
            public Double m_calibLevel;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
            public String m_dataFile;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
            public String m_sampleInfo;
            public Double m_ISTDAmount;
            public Double m_multiplier;
            public Double m_dilution;
            public Double m_sampleAmount;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
            public String m_dataPath;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
            public String m_dateTime;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
            public String m_operator;
            public Int16 m_sourceOfFiles;
            public Int16 m_dataType;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
            public String m_signalDesc;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
            public String m_detector;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
            public String m_signalID;
            public Int16 m_selected;
            public Double m_startTime;
            public Double m_endTime;
            public Double m_delay;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
            public String m_barcode;
            public long m_dateTimeUTC;
        };
        /// <summary>
        /// A result of 0 means success, which ReadSampleNameFromDataFile relies on; the handle
        /// comes from HpCore.
        /// </summary>
        [DllImport("hpchro00.dll", CharSet = CharSet.Unicode, SetLastError = false, ExactSpelling = false)]
        static extern short ReadGeneralDataFileInfoExtern(IntPtr hCp, StringBuilder lpszSignalFile, ref DataFileInfo_Exp lpSignalTable);
        #endregion
        #region [Local variables]
        /// <summary>
        /// Folder that holds the sample files; InitSampleFile strips a trailing SAMPLE.MAC or
        /// SAMPLE.XML, and Save writes back here.
        /// </summary>
        private string m_DataPath;
        private string m_SampleName;
        private string m_SampleInfo;
        private string m_RefDataFilePath;
        private string m_DAMethodPath;
        private string m_ACQMethodPath;
        private double m_dSampleAmount;
        private double m_dMultiplier;
        private double m_dDilution;
        private List<double> m_TargetMasses;
        private List<ISTD> m_ISTDs;
        /// <summary>
        /// True when SAMPLE.MAC existed at load time, even if it was not read; Save uses it to
        /// choose between moving the MAC file away and backing up the XML.
        /// </summary>
        private bool m_bFromMac;
        #endregion
        #region [private member functions]
        private string ReadSampleNameFromDataFile(string datafilepath)
        {
            StringBuilder path = new StringBuilder(datafilepath);
            DataFileInfo_Exp dataFileInfo = new DataFileInfo_Exp();
            // Any non-zero result, or an empty name, yields an empty string, so callers never get
            // null; a found name is trimmed of padding.
            short res = ReadGeneralDataFileInfoExtern(HpCore.getInstance().hCpMain, path, ref dataFileInfo);
            if (res == 0)
            {
                if(string.IsNullOrEmpty(dataFileInfo.m_sampleName))
                    return "";
                else
                    return dataFileInfo.m_sampleName.Trim();
            }
            else
            {
                return "";
            }
        }
        #endregion
        #region [internal static helpers]
        /// <summary>
        /// A CultureInfo with an empty name is the invariant culture, so every number read or
        /// written in this class uses '.' as decimal separator whatever the user's locale; 0.02 is
        /// written as "0.02", never "0,02".
        /// </summary>
        private static System.Globalization.CultureInfo g_ci = new System.Globalization.CultureInfo("");
        
        /// <summary>
        /// Gives every ChromReg row the four Refdatafile fields and fills them from the SAMPLE file
        /// of the row's raw data file. Rows are grouped by data file first, so each sample file is
        /// read once, however many rows point at it.
        /// </summary>
        internal static void UpdateChromRegWithRefDataFilePaths()
        {
            //if there is an override for the refdatafile to use for a given datafile
            //make  sure that the ChromReg has the correct data for each row.
            using (RegLib hRegLib = new RegLib(HpCore.getInstance().hRegLibId))
            {
                Reg chromreg = hRegLib.reg("ChromReg");
                if (!chromreg.Exists)
                    return;
                //make a table that has the row numbers of each row, with the key being the  datafile.
                //then  grab the refdatafilename from the corresponding "Sample.mac" in each  datafile. 
                //Update the chromreg to have the required fields,  if missing  in the .D\Sample.mac because of a save as from A to B...

                var result = new Dictionary<string, ArrayList>();
                // ChromReg objects are addressed from 1 to NumObjs.
                int n = chromreg.NumObjs;
                for (int i = 1; i <= n; ++i)
                {
                    Obj chromObj = chromreg.obj(i);

                    // Rows without rawdatafile are skipped and get no reference fields.
                    if (!chromObj.ndr("rawdatafile").Exists)
                        continue;//if this doesn't exist then skip it.

                    // Upper-casing the key groups rows whose rawdatafile differs only in letter
                    // case.
                    string key = chromObj.ndr("rawdatafile").Value.ToString().ToUpperInvariant();
                    if (result.ContainsKey(key))
                    {
                        result[key].Add(chromObj);
                    }//end if statement
                    else
                    {
                        //create the arraylist
                        ArrayList list = new ArrayList();
                        list.Add(chromObj);
                        result.Add(key, list);
                    }//end else newly  created.
                }//end for loop
                 //for each key, find the refdatafilepath and then update the arraylist of objects.
                foreach (string key in result.Keys)
                {
                    // All objects in a group share the same path apart from case, so the first
                    // one's value is used to open the sample file.
                    string path = ((Obj)result[key][0]).ndr("rawdatafile").Value.ToString();
                    string refdatafile = string.Empty;
                    //load the sample.mac in this  path
                    if (IsInfoInDataPath(path))
                    {
                        // get the sample info
                        Sample cS = new Sample(path);
                        // Sample(path) reads SAMPLE.MAC or SAMPLE.XML; when neither exists,
                        // refdatafile stays empty.
                        refdatafile = cS.RefDataFilePath;
                    }//end isinfoindatafolder
                    foreach (Obj chromObj in result[key])
                    {
                        //make sure that  there is a refdatafile value in  there.
                        if (!chromObj["Refdatafile"].Exists)
                        {
                            // The four fields are added before any value is set, so later readers
                            // of ChromReg find them on every grouped row even when no reference
                            // file is given.
                            chromObj.Append(new Ndr("Refdatafile", ""));
                        }//end if not refdatafile
                        if (!chromObj["Refdatafile_full"].Exists)
                        {
                            chromObj.Append(new Ndr("Refdatafile_full", ""));
                        }//end if not refdatafile_full
                        if (!chromObj["Refdatafile_exists"].Exists)
                        {
                            chromObj.Append(new Ndr("Refdatafile_exists", 0.0));
                        }
                        if (!chromObj["Refdatafile_comment"].Exists)
                        {
                            chromObj.Append(new Ndr("Refdatafile_comment", ""));
                        }
                        // Refdatafile is overwritten every time, but Refdatafile_full and
                        // Refdatafile_exists change only when a reference path is present;
                        // otherwise they keep their earlier values.
                        chromObj["Refdatafile"].Value = refdatafile;

                        //if we have a ref datafile then make sure it is absolute if it is not rooted.
                        if (!String.IsNullOrEmpty(refdatafile))
                        {
                            string refdatafull = refdatafile;
                            if (!Path.IsPathRooted(refdatafile))
                            {
                                // A relative reference keeps only its file name and is placed
                                // beside the data folder; data path C:\Data\Run1.D with reference
                                // sub\Ref.D gives C:\Data\Ref.D.
                                refdatafull = Path.Combine(Path.GetDirectoryName(path), Path.GetFileName(refdatafile));
                            }
                            chromObj["Refdatafile_full"].Value = refdatafull;
                            //now check if refdatafile exists or not.
                            if (Directory.Exists(refdatafull))
                            {
                                // Directory.Exists is used because a data file here is a folder;
                                // the flag is stored as 1 or 0.
                                chromObj["Refdatafile_exists"].Value = 1;
                            }//end if exists
                            else
                            {
                                chromObj["Refdatafile_exists"].Value = 0;
                            }
                        }//end if not refdatafile
                    }//end for each
                }//end for each path
            }//end using reglib
        }
        /// <summary>
        /// Pushes one data file's amounts and paths into every batch file that lists it and returns
        /// the updated files as a ';'-terminated list. A blank DataPath skips all work and returns
        /// an empty string.
        /// </summary>
        internal static string BatchFile_UpdateData(string DataPath, string DataFile, double dSampleAmount, double dMultiplier, double dDilution, double dISTDAmount, string refDataFilePath, string DAMethodPath, string ACQMethodPath)
        {
            //update batch files...
            string batchfilename = "";
            if (DataPath.Trim() != string.Empty) //Load "DataPath" if setup...
            {
                var singlebs = new List<string>();
                // Base names are matched ignoring case, so Seq1.S and SEQ1.b pair as "Seq1";
                // Intersect keeps the spelling from the .S list.
                var sFileNames = Directory.GetFiles(DataPath, "*.S").Select(Path.GetFileNameWithoutExtension).ToList();
                var bFileNames = Directory.GetFiles(DataPath, "*.B").Select(Path.GetFileNameWithoutExtension).ToList();
                var matchingFiles = sFileNames.Intersect(bFileNames, new InvariantIgnoreCaseStringComparer()).ToList();
                if (matchingFiles.Any())
                {
                    singlebs = matchingFiles;
                }
                else
                {
                    // Only when no .S/.B pair exists are .log files paired with .B files instead;
                    // if neither gives a match, no batch file in the folder is touched.
                    var logFileNames = Directory.GetFiles(DataPath, "*.log").Select(Path.GetFileNameWithoutExtension).ToList();
                    var matchingFilesFromLog = logFileNames.Intersect(bFileNames, new InvariantIgnoreCaseStringComparer()).ToList();
                    if (matchingFilesFromLog.Any())
                    {
                        singlebs = matchingFilesFromLog;
                    }
                }
                foreach (var file in singlebs)
                {
                    // Only batch files whose run table had a row for DataFile are listed, as base
                    // names followed by ';'.
                    if (Sample.LoadAndUpdateBatchFile(System.IO.Path.Combine(DataPath, file + ".B"), DataFile, dSampleAmount, dMultiplier, dDilution, dISTDAmount, refDataFilePath, DAMethodPath, ACQMethodPath))
                    {
                        batchfilename += file + ";";
                    }
                }
                {
                    // DataPath and DataFile are joined by plain concatenation, so DataPath is
                    // expected to end with a separator; a single.b found there is listed by its
                    // full path, giving results such as "Seq1;C:\Data\Run1.D\single.b;".
                    string str = System.IO.Path.Combine(DataPath + DataFile, "single.b");
                    if (File.Exists(str))
                    {
                        if (Sample.LoadAndUpdateBatchFile(str, DataFile, dSampleAmount, dMultiplier, dDilution, dISTDAmount, refDataFilePath, DAMethodPath, ACQMethodPath))
                        {
                            batchfilename += str + ";";
                        }
                    }
                }
            }//Datapath <> ""
            return batchfilename;
        }
        /// <summary>
        /// Updates the run table row for DataFile in one batch file and saves the file only if
        /// something changed. The result reports whether a matching row was found.
        /// </summary>
        internal static bool LoadAndUpdateBatchFile(string filePath, string DataFile, double dSampleAmount, double dMultiplier, double dDilution, double dISTDAmount, string refDataFilePath, string DAMethodPath, string ACQMethodPath)
        {
            bool bFound = false;
            bool bWriteBatch = false; //write batch file only when modified...
            Reg batchreg = null;
            try
            {
                batchreg = new Reg("tempReg");
                // Only the first object of the file is loaded into a temporary register, which the
                // finally block disposes.
                batchreg.LoadObj(filePath, 1, 0);
                if (batchreg.NumObjs > 0)
                {
                    Tab runtab = batchreg.obj(1).tab("RunTable");
                    if (runtab.Exists)
                    {
                        // The two method path columns are added to any batch file with a RunTable,
                        // even when DataFile has no row, so such a file is still rewritten.
                        if (!runtab.ColExists("DAMethodPath"))
                        {
                            runtab.AddColumn("DAMethodPath", "");
                            bWriteBatch = true;
                        }
                        if (!runtab.ColExists("ACQMethodPath"))
                        {
                            runtab.AddColumn("ACQMethodPath", "");
                            bWriteBatch = true;
                        }
                        for (int iRow = 1; iRow <= runtab.Rows; ++iRow)
                        {
                            // Only the first row with this exact (case-sensitive) DataFile is
                            // updated. bFound stops the loop after that row.
                            if ((string)runtab[iRow, "DataFile"] == DataFile)
                            {
                                // Doubles are compared exactly; only real changes set bWriteBatch,
                                // so an unchanged file is not rewritten.
                                if ((double)runtab[iRow, "SampAmount"] != dSampleAmount)
                                {
                                    runtab[iRow, "SampAmount"] = dSampleAmount;
                                    bWriteBatch = true;
                                }
                                if ((double)runtab[iRow, "ISTDAmount"] != dISTDAmount)
                                {
                                    runtab[iRow, "ISTDAmount"] = dISTDAmount;
                                    bWriteBatch = true;
                                }
                                if ((double)runtab[iRow, "Multiplier"] != dMultiplier)
                                {
                                    runtab[iRow, "Multiplier"] = dMultiplier;
                                    bWriteBatch = true;
                                }
                                if ((double)runtab[iRow, "Dilution"] != dDilution)
                                {
                                    runtab[iRow, "Dilution"] = dDilution;
                                    bWriteBatch = true;
                                }
                                //RefDataFilePath: Add field if it doesn't exist...
                                if (!runtab.ColExists("RefDataFilePath"))
                                {
                                    // The RefDataFilePath column is created only when there is a
                                    // path to store; an empty path leaves a file without that
                                    // column unchanged.
                                    if (refDataFilePath != string.Empty)
                                    {
                                        runtab.AddColumn("RefDataFilePath", "");
                                        runtab[iRow, "RefDataFilePath"] = refDataFilePath;
                                        bWriteBatch = true;
                                    }
                                }
                                else if (String.Compare((string)runtab[iRow, "RefDataFilePath"], refDataFilePath, true, System.Globalization.CultureInfo.InvariantCulture) != 0)
                                {
                                    // Path values compare ignoring case, so a change in letter
                                    // case alone is not written.
                                    runtab[iRow, "RefDataFilePath"] = refDataFilePath;
                                    bWriteBatch = true;
                                }
                                if (String.Compare((string)runtab[iRow, "DAMethodPath"], DAMethodPath, true, System.Globalization.CultureInfo.InvariantCulture) != 0)
                                {
                                    runtab[iRow, "DAMethodPath"] = DAMethodPath;
                                    bWriteBatch = true;
                                }
                                if (String.Compare((string)runtab[iRow, "ACQMethodPath"], ACQMethodPath, true, System.Globalization.CultureInfo.InvariantCulture) != 0)
                                {
                                    runtab[iRow, "ACQMethodPath"] = ACQMethodPath;
                                    bWriteBatch = true;
                                }
                                bFound = true;
                            }
                            if (bFound)
                                break;
                        }
                    }
                }
                if (bWriteBatch)
                {
                    batchreg.SaveObj(filePath, Reg.RegSaveMode.kSavePreserveExternals, 1, 0);
                }
            }
            catch { }
            finally { if (batchreg != null) batchreg.Dispose(); }
            // Exceptions are swallowed; a save error does not change the result, which reflects
            // only whether the row was found.
            return bFound;
        }
        /// <summary>
        /// Reads AcqMethPath from the first object of METHODS.REG in the data file's parent folder;
        /// returns an empty string when the file or the field is missing.
        /// </summary>
        internal static string GetAcqMethodPathFromAcqRes(string fullDataPath)
        {
            string path = Path.Combine(Path.GetDirectoryName(fullDataPath), "METHODS.REG");
            string acqmethpath = string.Empty;
            if (File.Exists(path))
            {
                using (Reg reg = new Reg("acqresReg"))
                {
                    reg.LoadObj(path, 1, 1);
                    Ndr ndr = reg.obj(1).ndr("AcqMethPath");
                    if (ndr.Exists)
                    {
                        acqmethpath = (string)ndr.Value;
                    }
                }//end using
            }//end if methods.reg exist
            return acqmethpath;
        }
        public static string ResolveMethodPathFromMethodsReg(string datafile, string methodName)
        {
            string path = Path.Combine(Path.GetDirectoryName(datafile), "METHODS.REG");
            string methodPath = string.Empty;
            if (File.Exists(path))
            {
                // The extension is dropped before matching, so "Assay.M" is compared as "Assay"
                // against each DestMethod, ignoring case.
                methodName = Path.GetFileNameWithoutExtension(methodName);
                using (Reg reg = new Reg("methodReg"))
                {
                    reg.LoadObj(path, 1, 1);
                    Tab seqmethods = reg.obj(1).tab("SeqMethods");
                    if (seqmethods.Exists)
                    {
                        // The loop does not stop at a match, so the last matching row wins; ".M"
                        // is appended to its MethodPath, turning C:\Methods\Assay into
                        // C:\Methods\Assay.M.
                        for (int i = 1; i <= seqmethods.Rows; ++i)
                        {
                            string destMethod = (string)seqmethods[i, "DestMethod"];
                            if (string.Compare(destMethod,methodName,StringComparison.InvariantCultureIgnoreCase)==0)
                            {
                                methodPath = (string)seqmethods[i, "MethodPath"] + ".M";
                            }//end if
                        }//end for
                    }//end if seqmethods
                }//end using
            }//end if methods.reg exist
            return methodPath;           
        }
        /// <summary>
        /// Tries four sources in order and returns the first non-empty answer: the sample file's
        /// ACQMethodPath, then the method named in the signal header resolved through METHODS.REG,
        /// then that name joined to the AcqMethPath folder.
        /// </summary>
        public static string FindOutFullAcqMethodPath(string fullDataPath)
        {
            //first seee if there is a sample.mac with an acqmethod path, if there is, return that
            string method = string.Empty;
            if (IsInfoInDataPath(fullDataPath))
            {
                // When SAMPLE.MAC is present the XML is not read and ReadSampleMac never sets
                // ACQMethodPath, so only a version 2 SAMPLE.XML with no MAC beside it can supply
                // the path here.
                Sample samp = new Sample(fullDataPath, true);
                method = samp.ACQMethodPath;
            }//end if sample.mac exists
            if (!string.IsNullOrEmpty(method))
            {
                return method;
            }
            //now check if there is a method path in METHODS.REG, if there is then return that.
            StringBuilder cpmethodpath = new StringBuilder(String.Empty, 1000);
            NativeFunctions.GetMethodFromSigHeader(HpCore.getInstance().MainCpProxy().hCp, fullDataPath, cpmethodpath, cpmethodpath.Capacity);
            string methodName = cpmethodpath.ToString();
            if (string.IsNullOrEmpty(methodName))
            {
                return string.Empty;
            }
            string fullpath = Sample.ResolveMethodPathFromMethodsReg(fullDataPath, methodName);
            if (string.IsNullOrEmpty(fullpath))
            {
                // As a last resort, the METHODS.REG acquisition folder is joined with the method
                // name; if AcqMethPath is missing, Path.Combine returns just the name.
                string acqpath = GetAcqMethodPathFromAcqRes(fullDataPath);
                return Path.Combine(acqpath, methodName);
            }
            return fullpath;
        }
        #endregion static internal helpers
        #region private static helpers...
        /// <summary>
        /// The part after the label is split on ','. A comma directly after the label only
        /// separates it from the number, so it is dropped first.
        /// </summary>
        private static void ReadIstdFromSampleMac(string line, ref Sample.ISTD istd)
        {
            // ISTD,<int NUMBER>,<float AMOUNT (in uG/ml)>
            line = line.Substring(ISTDLabel.Length);
            if (line.StartsWith(",")) line = line.Substring(1);
            string[] parts = line.Split(',');
            // Missing or blank fields keep the defaults: "SAMPLECALISTD" alone gives ISTD 1 with
            // amount 0.0, while "SAMPLECALISTD,4,0.0200" becomes "4,0.0200" and gives ISTD 4 with
            // 0.02. A field that is not a number throws FormatException, which passes up through
            // ReadSampleMac to the constructor.
            int ISTDNum = 1;
            double ISTDAmount = 0.0;
            if (parts.Length > 0)
            {
                string res = parts[0].Trim();
                if (res != string.Empty)
                    ISTDNum = Int32.Parse(res, g_ci.NumberFormat);
            }
            if (parts.Length > 1)
            {
                string res = parts[1].Trim();
                if (res != string.Empty)
                    ISTDAmount = Double.Parse(res, g_ci.NumberFormat);
            }
            istd = new Sample.ISTD(ISTDNum, ISTDAmount);
        }

        /// <summary>
        /// Here too a comma directly after the label is dropped, so amount, multiplier and
        /// dilution are read from the first, second and third field.
        /// </summary>
        private static void ReadAmtFromSampleMac(string line, ref double SampleAmount, ref double Multiplier, ref double Dilution)
        {
            // SAMPLECALAMT,<float Amount>,<float Multiplier>,<float Dilution>
            line = line.Substring(AMTLabel.Length);
            if (line.StartsWith(",")) line = line.Substring(1);
            string[] parts = line.Split(',');
            // Missing or blank fields leave the caller's value, which after Reset is 0 for the
            // amount and 1 for multiplier and dilution. "SAMPLECALAMT,2.5,,10" sets the amount to
            // 2.5, keeps the multiplier and sets the dilution to 10. A later SAMPLECALAMT line
            // overwrites an earlier one.
            if (parts.Length > 0)
            {
                string res = parts[0].Trim();
                if (res != string.Empty)
                    SampleAmount = Double.Parse(res, g_ci.NumberFormat);
            }
            if (parts.Length > 1)
            {
                string res = parts[1].Trim();
                if (res != string.Empty)
                    Multiplier = Double.Parse(res, g_ci.NumberFormat);
            }
            if (parts.Length > 2)
            {
                string res = parts[2].Trim();
                if (res != string.Empty)
                    Dilution = Double.Parse(res, g_ci.NumberFormat);
            }
        }

        /// <summary>
        /// Each RPTSAMPLEINFO line adds one description line ending in CRLF: RPTSAMPLEINFO "Batch
        /// A" adds Batch A. Text of two characters or fewer after trimming is dropped, so an empty
        /// "" adds nothing. Quotes are removed only when they enclose the whole text.
        /// </summary>
        private static void ReadInfoFromSampleMac(string line, ref string SampleInfo)
        {
            line = line.Substring(SINFLabel.Length).Trim();
            if (line != null)
            {
                int n = line.Length;
                if (n > 2)
                {
                    if (line[0] == '\"' && line[n - 1] == '\"')
                    {
                        line = line.Substring(1, n - 2);
                    }
                    if (string.IsNullOrEmpty(SampleInfo))
                        SampleInfo = line + "\r\n";
                    else
                        SampleInfo = SampleInfo + line + "\r\n";
                }
            }
        }

        /// <summary>
        /// Uses the same quoting and length rule as the info lines, but the text is a ';'-separated
        /// mass list: SAMPLETARGETMASS "100.5;200" appends 100.5 and 200. Blank items are skipped,
        /// an item that is not a number throws, and several lines add to one list.
        /// </summary>
        private static void ReadTargetMassFromSampleMac(string line, ref List<double> TargetMasses)
        {
            line = line.Substring(TMASSLabel.Length).Trim();
            if (line != null)
            {
                int n = line.Length;
                if (n > 2)
                {
                    if (line[0] == '\"' && line[n - 1] == '\"')
                    {
                        line = line.Substring(1, n - 2);
                    }
                    string[] parts = line.Split(';');
                    for (int i = 0; i < parts.Length; ++i)
                    {
                        if (!string.IsNullOrEmpty(parts[i].Trim()))
                            TargetMasses.Add(Double.Parse(parts[i], g_ci.NumberFormat));
                    }
                }
            }
        }
        #endregion private static helpers...

        #region private member function...
        /// <summary>
        /// All lines are read first, then each is tested against the four labels; the first match
        /// handles the line and lines matching none are ignored. ISTD and mass lines append, info
        /// lines concatenate, and amount lines overwrite.
        /// </summary>
        private void ReadSampleMac(string samplemac)
        {
            ArrayList lines = new ArrayList();

            using (StreamReader sr = new StreamReader(samplemac))
            {
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    lines.Add(line);
                }

                // loop through all lines and extract information...
                for (int idx = 0; idx < lines.Count; idx++)
                {
                    line = (string)lines[idx];
                    // ISTD
                    if (line.StartsWith(ISTDLabel))
                    {
                        // ISTD,<int NUMBER>,<float AMOUNT (in uG/ml)>
                        ISTD istd = null;
                        ReadIstdFromSampleMac(line, ref istd);
                        m_ISTDs.Add(istd);
                        continue;
                    }
                    // AMOUNT AND MULTIPLIER
                    if (line.StartsWith(AMTLabel))
                    {
                        // SAMPLECALAMT,<float Amount>,<float Multiplier>,<float Dilution>
                        ReadAmtFromSampleMac(line, ref m_dSampleAmount, ref m_dMultiplier, ref m_dDilution);
                        continue;
                    }
                    // INFO
                    if (line.StartsWith(SINFLabel))
                    {
                        ReadInfoFromSampleMac(line, ref m_SampleInfo);
                        continue;
                    }
                    // TARGETMASSES
                    if (line.StartsWith(TMASSLabel))
                    {
                        ReadTargetMassFromSampleMac(line, ref m_TargetMasses);
                        continue;
                    }
                }
            }
        }

        /// <summary>
        /// Clearing XmlResolver stops the reader from resolving external DTDs or entities. Errors
        /// from Load propagate, while FromXML swallows its own.
        /// </summary>
        private void ReadSampleXML(string samplexmlfile)
        {
            XmlDocument sampleXml = new XmlDocument();
            XmlTextReader reader = null;
            try
            {
                using (reader = new XmlTextReader(samplexmlfile))
                {
                    reader.XmlResolver = null;
                    sampleXml.Load(reader);
                    reader.Close();
                }
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
            FromXML(sampleXml);
        }
        #endregion private member function
        #region [properties and public member functions]
        public string DataPath
        {
            get { return m_DataPath; }
        }

        /// <summary>
        /// Null is stored as an empty string, so ToXML and ToRegisters never receive a null name.
        /// </summary>
        public string Name
        {
            get { return m_SampleName; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    m_SampleName = "";
                }
                else
                {
                    m_SampleName = value;
                }
            }
        }

        public double Amount
        {
            get { return m_dSampleAmount; }
            set { m_dSampleAmount = value; }
        }
        public double Multiplier
        {
            get { return m_dMultiplier; }
            set { m_dMultiplier = value; }
        }
        public double Dilution
        {
            get { return m_dDilution; }
            set { m_dDilution = value; }
        }
        /// <summary>
        /// Searches from the end, so with duplicate numbers the entry added last wins; -1.0 means
        /// no entry with that number.
        /// </summary>
        public double GetISTDAmount(int ISTDNum)
        {
            for (int i = m_ISTDs.Count - 1; i >= 0; --i)
            {
                if (m_ISTDs[i].ISTDNum == ISTDNum)
                {
                    return m_ISTDs[i].ISTDAmount;
                }
            }
            return -1.0;
        }
        /// <summary>
        /// Updates the last entry with this number or appends a new one, so this method never adds
        /// a duplicate itself.
        /// </summary>
        public void SetISTD(int ISTDNum, double dISTDAmount)
        {
            for (int i = m_ISTDs.Count - 1; i >= 0; --i)
            {
                if (m_ISTDs[i].ISTDNum == ISTDNum)
                {
                    m_ISTDs[i].ISTDAmount = dISTDAmount;
                    return;
                }
            }
            m_ISTDs.Add(new ISTD(ISTDNum, dISTDAmount));
        }
        /// <summary>
        /// Index access for looping over 0..Count-1; an index out of range returns false with both
        /// outputs set to -1.
        /// </summary>
        public bool GetISTD(int idx, out int ISTDNum, out double dISTDAmount)
        {
            if (idx >= 0 && idx < m_ISTDs.Count)
            {
                ISTDNum = m_ISTDs[idx].ISTDNum;
                dISTDAmount = m_ISTDs[idx].ISTDAmount;
                return true;
            }
            ISTDNum = -1;
            dISTDAmount = -1.0;
            return false;
        }
        /// <summary>
        /// Removes only the last entry with this number; earlier duplicates read from the file
        /// remain.
        /// </summary>
        public bool RemoveISTD(int ISTDNum)
        {
            for (int i = m_ISTDs.Count - 1; i >= 0; --i)
            {
                if (m_ISTDs[i].ISTDNum == ISTDNum)
                {
                    m_ISTDs.RemoveAt(i);
                    return true;
                }
            }
            return false;
        }
        public string Info
        {
            get
            {
                if (string.IsNullOrEmpty(m_SampleInfo)) return "";
                // Convert from what is in the mac files to what is proper to either write
                // in xml or to display in text boxes, due to how cr was read from
                // the mac file...
                string str = m_SampleInfo;
                string res = "";
                while (!string.IsNullOrEmpty(str))
                {
                    // Each bare LF becomes CRLF and existing CRLF pairs are kept: "a\nb\r\nc"
                    // gives "a\r\nb\r\nc". The first pass finds LF at 1 after 'a' and adds CRLF,
                    // the second finds it at 2 after CR and copies "b\r\n", and the last copies
                    // "c".
                    int ln = str.IndexOf('\n');
                    if (ln > 0)
                    {
                        if (str[ln - 1] == '\r')
                        {
                            res += str.Substring(0, ln + 1);
                        }
                        else
                        {
                            res = res + str.Substring(0, ln) + "\r\n";
                        }
                        str = str.Substring(ln + 1);
                    }
                    else if (ln == 0)
                    {
                        // A leading LF has no character before it to test, so it is written as
                        // CRLF here.
                        res += "\r\n";
                        str = str.Substring(1);
                    }
                    else
                    {
                        res += str;
                        str = null;
                    }
                }
                return res;
            }
            set
            {
                // The text is stored as given; line ends are normalised only when Info is read.
                if (string.IsNullOrEmpty(value))
                {
                    m_SampleInfo = "";
                }
                else
                {
                    m_SampleInfo = value;
                }
            }
        }
        public string TargetMasses
        {
            get
            {
                string res = null;
                // Each mass gets a leading ';' and the first one is cut off: [100.5, 200] builds
                // ";100.5;200" and returns "100.5;200". An empty list returns "".
                for (int i = 0; i < m_TargetMasses.Count; ++i)
                {
                    res = res + ";" + m_TargetMasses[i].ToString(g_ci.NumberFormat);
                }
                if (string.IsNullOrEmpty(res))
                    return "";
                else
                    return res.Substring(1);
            }
            set
            {
                // Replaces the whole list; items that do not parse as numbers are skipped, so
                // "100.5;abc;200" keeps 100.5 and 200.
                m_TargetMasses.Clear();
                if (!string.IsNullOrEmpty(value))
                {
                    string[] masses = value.Split(';');
                    for (int i = 0; i < masses.Length; ++i)
                    {
                        double Mass;
                        if (Double.TryParse(masses[i], System.Globalization.NumberStyles.Float,
                              g_ci.NumberFormat, out Mass))
                            m_TargetMasses.Add(Double.Parse(masses[i], g_ci.NumberFormat));
                    }
                }
            }
        }
        public string RefDataFilePath
        {
            get { return m_RefDataFilePath; }
            set { m_RefDataFilePath = value; }
        }
        public string ACQMethodPath
        {
            get { return m_ACQMethodPath; }
            set { m_ACQMethodPath = value; }
        }
        public string DAMethodPath
        {
            get { return m_DAMethodPath; }
            set { m_DAMethodPath = value; }
        }
        public bool GetTargetMass(int idx, out double Mass)
        {
            // An index out of range returns false with Mass set to -1.0.
            if (idx >= 0 && idx < m_TargetMasses.Count)
            {
                Mass = m_TargetMasses[idx];
                return true;
            }
            Mass = -1.0;
            return false;
        }
        public bool RemoveTargetMass(int idx)
        {
            if (idx >= 0 && idx < m_TargetMasses.Count)
            {
                m_TargetMasses.RemoveAt(idx);
                return true;
            }
            return false;
        }
        public void AddTargetMass(double Mass)
        {
            m_TargetMasses.Add(Mass);
        }
        /// <summary>
        /// Builds a sample with default values and no DataPath.
        /// </summary>
        public Sample()
        {
            Reset();
        }
        /// <summary>
        /// Defaults: amount 0, multiplier and dilution 1, empty strings and new empty lists;
        /// m_DataPath is left unchanged.
        /// </summary>
        public void Reset()
        {
            m_SampleName = "";
            m_SampleInfo = "";
            m_dSampleAmount = 0.0;
            m_dMultiplier = 1.0;
            m_dDilution = 1.0;
            m_ISTDs = new List<ISTD>();
            m_bFromMac = false;
            m_TargetMasses = new List<double>();
            m_RefDataFilePath = "";
            m_DAMethodPath = "";
            m_ACQMethodPath = "";
        }
        /// <summary>
        /// Reads the sample file right away.
        /// </summary>
        public Sample(string DataPath)
        {
            InitSampleFile(DataPath, true);
        }
        /// <summary>
        /// With bRead false, only DataPath and the MAC flag are set, and every value keeps its
        /// Reset default.
        /// </summary>
        public Sample(string DataPath, bool bRead)
        {
            InitSampleFile(DataPath, bRead);
        }
        #endregion [properties and public member functions]
        internal static bool IsInfoInDataPath(string DataPath)
        {
            // Accepts either a data folder or the path of one of its sample files; the suffix test
            // ignores case, so ...\Run1.D\sample.xml is reduced to ...\Run1.D before looking for
            // SAMPLE.MAC and then SAMPLE.XML.
            if (DataPath.ToUpper().EndsWith("SAMPLE.MAC") || DataPath.ToUpper().EndsWith("SAMPLE.XML"))
                DataPath = Path.GetDirectoryName(DataPath);
            string path = Path.Combine(DataPath, "SAMPLE.MAC");
            if (File.Exists(path))
                return true;
            path = Path.Combine(DataPath, "SAMPLE.XML");
            return File.Exists(path);
        }
        private void InitSampleFile(string DataPath, bool bRead)
        {
            // Reset runs first, so a reused instance does not keep ISTDs or masses from an earlier
            // load.
            Reset();

            if (DataPath.ToUpper().EndsWith("SAMPLE.MAC") || DataPath.ToUpper().EndsWith("SAMPLE.XML"))
                m_DataPath = Path.GetDirectoryName(DataPath);
            else
                m_DataPath = DataPath;

            string path;
            path = Path.Combine(m_DataPath, "SAMPLE.MAC");
            // SAMPLE.MAC takes priority; when it exists SAMPLE.XML is never read, even if present.
            if (File.Exists(path))
            {
                if (bRead)
                {
                    ReadSampleMac(path);
                    //even if the sample.mac exists, the sample name is not set completely
                    //so read it from the detail file and overright it
                    m_SampleName = ReadSampleNameFromDataFile(m_DataPath);
                }
                // Set whether or not the file was read, so Save still moves the MAC file aside.
                m_bFromMac = true;
            }
            else if (bRead)
            {
                path = Path.Combine(m_DataPath, "SAMPLE.XML");
                if (File.Exists(path))
                {
                    ReadSampleXML(path);
                }
                else
                {
                    // With neither file present, the three numbers are set to -1.0 instead of the
                    // Reset defaults; this happens only when bRead is true.
                    m_dSampleAmount = -1.0;
                    m_dMultiplier = -1.0;
                    m_dDilution = -1.0;
                }
            }
        }

        /// <summary>
        /// The child order is the file format: Version, Name, Amount, Multiplier, Dilution,
        /// Description, ISTDs, TargetMasses, RefDataFilePath, ACQMethodPath, DAMethodPath at
        /// positions 0 to 10. FromXML reads them by index, so new elements must go at the end.
        /// </summary>
        private void AddSampleToParentXmlNode(XmlDocument sampleXml, XmlElement ParentNode)
        {
            XmlElement itemXML;
            itemXML = sampleXml.CreateElement("Version");
            itemXML.InnerText = "2"; // Version 1 0 - Initial Definition, 1 - Added RefDataFilePath 2 - Added 2 new fields ACQMethodPath and DAMethodPath
            ParentNode.AppendChild(itemXML);

            itemXML = sampleXml.CreateElement("Name");
            itemXML.InnerText = m_SampleName;
            ParentNode.AppendChild(itemXML);
            itemXML = sampleXml.CreateElement("Amount");
            itemXML.InnerText = m_dSampleAmount.ToString(g_ci.NumberFormat);
            ParentNode.AppendChild(itemXML);
            itemXML = sampleXml.CreateElement("Multiplier");
            itemXML.InnerText = m_dMultiplier.ToString(g_ci.NumberFormat);
            ParentNode.AppendChild(itemXML);
            itemXML = sampleXml.CreateElement("Dilution");
            itemXML.InnerText = m_dDilution.ToString(g_ci.NumberFormat);
            ParentNode.AppendChild(itemXML);

            itemXML = sampleXml.CreateElement("Description");
            // Description holds the stored text as is, not the CRLF-normalised Info value.
            itemXML.InnerText = m_SampleInfo;
            ParentNode.AppendChild(itemXML);

            itemXML = sampleXml.CreateElement("ISTDs");
            for (int i = 0; i < m_ISTDs.Count; ++i)
            {
                XmlElement istdXML = sampleXml.CreateElement("ISTD");
                XmlAttribute numAtt = sampleXml.CreateAttribute("Num");
                // Each entry becomes <ISTD Num="4">0.02</ISTD>, with both numbers in invariant
                // format.
                numAtt.Value = m_ISTDs[i].ISTDNum.ToString(g_ci.NumberFormat);
                istdXML.Attributes.Append(numAtt);
                istdXML.InnerText = m_ISTDs[i].ISTDAmount.ToString(g_ci.NumberFormat);
                itemXML.AppendChild(istdXML);
            }
            ParentNode.AppendChild(itemXML);

            itemXML = sampleXml.CreateElement("TargetMasses");
            for (int i = 0; i < m_TargetMasses.Count; ++i)
            {
                XmlElement massXML = sampleXml.CreateElement("TargetMass");
                massXML.InnerText = m_TargetMasses[i].ToString(g_ci.NumberFormat);
                itemXML.AppendChild(massXML);
            }
            ParentNode.AppendChild(itemXML);
            itemXML = sampleXml.CreateElement("RefDataFilePath");
            itemXML.InnerText = m_RefDataFilePath;
            ParentNode.AppendChild(itemXML);
            itemXML = sampleXml.CreateElement("ACQMethodPath");
            itemXML.InnerText = m_ACQMethodPath;
            ParentNode.AppendChild(itemXML);
            itemXML = sampleXml.CreateElement("DAMethodPath");
            itemXML.InnerText = m_DAMethodPath;
            ParentNode.AppendChild(itemXML);
        }

        /// <summary>
        /// Adds the named field when the object lacks it and otherwise overwrites its value; the
        /// double overload also receives the int ISTDNum, which is converted to double.
        /// </summary>
        private void SetNdr(Obj obj, string name, string val)
        {
            if (!obj.ndr(name).Exists)
            {
                Ndr ndr = new Ndr(name, val);
                obj.Append(ndr);
            }
            else
            {
                obj.ndr(name).Value = val;
            }
        }

        private void SetNdr(Obj obj, string name, double val)
        {
            if (!obj.ndr(name).Exists)
            {
                Ndr ndr = new Ndr(name, val);
                obj.Append(ndr);
            }
            else
            {
                obj.ndr(name).Value = val;
            }
        }

        /// <summary>
        /// Writes the name into the first object of ChromReg and all values into the first object
        /// of ChromRes. Each register is locked only while it is written and unlocked in finally; a
        /// register that does not exist is skipped.
        /// </summary>
        public void ToRegisters()
        {
            RegLib reglib = new RegLib(HpCore.getInstance().hRegLibId);
            Reg chrom_reg = reglib.reg("ChromReg");
            Reg chromres = reglib.reg("ChromRes");

            if (chrom_reg.Exists)
            {
                chrom_reg.Lock(true);
                try
                {
                    Obj chrom_obj = chrom_reg.obj(1);
                    SetNdr(chrom_obj, "SampleName", m_SampleName);
                }
                finally
                {
                    chrom_reg.Unlock();
                }
            }
            if (chromres.Exists)
            {
                chromres.Lock(true);
                try
                {
                    Obj chromres_obj = chromres.obj(1);
                    SetNdr(chromres_obj, "SampleName", m_SampleName);

                    // Info is used here so the stored description has CRLF line ends.
                    SetNdr(chromres_obj, "SampleInfo", this.Info);
                    SetNdr(chromres_obj, "SampleAmount", m_dSampleAmount);
                    SetNdr(chromres_obj, "Multiplier", m_dMultiplier);
                    SetNdr(chromres_obj, "Dilution", m_dDilution);
                    // ISTD
                    if (m_ISTDs.Count > 0)
                    {
                        // Only the first ISTD entry reaches ChromRes; with no entries, ISTD 1 with
                        // amount -1.0 is written.
                        SetNdr(chromres_obj, "ISTDNum", m_ISTDs[0].ISTDNum);
                        SetNdr(chromres_obj, "ISTDAmount", m_ISTDs[0].ISTDAmount);
                    }
                    else
                    {
                        SetNdr(chromres_obj, "ISTDNum", 1);
                        SetNdr(chromres_obj, "ISTDAmount", -1.0);
                    }
                    // Target Masses
                    if (chromres_obj.tab("TargetMass").Exists)
                    {
                        // The TargetMass table is deleted and rebuilt, so it holds exactly the
                        // current masses and none from earlier writes.
                        chromres_obj.DeleteTable("TargetMass");
                    }
                    Tab targetMassTab = new Tab("TargetMass");
                    targetMassTab.AddColumn("Masses", 0.0);
                    if (m_TargetMasses.Count > 0)
                    {
                        targetMassTab.AddRows(m_TargetMasses.Count);
                        for (int i = 0; i < m_TargetMasses.Count; ++i)
                        {
                            // Table rows are 1-based, so mass i goes into row i + 1.
                            targetMassTab[i + 1, "Masses"] = m_TargetMasses[i];
                        }
                    }
                    chromres_obj.Append(targetMassTab);
                }
                finally
                {
                    chromres.Unlock();
                }
            }
        }

        private string ToXML()
        {
            // write the basic XML declaration
            XmlDocument sampleXml = new XmlDocument();
            XmlDeclaration rootXmlDecl = sampleXml.CreateXmlDeclaration("1.0", null, null);
            XmlElement root = sampleXml.DocumentElement;
            // DocumentElement is still null here, so InsertBefore appends the declaration; the
            // Sample element inserted after it then becomes DocumentElement and receives the
            // fields.
            sampleXml.InsertBefore(rootXmlDecl, root);
            // Write root element
            XmlElement SampleElement = sampleXml.CreateElement("Sample");
            sampleXml.InsertAfter(SampleElement, rootXmlDecl);

            AddSampleToParentXmlNode(sampleXml, sampleXml.DocumentElement);

            // Return String
            StringBuilder sb = new StringBuilder();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = Encoding.GetEncoding("UTF-16");
            settings.Indent = true;
            settings.OmitXmlDeclaration = false;
            // The writer targets a StringBuilder, so the text is UTF-16; Save writes it to disk
            // with Encoding.Unicode to match.
            XmlWriter w = XmlWriter.Create(sb, settings);
            sampleXml.WriteContentTo(w);
            w.Close();

            return sb.ToString();
        }

        /// <summary>
        /// Reads fields by child position, in the order AddSampleToParentXmlNode writes them.
        /// Version 2 reads all eleven, version 1 stops at RefDataFilePath, version 0 at
        /// TargetMasses, and any other version reads nothing. Exceptions are swallowed, so values
        /// set before a failure stay and the rest keep their Reset defaults.
        /// </summary>
        private void FromXML(XmlDocument xml)
        {
            try
            {
                XmlNode Sample = xml.DocumentElement;
                // Extra nodes such as XML comments would shift these positions; whitespace does
                // not count, because the document is loaded without preserving it.
                XmlNode Version = xml.DocumentElement.ChildNodes[0];
                string version = Version.InnerText;
                if (version == "2")
                {
                    m_ACQMethodPath = Sample.ChildNodes[9].InnerText;
                    m_DAMethodPath = Sample.ChildNodes[10].InnerText;
                }
                if (version == "2" || version == "1")
                {
                    m_RefDataFilePath = Sample.ChildNodes[8].InnerText;
                }
                if (version == "2" || version == "1" || version == "0")
                {
                    m_SampleName = Sample.ChildNodes[1].InnerText;
                    m_dSampleAmount = Double.Parse(Sample.ChildNodes[2].InnerText, g_ci.NumberFormat);
                    m_dMultiplier = Double.Parse(Sample.ChildNodes[3].InnerText, g_ci.NumberFormat);
                    m_dDilution = Double.Parse(Sample.ChildNodes[4].InnerText, g_ci.NumberFormat);
                    m_SampleInfo = Sample.ChildNodes[5].InnerText;
                    XmlNode istdsNode = Sample.ChildNodes[6];
                    for (int i = 0; i < istdsNode.ChildNodes.Count; ++i)
                    {
                        XmlNode istdNode = istdsNode.ChildNodes[i];
                        int num = Int32.Parse(istdNode.Attributes["Num"].Value, g_ci.NumberFormat);
                        double amt = Double.Parse(istdNode.InnerText, g_ci.NumberFormat);
                        // Entries are appended to the list that Reset left empty.
                        m_ISTDs.Add(new ISTD(num, amt));
                    }
                    XmlNode massesNode = Sample.ChildNodes[7];
                    for (int i = 0; i < massesNode.ChildNodes.Count; ++i)
                    {
                        XmlNode mNode = massesNode.ChildNodes[i];
                        m_TargetMasses.Add(Double.Parse(mNode.InnerText, g_ci.NumberFormat));
                    }
                }
            }
            catch
            {
            }
        }

        public bool Save()
        {
            string macpath = Path.Combine(m_DataPath, "SAMPLE.MAC");
            string xmlpath = Path.Combine(m_DataPath, "SAMPLE.XML");
            // A loaded SAMPLE.MAC is moved to SAMPLE.MAC.bak, or deleted if that backup already
            // exists, because InitSampleFile prefers the MAC file and would otherwise ignore the
            // new XML.
            if (m_bFromMac)
            {
                if (File.Exists(macpath))
                {
                    try
                    {
                        if (File.Exists(macpath + ".bak"))
                            File.Delete(macpath);
                        else
                            File.Move(macpath, macpath + ".bak");
                    }
                    catch { }
                    finally { }
                }
            }
            else
            {
                if (File.Exists(xmlpath))
                {
                    try
                    {
                        // The XML is backed up only when neither backup, XML or MAC, exists yet,
                        // so the first saved state is kept; failures in these backup steps are
                        // swallowed and do not stop the write.
                        if (!File.Exists(xmlpath + ".bak") && !File.Exists(macpath + ".bak"))
                            File.Copy(xmlpath, xmlpath + ".bak");
                    }
                    catch { }
                    finally { }
                }
            }
            return Save(m_DataPath);
        }

        private bool Save(string DataPath)
        {
            // now write sample file...
            StreamWriter sw = null;
            try
            {
                string sampleXmlFile = Path.Combine(DataPath, "SAMPLE.XML");
                // The file is overwritten as UTF-16 with a byte order mark; any exception makes
                // the method return false.
                using (sw = new StreamWriter(sampleXmlFile, false, Encoding.Unicode))
                {
                    sw.Write(ToXML());
                    sw.Flush();
                    sw.Close();
                }
                return true;
            }
            catch { }
            finally { }
            return false;
        }

        #region string comparer helper
        /// <summary>
        /// Used by Intersect in BatchFile_UpdateData; GetHashCode upper-cases in the invariant
        /// culture, so names that differ only in letter case hash alike and Equals can match them.
        /// </summary>
        class InvariantIgnoreCaseStringComparer : IEqualityComparer<string>
        {
            public bool Equals(string x, string y)
            {
                return string.Compare(x, y, StringComparison.InvariantCultureIgnoreCase) == 0;
            }

            public int GetHashCode(string obj)
            {
                return obj.ToUpperInvariant().GetHashCode();
            }
        }
        #endregion
    }
}
