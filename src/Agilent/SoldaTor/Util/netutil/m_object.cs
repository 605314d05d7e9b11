/*
 * Keeps a per-sequence ACQUIRING.TXT list of data files under acquisition plus a first-run marker,
 * with every read and rewrite serialized through one named mutex. Blocks in a Windows message pump
 * until a register-unlock message comes back. That message is queued through the register library
 * and addressed to a hidden window. Compares, copies and deletes manual integration event tables,
 * matching chromatograms in the CHROMREG register against each data file's M_INTEV.REG or the
 * _DAMETHOD register. Confirmation dialogs read the dfmanint1$ and dfmanint2$ variables set just
 * before them, and each change is logged as an audit-trail command. It also judges tangent skim
 * placement against integrated peaks.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.Collections;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using Agilent.SoldaTor.Util.WinSDKLib;

using Agilent.SoldaTor.Util.CpProxyLib;
using Agilent.SoldaTor;
using Agilent.SoldaTor.Util.DopFacade;
using Agilent.SoldaTor.Util.DopApiLib;
using Agilent.SoldaTor.hpcoreApi;



namespace Agilent.SoldaTor.Util.netutil
{
	/// <summary>
	/// Adapts a raw window handle to IWin32Window so it can be passed where WinForms expects an
	/// owner window, such as a dialog owner; the handle is stored as given and is neither checked
	/// nor closed here.
	/// </summary>
	public class WindowWrapper : System.Windows.Forms.IWin32Window
	{    
		private IntPtr _hwnd;
		
		public virtual IntPtr Handle
		{
			get
			{
				return _hwnd;
			}
		}
		
		public WindowWrapper(IntPtr handle)
		{
			_hwnd = handle;
		}    
	}
    
    /// <summary>
    /// Static helpers over ACQUIRING.TXT in a sequence folder, where a line is CURRDATAFILE: plus a
    /// data file path, the FIRSTRUNACQ: marker, or other text that rewrites keep. None of the
    /// methods creates the file; when it is missing, readers return empty or false and writers do
    /// nothing.
    /// </summary>
    public class AcquiringUtils
    {
        /// <summary>
        /// Being named, the mutex also serializes access with other processes that open a mutex of
        /// the same name. It is created unowned and must be released on the thread that took it,
        /// which each method's finally does.
        /// </summary>
        static Mutex mut = new Mutex(false, "AcquiringTxt");
        /// <summary>
        /// Matched against lines only after they are uppercased, so both labels must stay uppercase
        /// or no line can match; being public and mutable, a change here affects every method
        /// below.
        /// </summary>
        public static string DataFileLabel = "CURRDATAFILE:";
        public static string FirstRunLabel = "FIRSTRUNACQ:";

        /// <summary>
        /// Strips every CURRDATAFILE: line and returns how many were removed; e.g. a file with
        /// three data file lines and one marker is rewritten with only the marker, and 3 is
        /// returned. A missing file returns 0.
        /// </summary>
        public static int RmvAllDataFiles(string seqpath)
        {
            ArrayList contents = new ArrayList();
            string sTxtFile = Path.Combine(seqpath, "ACQUIRING.TXT");
            int nFiles = 0;
            if (File.Exists(sTxtFile))
            {
                try
                {
                    // The finally below releases the mutex on every exit, including an exception
                    // while reading or writing.
                    mut.WaitOne();
                    using (StreamReader sr = new StreamReader(sTxtFile))
                    {
                        string s;
                        while ((s = sr.ReadLine()) != null)
                        {
                            // Lines are trimmed and uppercased before the label test, so lowercase
                            // labels or leading spaces still match, and the kept lines are written
                            // back in this normalized form.
                            s = s.ToUpper().Trim();
                            if (!s.StartsWith(DataFileLabel))
                                contents.Add(s);
                            else
                                nFiles++;
                        }
                    }
                    // rewrite the file
                    using (StreamWriter sw = new StreamWriter(sTxtFile, false, Encoding.Unicode))
                    {
                        // The file is truncated and rewritten as UTF-16 with a byte order mark,
                        // which StreamReader detects on the next read.
                        foreach (string c in contents)
                            sw.WriteLine(c);
                    }
                }
                finally
                {
                    mut.ReleaseMutex();
                }
            }
            return nFiles;
        }

        /// <summary>
        /// Returns the paths from all CURRDATAFILE: lines in file order, uppercased and without the
        /// label; e.g. currDataFile:c:\data\run1.d yields C:\DATA\RUN1.D. The list is empty when
        /// the file is missing.
        /// </summary>
        public static ArrayList GetAcqDataFiles(string seqpath)
        {
            ArrayList contents = new ArrayList();
            string sTxtFile = Path.Combine(seqpath, "ACQUIRING.TXT");
            if (File.Exists(sTxtFile))
            {
                try
                {
                    mut.WaitOne();
                    using (StreamReader sr = new StreamReader(sTxtFile))
                    {
                        string s;
                        while ((s = sr.ReadLine()) != null)
                        {
                            s = s.ToUpper().Trim();
                            // Only the whole line is trimmed, so a space after the colon stays at
                            // the front of the returned path.
                            if (s.StartsWith(DataFileLabel))
                                contents.Add(s.Substring(DataFileLabel.Length));
                        }
                    }
                }
                finally
                {
                    mut.ReleaseMutex();
                }
            }
            return contents;
        }

        /// <summary>
        /// True as soon as any line begins with FIRSTRUNACQ:, even with text after it; false when
        /// the file is missing or has no such line.
        /// </summary>
        public static bool IsAcquiringFirstRun(string seqpath)
        {
            string sTxtFile = Path.Combine(seqpath, "ACQUIRING.TXT");
            bool bFlag = false;
            if (File.Exists(sTxtFile))
            {
                try
                {
                    mut.WaitOne();
                    using (StreamReader sr = new StreamReader(sTxtFile))
                    {
                        string s;
                        while ((s = sr.ReadLine()) != null)
                        {
                            s = s.ToUpper().Trim();
                            if (s.StartsWith(FirstRunLabel))
                            {
                                bFlag = true;
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    mut.ReleaseMutex();
                }
            }
            return bFlag;
        }
        /// <summary>
        /// Set 1 appends the marker when it is absent, and set 0 rewrites the file without any
        /// marker line when one exists. Any other value, or a request that matches the current
        /// state, leaves the file untouched; the double is compared exactly, so 0.5 changes
        /// nothing.
        /// </summary>
        public static void SetFirstRunMarker(string seqpath, double set)
        {
            ArrayList contents = new ArrayList();
            string sTxtFile = Path.Combine(seqpath, "ACQUIRING.TXT");
            bool bFoundAlready = false;
            if (File.Exists(sTxtFile))
            {
                try
                {
                    mut.WaitOne();
                    using (StreamReader sr = new StreamReader(sTxtFile))            // read the file and rem FIRSTRUNACQ tag
                    {
                        string s;
                        while ((s = sr.ReadLine()) != null)
                        {
                            s = s.ToUpper().Trim();
                            if (!s.StartsWith(FirstRunLabel))
                                contents.Add(s);
                            else
                                bFoundAlready = true;
                        }
                    }
                    // Every marker line was left out of contents, so this rewrite drops duplicate
                    // markers too and stores the remaining lines trimmed and uppercased.
                    if (bFoundAlready && set == 0)        // rewrite the file (removal)
                    {
                        using (StreamWriter sw = new StreamWriter(sTxtFile, false, Encoding.Unicode))
                        {
                            foreach (string c in contents)
                                sw.WriteLine(c);
                        }
                    }
                    // Appending leaves existing lines exactly as stored; only the removal branch
                    // normalizes them.
                    if (!bFoundAlready && set == 1)          // write marker into the file
                    {
                        using (StreamWriter sw = new StreamWriter(sTxtFile, true, Encoding.Unicode))
                        {
                            sw.WriteLine(FirstRunLabel);
                        }
                    }
                }
                finally
                {
                    mut.ReleaseMutex();
                }
            }
        }
        /// <summary>
        /// Appends CURRDATAFILE: plus the uppercased path unless an equal line, compared after
        /// trimming and uppercasing, is already present, so adding one path twice leaves one entry.
        /// The file must already exist for anything to be recorded.
        /// </summary>
        public static void AddDataFile(string datafile, string seqpath)
        {
            string sTxtFile = Path.Combine(seqpath, "ACQUIRING.TXT");
            datafile = DataFileLabel + datafile.ToUpper();
            if (File.Exists(sTxtFile))
            {
                try
                {
                    mut.WaitOne();
                    using (StreamReader sr = new StreamReader(sTxtFile))
                    {
                        string s;
                        while ((s = sr.ReadLine()) != null)
                        {
                            string sUpper = s.Trim().ToUpper();
                            // Returning from inside the using still runs the finally, so the mutex
                            // is released on this early exit as well.
                            if (datafile.Equals(sUpper))        // datafile already in the file
                                return;
                        }
                    }
                    // append the file
                    using (StreamWriter sw = new StreamWriter(sTxtFile, true, Encoding.Unicode))
                        sw.WriteLine(datafile);
                }
                finally
                {
                    mut.ReleaseMutex();
                }
            }
        }

        /// <summary>
        /// Drops every line equal to CURRDATAFILE: plus the uppercased path, duplicates included.
        /// The file is rewritten even when nothing matched, with all remaining lines trimmed and
        /// uppercased.
        /// </summary>
        public static void RmvDataFile(string datafile, string seqpath)
        {
            ArrayList contents = new ArrayList();
            string sTxtFile = Path.Combine(seqpath, "ACQUIRING.TXT");
            datafile = DataFileLabel + datafile.ToUpper();
            if (File.Exists(sTxtFile))
            {
                try
                {
                    mut.WaitOne();
                    using (StreamReader sr = new StreamReader(sTxtFile))      // read the file and rem datafile
                    {
                        string s;
                        while ((s = sr.ReadLine()) != null)
                        {
                            string sUpper = s.Trim().ToUpper();
                            if (!datafile.Equals(sUpper))
                                contents.Add(sUpper);
                        }
                    }
                    // rewrite the file
                    using (StreamWriter sw = new StreamWriter(sTxtFile, false, Encoding.Unicode))
                    {
                        foreach (string c in contents)
                            sw.WriteLine(c);
                    }
                }
                finally
                {
                    mut.ReleaseMutex();
                }
            }
        }

        /// <summary>
        /// Pump messages until Soldator is unlocked
        /// this code assumes that lParam and wParam are irrelevant to the test for completion
        /// </summary>
        /// <param name="RegLibId"></param>
        public static void PumpMessagesUnlockWait(int RegLibId)
        {
            // The helper created below makes a hidden window and queues an unlock message
            // addressed to it. This loop then pulls and dispatches messages until the window
            // procedure sets bQuit or GetMessage reports false. It must run on the thread that
            // creates the window, because Windows delivers a window's messages only through that
            // thread's queue.
            MSG msg = new MSG();

            WaitForRegUnlock wfru = new WaitForRegUnlock(RegLibId);

            while (WinSDK.GetMessage(ref msg, IntPtr.Zero, 0, 0))
            {
                // Messages for which IsUserUiInputMessage is true have already been removed by
                // GetMessage and are neither translated nor dispatched, so that input is dropped
                // while waiting.
                if (WinSDK.IsUserUiInputMessage(msg) != true)
                {
                    WinSDK.TranslateMessage(ref msg);
                    WinSDK.DispatchMessage(ref msg);
                    // WndProc runs inside DispatchMessage, so the flag can only change after a
                    // dispatched message, which is why it is tested here.
                    if (wfru.bQuit == true)
                        break;
                }
            }
            // Destroys the hidden window only after the loop, since it must exist for the unlock
            // message to be delivered.
            wfru.Dispose();
        }

    }
    /// <summary>
    /// One-shot waiter. Construction creates the message window and queues the unlock request
    /// immediately, so the caller must pump messages afterwards to see bQuit, and Dispose releases
    /// the window.
    /// </summary>
    class WaitForRegUnlock : IDisposable
    {
        internal enum UNLOCK_MESSAGE
        {
            /// <summary>
            /// 0x400 is WM_USER, the start of the application-defined message range; the same
            /// number is placed in the queued MSG, so the window recognizes its own request when it
            /// returns.
            /// </summary>
            WMU_UNLOCK = 0x400 + 10
        }
        /// <summary>
        /// Written by WndProc and read by the pump on the same thread; it is never reset, so each
        /// instance serves one wait.
        /// </summary>
        public bool bQuit;
        WinSDKLib.MessageWindow msgWindow;
        public WaitForRegUnlock(int RegLibId)
        {
            MSG msg = new MSG();
            msgWindow = new Agilent.SoldaTor.Util.WinSDKLib.MessageWindow();
            msgWindow.OnMessage = WndProc;
            // The queue call takes the handle as an int because that is the type of this MSG
            // field.
            msg.hwnd = (int)msgWindow.Handle;
            msg.message = (int)UNLOCK_MESSAGE.WMU_UNLOCK;
            msg.lParam = 0;
            msg.wParam = 0;

            DopApi.RegPutIntoQueue(RegLibId, msg);
        }

        public void Dispose()
        {
            msgWindow.Dispose();
        }

        public bool WndProc(ref System.Windows.Forms.Message m)
        {
            bool bRet = true;
            // Enum.ToObject accepts any integer, even one the enum does not define, so unrelated
            // message numbers fall to the default case instead of throwing.
            UNLOCK_MESSAGE msg = (UNLOCK_MESSAGE)Enum.ToObject(typeof(UNLOCK_MESSAGE), m.Msg);
            switch (msg)
            {
                case UNLOCK_MESSAGE.WMU_UNLOCK:
                    bQuit = true;
                    break;
                default:
                    bRet = false;
                    break;
            }
            return bRet;
        }
    }


    /// <summary>
    /// Object number 0 selects every object in CHROMREG; any other value selects the 1-based object
    /// index. Event tables are keyed ManInt_ plus the chromatogram's Detector and SignalID values,
    /// both in chromatograms and in the first object of M_INTEV.REG or _DAMETHOD; e.g. Detector D1
    /// and SignalID A give ManInt_D1A.
    /// </summary>
    public class ManualIntegrationEvents
    {
        static string _manint = "ManInt_";
        /// <summary>
        /// Audit-trail command templates run through CpProxy.Execute: overwrite and copy take the
        /// source data file path, target data file path and signal description; remove takes the
        /// data file path.
        /// </summary>
        static string _fmtstrOver = "DFEvents_OverwriteEventsFromFile_AuditTrail \"{0}\",\"{1}\",\"{2}\"";
        static string _fmtstrCopy = "DFEvents_CopyEventsToFile_AuditTrail \"{0}\",\"{1}\",\"{2}\"";
        static string _fmtstrRemove = "DFEvents_RemoveEventsFromFile_AuditTrail \"{0}\"";

        /// <summary>
        /// Return 1 if the Events of visible chromatogram is synchronized with the ones saved in the data files, 0 else
        /// TRU00015049
        /// </summary>
        /// <param name="objNum"></param>
        /// <param name="cpvarName"></param>
        /// <param name="strangerList">chromatogram that has not selected Tangent Skim or Single Point menu</param>
        /// <returns></returns>
        public static double IsSynchronized(double objNum, string cpvarName, string strangerList)
        {
            // When cpvarName names a CP string variable, every mismatching object is collected,
            // its title is written there, and 0 is returned; otherwise the first mismatch returns
            // 0 at once. A missing or empty CHROMREG, or an objNum above the object count, counts
            // as synchronized and returns 1.
            bool bMutable = false;
            string msgout = "";
            ArrayList objout = new ArrayList();
            if (cpvarName != string.Empty)
            {
                CpProxy.CpTypes ct = HpCore.getInstance().MainCpProxy().CpGetType(cpvarName);
                if (ct == CpProxy.CpTypes.String)
                    bMutable = true;
            }

            RegLib reglib = new RegLib(HpCore.getInstance().hRegLibId);
            Reg regChrom = reglib.reg("CHROMREG");
            if (!regChrom.Exists)
                return 1;
            if (regChrom.NumObjs < 1)
                return 1;
            if (objNum > regChrom.NumObjs)                          // objectNum that is not exist
                return 1;

            // The first pass loads each distinct RawDataFile's M_INTEV.REG once into a temporary
            // register keyed by data file path, so several signals of one file share one load. A
            // missing or unloadable file leaves no entry, which the second pass treats as having
            // no saved events.
            SortedList<string, Reg> regSort = new SortedList<string, Reg>();
            for (int i = 1; i <= regChrom.NumObjs; i++)
            {
                if (objNum == 0 || objNum == i)
                {
                    // strangerList is searched for *i*, so *2*5* excludes objects 2 and 5, while
                    // *12* excludes object 12 but neither 1 nor 2.
                    if (CheckSignalType(regChrom.obj(i))
                        && !strangerList.Contains("*" + i.ToString() + "*"))
                    {
                        try
                        {
                            string datapath = (string)regChrom.obj(i).ndr("RawDataFile").Value;
                            if (!regSort.ContainsKey(datapath))
                            {
                                Reg reg = new Reg("temp" + i.ToString());
                                if (File.Exists(datapath + Path.DirectorySeparatorChar + "M_INTEV.REG"))
                                {
                                    if (reg.LoadObj(datapath + Path.DirectorySeparatorChar + "M_INTEV.REG", 1, 1))
                                        regSort.Add(datapath, reg);
                                }
                            }
                        }
                        catch
                        {
                            // Any exception while reading this object's path or loading its file
                            // skips the object here.
                            continue;
                        }
                    }
                }
            }
            double dRet = 1;
            for (int i = 1; i <= regChrom.NumObjs; i++)
            {
                if (objNum == 0 || objNum == i)
                {
                    if (CheckSignalType(regChrom.obj(i))
                        && !strangerList.Contains("*" + i.ToString() + "*"))
                    {
                        Reg regSave = null;
                        Tab tabMethod = null;
                        Tab tabEvent = null;
                        bool mHave = false;
                        bool eHave = false;
                        // Any exception while reading nodes or cells for this object is swallowed
                        // by the empty catch below, leaving the object counted as synchronized.
                        try
                        {
                            string datapath = (string)regChrom.obj(i).ndr("RawDataFile").Value;
                            string det = (string)regChrom.obj(i).ndr("Detector").Value;
                            string sigid = (string)regChrom.obj(i).ndr("SignalID").Value;
                            string key = _manint + det + sigid;
                            if (regSort.ContainsKey(datapath))
                            {
                                regSave = regSort[datapath];
                                tabMethod = regSave.obj(1).tab(key);
                                if (tabMethod.Exists && tabMethod.Rows > 0)
                                    mHave = true;
                            }

                            tabEvent = regChrom.obj(i).tab("ManIntEvents");
                            if (tabEvent.Exists && tabEvent.Rows > 0)
                                eHave = true;

                            // Events on only one side are a mismatch; events on neither side count
                            // as synchronized, and no rows are compared.
                            if ((mHave && !eHave) ||
                                    (!mHave && eHave))
                            {
                                if (!bMutable)
                                    return 0;
                                else
                                    objout.Add(i);
                                continue;
                            }
                            else if (!mHave && !eHave)
                                continue;

                            // Unequal row counts fail before the row loop, which indexes both
                            // tables up to tabMethod.Rows.
                            if (tabMethod.Rows != tabEvent.Rows)
                            {
                                if (!bMutable)
                                    return 0;
                                else
                                    objout.Add(i);
                                continue;
                            }

                            for (int j = 1; j <= tabMethod.Rows; j++)
                            {
                                // Rows are compared in order, and all seven columns must be
                                // exactly equal as doubles. The same events stored in another
                                // order, or times differing only by rounding, therefore count as
                                // unsynchronized. The break ends the object at its first differing
                                // row, so it is listed once.
                                if ((double)tabMethod[j, "CommandType"] != (double)tabEvent[j, "CommandType"] ||
                                    (double)tabMethod[j, "TimeStart"] != (double)tabEvent[j, "TimeStart"] ||
                                    (double)tabMethod[j, "OffsetStart"] != (double)tabEvent[j, "OffsetStart"] ||
                                    (double)tabMethod[j, "TimeEnd"] != (double)tabEvent[j, "TimeEnd"] ||
                                    (double)tabMethod[j, "OffsetEnd"] != (double)tabEvent[j, "OffsetEnd"] ||
                                    (double)tabMethod[j, "IntegMode"] != (double)tabEvent[j, "IntegMode"] ||
                                    (double)tabMethod[j, "AllValleys"] != (double)tabEvent[j, "AllValleys"])
                                {
                                    if (!bMutable)
                                        return 0;
                                    else
                                        objout.Add(i);
                                    break;
                                }
                            }
                        }
                        catch
                        {

                        }
                    }
                }
            }
            // Titles are joined with a newline after each, e.g. objects titled A and B give
            // "A\nB\n", and written to the CP variable before 0 is returned.
            if (bMutable && objout.Count > 0)
            {
                foreach (int i in objout)
                {
                    string name = (string)regChrom.obj(i).ndr("Title").Value;
                    msgout += name + "\n";
                }
                HpCore.getInstance().MainCpProxy().SetVarString(cpvarName, msgout);
                return 0;
            }
            return dRet;
        }

        /// <summary>
        /// Return 1 if the Events of visible chromatogram is synchronized with the method ones, 0 else
        /// TRU00015049
        /// </summary>
        /// <param name="objNum"></param>
        /// <param name="cpvarName"></param>
        /// <param name="strangerList">chromatogram that has not selected Tangent Skim or Single Point menu</param>
        /// <returns></returns>
        public static double IsSynchronized_WithMethod(double objNum, string cpvarName, string strangerList)
        {
            // Same selection rules and result modes as IsSynchronized, but every chromatogram is
            // compared with the table for its key in the first object of the _DAMETHOD register
            // rather than a data file's M_INTEV.REG. A null cpvarName is treated like an empty one
            // here.
            bool bMutable = false;
            string msgout = "";
            ArrayList objout = new ArrayList();
            if (!String.IsNullOrEmpty(cpvarName))
            {
                CpProxy.CpTypes ct = HpCore.getInstance().MainCpProxy().CpGetType(cpvarName);
                if (ct == CpProxy.CpTypes.String)
                    bMutable = true;
            }

            RegLib reglib = new RegLib(HpCore.getInstance().hRegLibId);
            Reg regChrom = reglib.reg("CHROMREG");
            if (!regChrom.Exists)
                return 1;
            if (regChrom.NumObjs < 1)
                return 1;
            if (objNum > regChrom.NumObjs)                          // objectNum that is not exist
                return 1;

            Reg regMethod = reglib.reg("_DAMETHOD");
            // The method register stays locked for the whole comparison; every return after this
            // point, the early 0 returns included, calls Unlock first.
            regMethod.Lock(false);

            double dRet = 1;
            for (int i = 1; i <= regChrom.NumObjs; i++)
            {
                if (objNum == 0 || objNum == i)
                {
                    if (CheckSignalType(regChrom.obj(i))
                        && !strangerList.Contains("*" + i.ToString() + "*"))
                    {
                        Tab tabMethod = null;
                        Tab tabEvent = null;
                        bool mHave = false;
                        bool eHave = false;
                        try
                        {
                            string det = (string)regChrom.obj(i).ndr("Detector").Value;
                            string sigid = (string)regChrom.obj(i).ndr("SignalID").Value;
                            string key = _manint + det + sigid;

                            // The method holds one table per detector and signal, so chromatograms
                            // of the same signal from different data files are all compared with
                            // that same table.
                            tabMethod = regMethod.obj(1).tab(key);
                            if (tabMethod.Exists && tabMethod.Rows > 0)
                                mHave = true;

                            tabEvent = regChrom.obj(i).tab("ManIntEvents");
                            if (tabEvent.Exists && tabEvent.Rows > 0)
                                eHave = true;

                            if ((mHave && !eHave) ||
                                    (!mHave && eHave))
                            {
                                if (!bMutable)
                                {
                                    regMethod.Unlock();
                                    return 0;
                                }
                                else
                                    objout.Add(i);
                                continue;
                            }
                            else if (!mHave && !eHave)
                                continue;

                            if (tabMethod.Rows != tabEvent.Rows)
                            {
                                if (!bMutable)
                                {
                                    regMethod.Unlock();
                                    return 0;
                                }
                                else
                                    objout.Add(i);
                                continue;
                            }

                            for (int j = 1; j <= tabMethod.Rows; j++)
                            {
                                if ((double)tabMethod[j, "CommandType"] != (double)tabEvent[j, "CommandType"] ||
                                    (double)tabMethod[j, "TimeStart"] != (double)tabEvent[j, "TimeStart"] ||
                                    (double)tabMethod[j, "OffsetStart"] != (double)tabEvent[j, "OffsetStart"] ||
                                    (double)tabMethod[j, "TimeEnd"] != (double)tabEvent[j, "TimeEnd"] ||
                                    (double)tabMethod[j, "OffsetEnd"] != (double)tabEvent[j, "OffsetEnd"] ||
                                    (double)tabMethod[j, "IntegMode"] != (double)tabEvent[j, "IntegMode"] ||
                                    (double)tabMethod[j, "AllValleys"] != (double)tabEvent[j, "AllValleys"])
                                {
                                    if (!bMutable)
                                    {
                                        regMethod.Unlock();
                                        return 0;
                                    }
                                    else
                                        objout.Add(i);
                                    break;
                                }
                            }
                        }
                        catch
                        {

                        }
                    }
                }
            }
            // Reached even when per-object exceptions were swallowed, so the lock is released
            // before results are reported.
            regMethod.Unlock();

            if (bMutable && objout.Count > 0)
            {
                foreach (int i in objout)
                {
                    string name = (string)regChrom.obj(i).ndr("Title").Value;
                    msgout += name + "\n";
                }
                HpCore.getInstance().MainCpProxy().SetVarString(cpvarName, msgout);
                return 0;
            }
            return dRet;
        }

        /// <summary>
        /// Per-signal source record for copying. SignalDescription feeds the audit-trail text,
        /// SignalDescriptionAndPath holds the chromatogram Title listed in the confirmation dialog,
        /// ManIntEventsTable is the table copied out, and FilePath is the source RawDataFile path.
        /// </summary>
        internal class SourceTableInfo
        {
            public string SignalDescriptionAndPath;
            public Tab ManIntEventsTable;
            public string FilePath;
            public string SignalDescription;
            internal SourceTableInfo(string desc, string descpath, Tab manEv, string path)
            {
                this.SignalDescription = desc;
                this.SignalDescriptionAndPath = descpath;
                this.ManIntEventsTable = manEv;
                this.FilePath = path;
            }
        }


        /// <summary>
        /// Accepts a chromatogram only by its SignalSource and DataType nodes. Source 0 or 1 passes
        /// with DataType from 0 up to, but not including, 5, or above 14 up to 24; source 3 passes
        /// only with DataType 40. E.g. source 1 with DataType 15 passes and with DataType 14 fails.
        /// Any other source, or any exception while reading the nodes, returns false.
        /// </summary>
        internal static bool CheckSignalType(Obj objChrom)
        {
            bool bRet = false;
            try
            {
                double dSignalSource = (double)objChrom.ndr("SignalSource").Value;
                double dDataType;
                if (dSignalSource == 1 || dSignalSource == 0)
                {
                    dDataType = (double)objChrom.ndr("DataType").Value;
                    if ((dDataType >= 0 && dDataType < 5) || (dDataType > 14 && dDataType <= 24))
                        bRet = true;
                }
                else if (dSignalSource == 3)
                {
                    dDataType = (double)objChrom.ndr("DataType").Value;
                    if (dDataType == 40)
                        bRet = true;
                }
            }
            catch
            {
            }
            return bRet;
        }


        /// <summary>
        /// Copy the events from the current file to other file.
        /// </summary>
        /// <param name="visibleObject"></param>
        /// <param name="fileList"></param>
        /// <param name="affectedFiles"></param>
        /// <returns>1 ok; 0 failed</returns>
        public static double CopyManIntEvents(int visibleObject, 
            ref SortedList<string, ArrayList> fileList, 
            out List<string> affectedFiles)
        {
            // Copies the non-empty event tables of the selected chromatograms into each target
            // data file's M_INTEV.REG. fileList maps a target path to the signal keys (Detector
            // plus SignalID, without ManInt_) visible for it. A target gets a missing table only
            // when its key is listed, but a table it already holds is overwritten regardless.
            // Returns 0 for an empty list or unusable CHROMREG, otherwise the dialog result.
            affectedFiles = new List<string>();
            if (fileList.Count < 1)
                return 0;

            RegLib reglib = new RegLib(HpCore.getInstance().hRegLibId);
            Reg regChrom = reglib.reg("CHROMREG");
            if (!regChrom.Exists)
                return 0;
            if (regChrom.NumObjs < 1)
                return 0;
            if (visibleObject > regChrom.NumObjs)                          // visibleObject that is not exist
                return 0;

            SortedList<string, Tab> TabSort = new SortedList<string, Tab>();
            SortedList<string, SourceTableInfo> srcTabSort = new SortedList<string, SourceTableInfo>();
            for (int i = 1; i <= regChrom.NumObjs; i++)
            {
                if (visibleObject == 0 || visibleObject == i)
                {
                    if (CheckSignalType(regChrom.obj(i)))
                    {
                        Tab evTable = regChrom.obj(i).tab("ManIntEvents");
                        if (evTable.Exists && evTable.Rows > 0)
                        {
                            string path = (string)regChrom.obj(i).ndr("RawDataFile").Value;
                            string det = (string)regChrom.obj(i).ndr("Detector").Value;
                            string sigid = (string)regChrom.obj(i).ndr("SignalID").Value;
                            string key = _manint + det + sigid;
                            try
                            {
                                // TabSort.Add throws first on a repeated key, so srcTabSort never
                                // receives the duplicate, and the first chromatogram of a signal
                                // is the one copied.
                                TabSort.Add(key, evTable);
                                srcTabSort.Add(key, new SourceTableInfo((string)regChrom.obj(i).ndr("SignalDesc").Value,
                                    (string)regChrom.obj(i).ndr("Title").Value,
                                    evTable,
                                    path));
                            }
                            catch (ArgumentException )
                            {
                                // This addition has failed because you may have several chromatograms of the same signal of the same datafile displayed. 
                                // SortedList.Add(...) generates ArgumentException when key already exists in owned collection. 
                                // I've decided to allow code execution to progress the first case and to ignore all subsequent ones.

                                continue;
                            }
                        }
                    }
                }
            }

            // Existing target files load into registers named temp1, temp2 and so on, in key
            // order; a target whose file is missing or fails to load gets no entry and later
            // starts from an empty register.
            SortedList<string, Reg> targetRegSrt = new SortedList<string, Reg>();
            int index = 1;
            foreach (string filepath in fileList.Keys)
            {
                Reg targetReg = new Reg("temp" + index);
                if (File.Exists(filepath + Path.DirectorySeparatorChar + "M_INTEV.REG"))
                {
                    if (targetReg.LoadObj(filepath + Path.DirectorySeparatorChar + "M_INTEV.REG", 1, 1))
                        targetRegSrt.Add(filepath, targetReg);
                }
                index++;
            }

            // remain collects targets that already contain a table for at least one source key,
            // once each because of the break, and is passed to the dialog in dfmanint2$.
            ArrayList remain = new ArrayList();
            foreach (KeyValuePair<string, Reg> item in targetRegSrt)
            {
                Reg tmpreg = item.Value;
                foreach (string key in srcTabSort.Keys)
                {
                    if (tmpreg.obj(1).tab(key).Exists)
                    {
                        remain.Add(item.Key);
                        break;
                    }
                }
            }

            Reg targetReg2;
            bool bRemained;
            Obj newObj;
            string msgcopy = "";

            {
                double Result;
                using (CpProxyLib.CpProxy _cpProxy = new CpProxyLib.CpProxy())
                {
                    // Both dialog variables are cleared first, so dfmanint2$ stays empty rather
                    // than keeping earlier text when no target already holds a matching table.
                    _cpProxy.Execute("dfmanint1$=\"\"; dfmanint2$=\"\"");
                    foreach (KeyValuePair<string, SourceTableInfo> item in srcTabSort)
                    {
                        string tmpstr = item.Value.SignalDescriptionAndPath;
                        msgcopy += tmpstr + "\n";
                    }
                    _cpProxy.SetVarString("dfmanint1$", msgcopy);

                    msgcopy = "";
                    if (remain.Count > 0)
                    {
                        foreach (string str in remain)
                        {
                            msgcopy += str + "\n";
                        }
                        _cpProxy.SetVarString("dfmanint2$", msgcopy);
                    }
                    // Only a dialog result of 1 performs the copy; any other value skips it and is
                    // returned as is, with affectedFiles empty.
                    Result = _cpProxy.ExecuteNumFunction("DFEvents_CopyEventsToFilesDlg()");
                    if (Result == 1)
                    {
                        foreach (string filepath in fileList.Keys)
                        {
                            targetReg2 = null;
                            bRemained = false;
                            if (targetRegSrt.Keys.Contains(filepath))
                                targetReg2 = targetRegSrt[filepath];
                            // A target without a loaded file gets a fresh register holding one
                            // empty object, because every table operation below goes through
                            // obj(1).
                            if (targetReg2 == null)
                            {
                                targetReg2 = new Reg("temp");
                                newObj = new Obj();
                                targetReg2.Append(newObj);
                            }
                            foreach (KeyValuePair<string, SourceTableInfo> item in srcTabSort)
                            {
                                string key = item.Key;
                                // The old table of this key is deleted before the source copy,
                                // renamed to the key, is appended, so the object keeps one table
                                // per key.
                                if (targetReg2.obj(1).tab(key).Exists)
                                {
                                    targetReg2.obj(1).DeleteTable(key);
                                    targetReg2.obj(1).Append(item.Value.ManIntEventsTable.Copy(key));
                                    // Saved after every table change, so each table written is
                                    // already on disk before the next source key is handled.
                                    targetReg2.SaveObj(filepath + Path.DirectorySeparatorChar + "M_INTEV.REG",
                                        Reg.RegSaveMode.Binary, 1, 1);
                                    bRemained = true;
                                    _cpProxy.Execute(string.Format(_fmtstrOver,
                                        item.Value.FilePath,
                                        filepath,
                                        item.Value.SignalDescription));
                                }
                                else
                                {
                                    // Strips the ManInt_ prefix, e.g. ManInt_D1A becomes D1A, to
                                    // match the target's list of visible signal keys.
                                    string sigKey = key.Substring(_manint.Length);
                                    // copy if the signal is visible
                                    if (fileList[filepath].Contains(sigKey))
                                    {
                                        targetReg2.obj(1).Append(item.Value.ManIntEventsTable.Copy(key));
                                        targetReg2.SaveObj(filepath + Path.DirectorySeparatorChar + "M_INTEV.REG",
                                            Reg.RegSaveMode.Binary, 1, 1);
                                        bRemained = true;
                                        _cpProxy.Execute(string.Format(_fmtstrCopy,
                                            item.Value.FilePath,
                                            filepath,
                                            item.Value.SignalDescription));
                                    }
                                }
                            }
                            // A target is reported only when at least one table was written to it.
                            if (bRemained)
                                affectedFiles.Add(filepath);
                        }
                    }
                }
                return Result;
            }
        }

        /// <summary>
        /// Remove the manual integration events files from the given data files
        /// </summary>
        /// <returns></returns>
        public static double RemoveManIntEvents(ref List<string> dffileList, out List<string> affectedFiles)
        {
            // Deletes each listed data file's M_INTEV.REG when the dialog returns 1, listing in
            // dfmanint1$ only the data files that currently have one. Returns 1 in every case,
            // including an empty list, where no dialog appears. affectedFiles names each data file
            // whose file was deleted.
            affectedFiles = new List<string>();
            if (dffileList.Count < 1)
                return 1;

            using (CpProxyLib.CpProxy cp = new CpProxyLib.CpProxy())
            {

                cp.Execute("dfmanint1$=\"\"");
                string buf = "";
                foreach (string str in dffileList)
                {
                    if (File.Exists(str + Path.DirectorySeparatorChar + "M_INTEV.REG"))
                        buf += str + "\n";
                }
                cp.SetVarString("dfmanint1$", buf);

                double ret = cp.ExecuteNumFunction("DFEvents_RemoveEventsFromFilesDlg()");

                if (ret == 1)
                {
                    foreach (string str in dffileList)
                    {
                        if (File.Exists(str + Path.DirectorySeparatorChar + "M_INTEV.REG"))
                        {
                            File.Delete(str + Path.DirectorySeparatorChar + "M_INTEV.REG");

                            affectedFiles.Add(str);
                            // One remove audit-trail command per deleted file, issued after the
                            // delete succeeds.
                            cp.Execute(string.Format(_fmtstrRemove, str));
                        }
                    }
                }
                return 1;
            }
        }

        /// <summary>
        /// Return true if the chromatogram has ManIntEvents
        /// </summary>
        /// <returns></returns>
        public static double IfHasEventsLoaded(double objnum)
        {
            // Returns 1 as soon as a selected chromatogram of an accepted signal type has a
            // non-empty ManIntEvents table, else 0; objnum 0 checks every object, and a missing
            // CHROMREG returns 0.
            RegLib reglib = new RegLib(HpCore.getInstance().hRegLibId);
            Reg regChrom = reglib.reg("CHROMREG");
            if (!regChrom.Exists)
                return 0;
            for (int i = 1; i <= regChrom.NumObjs; i++)
            {
                if (objnum == 0 || i == objnum)
                {
                    if (CheckSignalType(regChrom.obj(i)) &&
                        regChrom.obj(i).tab("ManIntEvents").Exists &&
                        regChrom.obj(i).tab("ManIntEvents").Rows > 0)
                        return 1;
                }
            }
            return 0;
        }


        /// <summary>
        /// whether the tab is shown has multiple datafile for overlaid. 
        /// </summary>
        /// <returns>1 show; 0 notshow</returns>
        public static double IsChromRegOverlaid()
        {
            // Returns 1 when chromatograms of accepted signal types come from at least two
            // RawDataFile paths that differ ignoring case, else 0; objects lacking the node, or
            // whose read throws, are skipped.
            RegLib reglib = new RegLib(HpCore.getInstance().hRegLibId);
            Reg regChrom = reglib.reg("CHROMREG");
            if (!regChrom.Exists)
                return 0;
            if (regChrom.NumObjs < 2)            // single tab
                return 0;
            string firstpath = "";
            for (int i = 1; i <= regChrom.NumObjs; i++)
            {
                if (CheckSignalType(regChrom.obj(i)))
                {
                    try
                    {
                        Ndr pathndr = regChrom.obj(i).ndr("RawDataFile");
                        if (pathndr.Exists)
                        {
                            string hppath = (string)pathndr.Value;
                            // Each path is compared with the last one seen, and the empty starting
                            // value is never compared, so paths A, a, B return 1 at the third
                            // object, while A and a alone return 0.
                            if (firstpath.ToUpper() != hppath.ToUpper() && firstpath != string.Empty)
                                return 1;
                            firstpath = hppath;
                        }
                    }
                    catch { continue; }
                }
            }
            return 0;
        }

        /// <summary>
        /// Check whether the skim is existed in the INTRESULTS or not.
        /// </summary>
        /// <param name="objNum"></param>
        /// <param name="zoomXMin"></param>
        /// <param name="zoomXMax"></param>
        /// <param name="skimXStart"></param>
        /// <param name="skimXEnd"></param>
        /// <param name="deltaType"></param>
        /// <param name="deltaValue"></param>
        /// <returns>False var cause the skim is not set within the stage range</returns>
        public static double CheckIfTangentSkimAllowed(int objNum, double zoomXMin, 
                                                double zoomXMax, 
                                                double skimXStart, double skimXEnd,
                                                int deltaType, double deltaValue)
        {
            // A skim on chromatogram objNum (1-based; 0 is rejected) is allowed if it lies
            // strictly inside some peak widened by delta on both sides. Failing that, it is still
            // allowed when neither of its ends falls within any peak's own TimeStart to TimeEnd.
            // E.g. with delta 0.1 and one peak from 2.0 to 3.0, skim 2.2 to 2.8 gives 1, skim 2.5
            // to 3.5 gives 0, and skim 3.2 to 3.5 gives 1.
            double dRet = 0;
            float fDelta=0;
            RegLib reglib = new RegLib(HpCore.getInstance().hRegLibId);
            Reg regChrom = reglib.reg("CHROMREG");
            if (!regChrom.Exists)
                return 0;
            if (regChrom.NumObjs < 1)            // no tabs
                return 0;
            if (objNum < 1 || objNum > regChrom.NumObjs)                          // objectNum that is not exist
                return 0;

            Tab tabIntResults = regChrom[objNum].tab("INTRESULTS");
            if (!tabIntResults.Exists)
                return 0;
            // With no integrated peaks nothing can conflict, so any skim is allowed; a missing
            // INTRESULTS table instead returns 0.
            if (tabIntResults.Rows < 1)                     // no peaks
                return 1;

            int rows = tabIntResults.Rows;
            float[] startpoint = new float[rows];
            float[] endpoint = new float[rows];
            // Computed before the lock is taken; delta type 2 reads CHROMREG nodes itself.
            fDelta = CalculateDelta(objNum, zoomXMin, zoomXMax, deltaType, deltaValue);
            // Peak times are copied out under the lock and compared after it is released; they are
            // narrowed to float, so the comparisons use float precision.
            regChrom.Lock(false);
            for (int i = 1; i <= rows; i++)
            {
                startpoint[i - 1] = (float)tabIntResults[i, "TimeStart"];
                endpoint[i - 1] = (float)tabIntResults[i, "TimeEnd"];
            }
            regChrom.Unlock();

            for (int i = 1; i <= rows; i++)
            {
                float istart = startpoint[i - 1] - fDelta;
                float iend = endpoint[i - 1] + fDelta;
                // Both tests are strict, so a skim touching a widened boundary exactly does not
                // pass here.
                if ((skimXStart > istart) && (skimXEnd < iend))
                {
                    dRet = 1;
                    break;
                }
            }
            if (dRet < 1)
            {
                dRet = 1;
                for (int i = 1; i <= rows; i++)
                {
                    float istart = startpoint[i - 1];
                    float iend = endpoint[i - 1];
                    // Boundaries count as inside here, and a skim spanning a whole peak passes,
                    // because only its two ends are tested.
                    if ((skimXStart >= istart && skimXStart <= iend) ||
                        (skimXEnd >= istart && skimXEnd <= iend))
                    {
                        dRet = 0;
                        break;
                    }
                }
            }
            return dRet;
        }

        /// <summary>
        /// Converts deltaValue into the widening applied to each peak. Type 0 uses it directly, so
        /// a negative value narrows peaks. Type 1 takes that percentage of the zoom width, type 2
        /// that percentage of the chromatogram's End minus Start, and other types give 0. E.g.
        /// deltaValue 5 with zoom 0 to 20 gives 1.0, and with Start 0 and End 30 gives 1.5.
        /// </summary>
        private static float CalculateDelta(int objNum, double zoomXMin, double zoomXMax, int deltaType, double deltaValue)
        {
            double delta=0;
            switch (deltaType)
            {
                case 0:
                    delta = deltaValue;
                    break;
                case 1:
                    delta = Math.Abs(deltaValue / 100 * (zoomXMax - zoomXMin));
                    break;
                case 2:
                    delta = 0;
                    RegLib reglib = new RegLib(HpCore.getInstance().hRegLibId);
                    Reg regChrom = reglib.reg("CHROMREG");
                    // Falls back to 0 when the register, object or either node is missing;
                    // Math.Abs keeps the result positive for a reversed range or a negative
                    // percentage.
                    if (regChrom.Exists && regChrom[objNum].Exists
                        && regChrom[objNum].ndr("Start").Exists
                        && regChrom[objNum].ndr("End").Exists)
                        delta = Math.Abs(deltaValue / 100 * ((double)regChrom[objNum].ndr("End").Value - (double)regChrom[objNum].ndr("Start").Value));
                    break;
                default:
                    delta = 0;
                    break;
            }
            return (float)delta;
        }
    }
}
