/*
 * Reads the data file names from a batch run table, and puts original method paths back into the
 * two sequence tables of a loaded sequence. The second method can use a SeqMethods mapping from
 * the method register to turn each row's method back into its source path.
 */
using System;
using Agilent.SoldaTor.Util.DopFacade;
using System.Collections;

namespace Agilent.SoldaTor.Util.netutil
{
    public class Sequence
    {
        public static ArrayList GetListOfDatafiles(string batchFile)
        {
            ArrayList ret = new ArrayList();

            bool retry = true;
            int attempts = 0;
            // Makes up to two attempts, and any exception from loading or reading is swallowed so
            // the loop can try again. The list is cleared at the start of each attempt, so rows
            // from a failed first attempt are not counted twice. If the second attempt also fails,
            // whatever it had added is returned, which may be nothing.
            while (retry && attempts < 2)
            {
                try
                {
                    attempts++;
                    ret.Clear();
                    Reg r = new Reg("mttemp");
                    r.LoadObj(batchFile, 1, 1);
                    Tab t = r.obj(1).tab("RunTable");
                    for (int i = 1; i <= t.Rows; i++)
                    {
                        // Names are uppercased, so callers compare them in one case.
                        ret.Add(((string)t[i, "DataFile"]).ToUpper());
                    }
                    retry = false;
                }
                catch
                {
                    //Nothing to do...
                }
            }

            return ret;
        }

        public static void RestoreMethodsAfterAcquisition(Reg seqReg, Reg seqMthReg, string defPool)
        {
            //Sequence loaded?
            if (!seqReg.obj(1).Exists)
                return;

            //Opened sequence method register?
            Tab seqMethods = null;
            // The mapping is used only when the register exists, has an object and that object
            // holds SeqMethods. Otherwise each row's own method counts as its original.
            if (seqMthReg.Exists && seqMthReg.NumObjs > 0 && seqMthReg.obj(1).tab("SeqMethods").Exists)
            {
                seqMethods = seqMthReg.obj(1).tab("SeqMethods");
            }

            //Walk through both tables
            for (int j = 1; j <= 2; j ++)
            {
                //loop through the sequence rows and compare the filenames
                Tab t = seqReg.obj(1).tab("seqtable" + j.ToString());
                if (t.Exists)
                {
                    // Both registers stay locked while the table is rewritten, and finally unlocks
                    // them even if reading a cell throws.
                    seqReg.Lock(true);
                    seqMthReg.Lock(false);
                    try
                    {
                        for (int i = 1; i <= t.Rows; i++)
                        {
                            // Each row's method is looked up in the mapping (case-insensitive,
                            // first match wins), and the path found is written back unless its
                            // directory equals defPool, ignoring case. GetDirectory ends with a
                            // separator: for C:\pool\a.m it gives C:\pool\, which matches C:\pool\
                            // but not C:\pool.
                            string method = (string)t[i, "Method"];

                            //In mapped register? Then apply the original path to the table
                            string origMethod = method;
                            if (seqMethods != null)
                            {
                                for (int k = 1; k <= seqMethods.Rows; k++)
                                {
                                    if (string.Compare((string)seqMethods[k, "DestMethod"], method, true) == 0)
                                    {
                                        origMethod = (string)seqMethods[k, "MethodPath"];
                                        break;
                                    }
                                }
                            }

                            //Apply the original method if the specified method is different
                            if (string.Compare(StringFunctions.GetDirectory(origMethod), defPool, true) != 0)
                                t[i, "Method"] = origMethod;
                        }
                    }
                    finally
                    {
                        seqReg.Unlock();
                        seqMthReg.Unlock();
                    }
                }
            }
        }
    }
}
