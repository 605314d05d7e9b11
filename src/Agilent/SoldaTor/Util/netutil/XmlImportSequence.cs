/*
 * Fills register tables from three kinds of input. ReadUnicodeCSV parses lines of alternating name
 * and value fields into a result table with columns Col1, Col2 and so on, plus a mapping table
 * that records which real name each column stands for. ImportWithTransformation hands the file to
 * XMLSequenceTransform, which runs an XSLT once per injector and imports each result into a
 * sequence table. Import copies Name/Value pairs from CommonInformation elements of an XML file
 * into an existing table as rows.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using Agilent.SoldaTor.Util.DopFacade;
using Agilent.SoldaTor.hpcoreApi;
using Agilent.SoldaTor.Util.CpProxyLib;
using System.Xml.Xsl;


namespace Agilent.SoldaTor.Util.netutil
{
    public class XMLImportSequence
    {
        /// <summary>
        /// The 18 standard column names. CSV pair k (counted from 0) below 18 goes to Col(k+1) by
        /// position, and CreateMappingTables seeds the mapping table with these names in the same
        /// order.
        /// </summary>
        static readonly private string[] realNames = { "Number", "Vial", "SampleName", "Method", "InjVial", "SampleType",
                                                  "SampleInfo", "CalLevel", "UpdateRF", "UpdateRT", "Interval",
                                                  "Amount", "ISTDAmt", "Multiplier", "Dilution", "DataFilename", "InjVolume", "StudyName"};

        internal class CommonInformationItem
        {
            public string name;
            public string value;
            public string type;
            public  CommonInformationItem (string name, string value, string type)
            {
                this.name = name;
                this.value = value;
                this.type = type;
            }
        };


        /// <summary>
        /// Read a CSV file in accordance to the SoldaTor import and populate the
        /// sequence tables.
        /// </summary>
        /// <param name="file">filname of the CSV import file</param>
        /// <param name="register">name of the sequence register the tables must be populated into</param>
        /// <param name="resultTab">name of the table for the result data</param>
        /// <param name="mapTab">name of the table for the mapping information</param>
        /// <param name="separator">the separator character (',' or ';')</param>
        static public void ReadUnicodeCSV(string file, string register, string resultTab, string mapTab, string separator)
        {
            // A missing file, an empty name or a register with no object ends the call without
            // changing any table.
            if (!System.IO.File.Exists(file)) return;
            if (register == string.Empty) return;
            if (resultTab == string.Empty) return;
            if (mapTab == string.Empty) return;

            RegLib regLib = new RegLib(HpCore.getInstance().hRegLibId);
            Reg impReg = regLib.reg(register);

            if (!impReg.Exists) return;
            if (impReg.NumObjs < 1) return;

            impReg.Lock(true);
            try
            {
                // The existing result and mapping tables are deleted and recreated, so each import
                // starts from empty tables instead of adding to an earlier one.
                CreateMappingTables(impReg, resultTab, mapTab);

                using (StreamReader sr = new StreamReader(file))
                {
                    string line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        if (line.Trim() != string.Empty)
                        {
                            // Only the first character of separator is used, so it must not be
                            // empty. The split does no quote handling, so a separator inside a
                            // value splits that value.
                            string[] tab = line.Split(separator[0]);
                            if (tab.Length > 0)
                            {
                                ReadLineIntoTable(tab, impReg, resultTab, mapTab);
                            }
                        }
                    }
                }
            }
            finally
            {
                impReg.Unlock();
            }
        }

        /// <summary>
        /// Adds one row to the result table for one CSV line and fills it pair by pair, adding
        /// mapping entries and columns for names not seen before.
        /// </summary>
        internal static void ReadLineIntoTable(string[] tab, Reg impReg, string resultTab, string mapTab)
        {
            Tab impTab = impReg.obj(1).tab(resultTab);
            Tab mapping = impReg.obj(1).tab(mapTab);

            impTab.AddRows(1);
            int impRow = impTab.Rows;
            // The pair count is half the field count, rounded down, so a trailing unpaired field
            // is ignored: 5 fields give 2 pairs.
            for (int i = (tab.Length / 2), k = 0; k < i; k++)
            {
                string name = tab[k * 2].Trim();
                string content = tab[k * 2 + 1].Trim();
                // An empty name stops reading the line. The row has already been added and keeps
                // the values written so far.
                if (name == string.Empty) return;

                string mapName;
                if (k < realNames.Length)
                {
                    // For the first 18 pairs the column is chosen by position alone, so the name
                    // in the file only has to be non-empty.
                    mapName = "Col" + (k + 1).ToString();
                }
                else
                {
                    mapName = string.Empty;
                    // Later names are looked up in the mapping case-insensitively, starting from
                    // the last row.
                    for (int j = mapping.Rows; j >= 1; j--)
                    {
                        if (string.Compare((string)mapping[j, "RealName"], name, true) == 0)
                        {
                            mapName = (string)mapping[j, "MapName"];
                            break;
                        }
                    }
                    if (mapName == string.Empty)
                    {
                        // The new column is named after the new mapping row count. With the 18
                        // seeded rows, a first unknown name such as Operator becomes row 19 and
                        // Col19, and Operator on a later line then finds Col19 again.
                        mapping.AddRows(1);
                        mapName = "Col" + mapping.Rows.ToString();
                        mapping[mapping.Rows, "MapName"] = mapName;
                        mapping[mapping.Rows, "RealName"] = name;
                        impTab.AddColumn(mapName, "");
                    }
                }
                impTab[impRow, mapName] = content;
            }
        }

        /// <summary>
        /// Both tables are built fresh and appended to object 1 only at the end. ReadLineIntoTable
        /// fetches them again by name from object 1 for each line.
        /// </summary>
        internal static void CreateMappingTables(Reg impReg, string resultTab, string mapTab)
        {
            if (impReg.obj(1).tab(resultTab).Exists)
            {
                impReg.obj(1).DeleteTable(resultTab);
            }

            if (impReg.obj(1).tab(mapTab).Exists)
            {
                impReg.obj(1).DeleteTable(mapTab);
            }

            Tab impTab = new Tab(resultTab);
            Tab mapping = new Tab(mapTab);
            mapping.AddColumn("MapName", "");
            mapping.AddColumn("RealName", "");

            int rows = realNames.Length;

            mapping.AddRows(rows);
            for (int i = 1; i <= rows; i++)
            {
                mapping[i, "MapName"] = "Col" + i.ToString();
                mapping[i, "RealName"] = realNames[i - 1];
                impTab.AddColumn("Col" + i.ToString(), "");
            }

            impReg.obj(1).Append(mapping);
            impReg.obj(1).Append(impTab);
        }

        /// <summary>
        /// Imports an XML file into the sequence tables by doing an XSLT transformation with a given transformation xslt file
        /// </summary>
        /// <param name="transfFile">The path and filename of the transformation XSLT file</param>
        /// <param name="inputFile">The path and file name of the input xml file to transform</param>
        /// <param name="register">The name of the sequence register (e.g. '_SEQUENCE'), where a balnk register name results 
        ///                        in an import to the front and back available sequence tables</param>
        /// <returns>Returns 0</returns>
        static public double ImportWithTransformation(string transfFile, string inputFile, string register)
        {
            
            // The constructor loads the XSLT. TransformFile returns without transforming when the
            // input file does not exist, and WriteToSequenceTable then imports nothing because no
            // output was produced. The return value is 0 in every case.
            XMLSequenceTransform xmlSeqT = new XMLSequenceTransform(transfFile);

            xmlSeqT.TransformFile(inputFile);
            xmlSeqT.WriteToSequenceTables(register);

            return 0;
        }

        static public double Import(string fileName, String registerName, String tableName, Int32 RegLibID)
        {
            double res = 1;
            XmlNode xnRoot = null;
            XmlDocument doc = new XmlDocument(); // not passing a NameTable here
            // External resolution is turned off on the reader before loading. A malformed file
            // throws here, before any register check.
            using (XmlTextReader xReader = new XmlTextReader(fileName))
            {
                xReader.XmlResolver = null;
                doc.Load(xReader);
                xReader.Close();
            }

            RegLib regLib = new RegLib(RegLibID);
            xnRoot = doc.DocumentElement;

            // Returns 0 when the register, its first object or the table is missing, and nothing
            // is written then.
            if (!(regLib.reg(registerName).Exists))
                return 0;


            if (!(regLib.reg(registerName).obj(1).Exists))
                return 0;

            if (!(regLib.reg(registerName).obj(1).tab(tableName).Exists))
                return 0;

            Tab tab = regLib.reg(registerName).obj(1).tab(tableName);
            if (xnRoot.HasChildNodes) //descendants of root are "CommonInformation" and "BatchInformation" nodes
            {
                for (XmlNode xnChild = xnRoot.FirstChild; xnChild != null; xnChild = xnChild.NextSibling)
                {
                    if (xnChild.Name == "CommonInformation" && xnChild.HasChildNodes)  // only look at CommonInformation
                    {
                        // Only direct children of the root named CommonInformation are read. A
                        // Type attribute with any value other than ROW or HEADER leaves ROW.
                        string type = "ROW";   // CI of type "Row" is default (no "Type" attribute)
                        if (xnChild.Attributes.Count > 0)  // CI has attributes
                        {
                            for (int i = 0; i < xnChild.Attributes.Count; i++)
                            {
                                if (xnChild.Attributes[i].Name == "Type") // look for the attribute "Type"
                                {
                                    if (xnChild.Attributes[i].Value == "ROW")
                                    {
                                        type = "ROW";
                                        break;
                                    }
                                    else if (xnChild.Attributes[i].Value == "HEADER")
                                    {
                                        type = "HEADER";
                                        break;
                                    }
                                }
                            }
                        }

                        // Found one CommonInformation node: now look for name-value pairs
                        XmlNode item = xnChild.FirstChild;
                        // Only the first pair is read. The first child must be a Name element and
                        // its next sibling a Value element; any other first child, such as a
                        // comment, skips the node, and so does a blank name.
                        if (item != null && item.NodeType == XmlNodeType.Element && item.Name == "Name")
                        {
                            XmlNode value = item.NextSibling;
                            if (value != null && value.NodeType == XmlNodeType.Element && value.Name == "Value")
                            {
                                string name = item.InnerText;
                                string valueText = value.InnerText;
                                if (name.Trim() != string.Empty)
                                {
                                    AddItemToSequence(new CommonInformationItem(name, valueText, type), tab);
                                }
                            }
                        }
                    }
                }
            }
            // Rows are appended to what the table already holds, so this returns 1 whenever the
            // table has any rows, including rows from before this call.
            if (tab.Rows < 1)
                res = 0;

            return res;
        }

        /// <summary>
        /// The table must already have Name, Value and Type columns. Each item is written into a
        /// newly appended last row.
        /// </summary>
        static private void AddItemToSequence(CommonInformationItem commonInformationItem, Tab table)
        {
            table.AddRows(1);
            table[table.Rows, "Name"] = commonInformationItem.name;
            table[table.Rows, "Value"] = commonInformationItem.value;
            table[table.Rows, "Type"] = commonInformationItem.type;
            
        }
    }

}
