/*
 * Rewrites a macro file in place, replacing the values on SAMPLECALISTD and SAMPLECALAMT lines
 * with values supplied by the caller and copying every other line unchanged. The file is first
 * backed up, then read completely into a list, and the reader is closed. The list is written back
 * over the original only if reading and parsing raised no exception. Passing -1 for any value
 * parameter keeps the value already on the line. The SequenceType enumeration is declared
 * alongside.
 */
using System;
using System.IO;
using System.Text;
using System.Collections;
using System.Globalization;
namespace Agilent.SoldaTor.Util.netutil
{
    /// <summary>
    /// SampleMac updates the sample calibration lines of a sample macro file.
    /// </summary>
    public class SampleMac
    {
        /// <summary>
        /// Returns 1 when the file does not exist or was rewritten, and 0 when reading, parsing or
        /// writing threw. dISTDNum is a double but is truncated to an int when used, so 2.9 becomes
        /// 2.
        /// </summary>
        public static double SampleMacModify
            (string macFile, double dSampleAmount, double dMultiplier,
            double dDilution, double dISTDNum, double dISTDAmount
            )
        {
            double ret = 1;
            // Holds every output line in order. The whole file is buffered here because the same
            // path is reopened for writing only after the reader has closed.
            ArrayList arrLines = new ArrayList();
            if (File.Exists(macFile))
            {
                try
                {
                    // A backup is made only when none exists yet, so repeated calls keep the
                    // earliest content in the .bak file. A failed copy is ignored and processing
                    // continues.
                    if (!File.Exists(macFile + ".bak"))
                    {
                        File.Copy(macFile, macFile + ".bak");
                    }
                }
                catch { }
                StreamReader sr = null;
                StreamWriter sw = null;
                try
                {
                    sr = new StreamReader(macFile);



                    string strMacLine;
                    string strSampleCalIStd = "SAMPLECALISTD";
                    int nSampleCalIStdLength = strSampleCalIStd.Length;
                    string strSampleCalAmt = "SAMPLECALAMT";
                    int nSampleCalAmtLength = strSampleCalAmt.Length;
                    // Keywords are matched only at the very start of the line and by exact case,
                    // so indented or lowercase keyword lines are copied unchanged.
                    while ((strMacLine = sr.ReadLine()) != null)
                    {

                        if (strMacLine.StartsWith(strSampleCalIStd))
                        {
                            // The remainder after the keyword holds "number,amount"; for example "
                            // 2,0.5" splits into "2" and "0.5". A comma right after the keyword is
                            // the separator of the form "KEYWORD,n,amount".
                            string strValueLine = strMacLine.Substring(nSampleCalIStdLength);
                            if (strValueLine.StartsWith(",")) strValueLine = strValueLine.Substring(1);
                            string[] strValues = strValueLine.Split(',');
                            // Split always returns at least one element, so the first field always
                            // sets the number, and an empty first field gives 0.
                            int nISTDNum = 1;
                            double dISTDAmt = -1;
                            int i = 0;
                            double d = 0;
                            string str = "";
                            if (strValues.Length > 0)
                            {
                                str = strValues[0];
                                str = str.Trim();
                                if (str != String.Empty)
                                {
                                    i = int.Parse(str);
                                }
                                nISTDNum = i;
                            }
                            if (strValues.Length > 1)
                            {
                                str = strValues[1];
                                str = str.Trim();
                                if (str != String.Empty)
                                {
                                    d = double.Parse(str, CultureInfo.InvariantCulture);
                                }
                                dISTDAmt = d;
                            }
                            // A caller value other than -1 overrides the parsed value. For
                            // example, the line "SAMPLECALISTD 2,0.5" with dISTDNum 3 and
                            // dISTDAmount -1 is written as "SAMPLECALISTD 3,0.5".
                            if (dISTDNum != -1)
                            {
                                nISTDNum = (int)dISTDNum;
                            }
                            if (dISTDAmount != -1)
                            {
                                dISTDAmt = dISTDAmount;
                            }
                            // The line is rebuilt in a fixed form: the keyword, one space, then
                            // comma-separated values in invariant culture. Any extra fields or
                            // original spacing are dropped.
                            arrLines.Add(strSampleCalIStd + " " + nISTDNum.ToString() + "," +
                                dISTDAmt.ToString(CultureInfo.InvariantCulture));
                        }
                        else if (strMacLine.StartsWith(strSampleCalAmt))
                        {
                            string strValueLine = strMacLine.Substring(nSampleCalAmtLength);
                            if (strValueLine.StartsWith(",")) strValueLine = strValueLine.Substring(1);
                            string[] strValues = strValueLine.Split(',');
                            // A field that is absent from the line stays -1 and is written back as
                            // -1 unless the caller supplies a value for it.
                            double dSampleAmt = -1;
                            double dMul = -1;
                            double dDil = -1;
                            double d = 0;
                            string str = "";
                            if (strValues.Length > 0)
                            {
                                str = strValues[0];
                                str = str.Trim();
                                if (str != String.Empty)
                                {
                                    d = double.Parse(str, CultureInfo.InvariantCulture);
                                }
                                dSampleAmt = d;
                            }
                            if (strValues.Length > 1)
                            {
                                str = strValues[1];
                                str = str.Trim();
                                if (str != String.Empty)
                                {
                                    d = double.Parse(str, CultureInfo.InvariantCulture);
                                }
                                dMul = d;
                            }
                            if (strValues.Length > 2)
                            {
                                str = strValues[2];
                                str = str.Trim();
                                if (str != String.Empty)
                                {
                                    d = double.Parse(str, CultureInfo.InvariantCulture);
                                }
                                dDil = d;
                            }
                            // Example: "SAMPLECALAMT 1.5,2,10" with dSampleAmount -1, dMultiplier
                            // 3 and dDilution -1 parses to 1.5, 2 and 10. The multiplier is then
                            // replaced, and the line is written as "SAMPLECALAMT 1.5,3,10".
                            if (dSampleAmount != -1)
                            {
                                dSampleAmt = dSampleAmount;
                            }
                            if (dMultiplier != -1)
                            {
                                dMul = dMultiplier;
                            }
                            if (dDilution != -1)
                            {
                                dDil = dDilution;
                            }
                            arrLines.Add(strSampleCalAmt + " " + dSampleAmt.ToString(CultureInfo.InvariantCulture) + "," +
                                dMul.ToString(CultureInfo.InvariantCulture) + "," + dDil.ToString(CultureInfo.InvariantCulture));
                        }
                        else
                        {
                            arrLines.Add(strMacLine);
                        }
                    }
                }
                catch
                {
                    // Any exception, such as a FormatException from a malformed number, sets the
                    // failure result, and the original file is then not rewritten.
                    ret = 0;
                }
                finally
                {
                    if (sr != null)
                    {
                        // The reader has to be closed here, before the same path is opened for
                        // writing below.
                        sr.Close();
                    }
                }
                try
                {
                    if (ret > 0)
                    {
                        // Passing false truncates the existing file. Output is UTF-16 whatever
                        // encoding the input used.
                        sw = new StreamWriter
                            (macFile, false, Encoding.Unicode);

                        foreach (string str in arrLines)
                        {
                            sw.WriteLine(str);
                        }
                    }
                }
                catch
                {
                    // If writing fails partway, the file may be left incomplete. The .bak file
                    // still holds the content from the earliest backup.
                    ret = 0;
                }
                finally
                {
                    try
                    {
                        sw.Close();
                    }
                    catch { }
                }
            }
            return ret;
        }
    }
    public enum SequenceType
    {
        NoSequence,
        NewStyleSequence,
        OldStyleSequence,
        MultipleSequences
    }
}
