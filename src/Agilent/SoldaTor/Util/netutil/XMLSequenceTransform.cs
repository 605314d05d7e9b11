using System;
using System.Text;
using System.IO;
using System.Xml;
using System.Xml.Xsl;
using Agilent.SoldaTor.Util.DopFacade;
using System.Collections;

using Agilent.SoldaTor.Util.CpProxyLib;
namespace Agilent.SoldaTor.Util.netutil
{
    /// <summary>
    /// This class is used to transform xml files containing sequence data into Agilent's XML sequence table format to them import it via
    /// the standard XML import into sequence tables. Use this class as follows:
    /// 
    ///      XMLSequenceTransform xsltTransform = new XMLSequenceTransform(@"c:\Tranformation.xslt");
    ///      xsltTransform.TransformFile("c:\TransformationData.xml");
    ///      xsltTransform.WriteToSequenceTables("_SEQUENCE");
    ///      
    ///      The transformation XSLT file (the tranformation.xslt file above) receives the parameter 'SourceInjector', which is set
    ///      automatically to the two values 'front' and 'back'. Thereby you can determine the injector in the transformation.
    ///  
    /// </summary>
    public class XMLSequenceTransform
    {
        private XslCompiledTransform m_xslTrans;
        /// <summary>
        /// Both builders stay null until a transform succeeds; WriteToSequenceTable tests the front
        /// one to detect that.
        /// </summary>
        private StringBuilder m_xmlStringFront;
        private StringBuilder m_xmlStringBack;
        /// <summary>
        /// Temp XML files written for the import. They are deleted only by the finalizer.
        /// </summary>
        private ArrayList m_tempFiles;
        /// <summary>
        /// The injector for the transformation process
        /// </summary>
        public enum InjectorEnum { Front = 1, Back = 2 }
        
        /// <summary>
        /// Accessor to the XML document containing the 'front' injector sequences (row).
        /// </summary>
        public StringBuilder XmlStringFront
        {
            get { return m_xmlStringFront; }
        }
        /// <summary>
        /// Accessor to the XML document containing the 'back' injector sequences (row).
        /// </summary>
        public StringBuilder XmlStringBack
        {
            get { return m_xmlStringBack; }
        }

        /// <summary>
        /// Empty constructor for a XSLT transformation object. To transform files please use LoadTransformation( filename ) method to load the XSLT file.
        /// </summary>
        public XMLSequenceTransform()
        {
            m_xslTrans = new XslCompiledTransform();
            m_tempFiles = new ArrayList();
        }

        /// <summary>
        /// Constructor for a XSLT transformation object. Loads the XSLT file for transforming arbitrary input files.
        /// </summary>
        /// <param name="transfFile">The path and name of the tranformation file</param>
        public XMLSequenceTransform(string transfFile)
            : this()
        {
            LoadTransformation(transfFile);
        }

        /// <summary>
        /// Most of the time the XML strings don't need to be saved to a XML file but the tranformation process keeps local file if the 
        /// string canot be transferred because of constraints in the inter process API. Therefor we need to make sure we clean up those
        /// files too. Same if the local files happen to remain in a odd situation like a fatal crash.
        /// </summary>
        ~XMLSequenceTransform()
        {
            // Runs only when the garbage collector finalizes this object. A file that cannot be
            // deleted is left on disk without notice.
            foreach (string f in m_tempFiles)
            {
                try
                {
                    if (File.Exists(f))
                        File.Delete(f);
                }
                catch
                {
                    // no need to tell anybody
                }
            }
        }

        /// <summary>
        /// Loads the XSLT transformation file from a local file path
        /// </summary>
        /// <param name="transfFile">The local full file path to the XSLT transformation file</param>
        public void LoadTransformation(string transfFile)
        {
            XsltSettings transformSettings = new XsltSettings(false, true); //disable the document() function; enable embedded scripts
            // XmlUrlResolver is still used to resolve xsl:include and xsl:import relative to the
            // stylesheet.
            m_xslTrans.Load(transfFile, transformSettings, new XmlUrlResolver());
        }

        /// <summary>
        /// Transforms an xml input file using teh tranformation xslt
        /// </summary>
        /// <param name="inFile">The path and filename of the xml input file</param>
        public void TransformFile(string inFile)
        {
            // A missing input file returns silently and keeps the results of any previous
            // transform. The trimmed name is only used for this check.
            if (!File.Exists(inFile.Trim()))
                return;

            XmlDocument xd = new XmlDocument();
            using (XmlTextReader xReader = new XmlTextReader(inFile))
            {
                // Null resolver: external DTDs and entities referenced by the input are not
                // fetched.
                xReader.XmlResolver = null;
                try
                {
                    xd.Load(xReader);
                }
                catch (XmlException ex)
                {
                    // Only parse errors are wrapped with the file name; other exceptions pass
                    // through unchanged.
                    throw new Exception("XML file '" + inFile + "' couldn't be read. Not a XML document?", ex);
                }
                xReader.Close();
            }

            Transform(xd);
        }

        /// <summary>
        /// Transforms an xml string instead of an xml file.
        /// </summary>
        /// <param name="inXmlString">The xml sting to transform</param>
        public void TransformString(string inXmlString)
        {
            // Whitespace-only input is ignored and previous results are kept.
            if (string.Empty == inXmlString.Trim())
                return;

            XmlDocument xd = new XmlDocument();
            XmlReader xReader = XmlReader.Create(new StringReader(inXmlString));
            try
            {
                xd.Load(xReader);
            }
            catch (XmlException ex)
            {
                throw new Exception("XML string couldn't be read. Not a XML formatted string?", ex);
            }

            xReader.Close();

            Transform(xd);
        }

        /// <summary>
        /// The same method is used for the file and xml string import so it is implemented in a protected/private local method
        /// </summary>
        private void Transform(XmlDocument xd)
        {
            // New builders per call replace earlier output. The same compiled stylesheet runs
            // twice over the same document.
            m_xmlStringFront = new StringBuilder();
            m_xmlStringBack = new StringBuilder();

            XmlWriterSettings writerSettings = new XmlWriterSettings();

            writerSettings.Indent = true;
            // No declaration here, because the fragments are later written raw into a file whose
            // writer emits its own UTF-16 declaration. A second declaration would make that file
            // invalid.
            writerSettings.OmitXmlDeclaration = true;

            using (XmlWriter writer = XmlWriter.Create(m_xmlStringFront, writerSettings))
            {
                XsltArgumentList xslArgs = new XsltArgumentList();
                // Parameter in the empty namespace. The stylesheet must declare SourceInjector to
                // see "front" or "back".
                xslArgs.AddParam("SourceInjector", "", "front");
                m_xslTrans.Transform(xd, xslArgs, writer);
                writer.Close();
            }

            using (XmlWriter writer = XmlWriter.Create(m_xmlStringBack, writerSettings))
            {
                XsltArgumentList xslArgs = new XsltArgumentList();
                xslArgs.AddParam("SourceInjector", "", "back");
                m_xslTrans.Transform(xd, xslArgs, writer);
                writer.Close();
            }

        }

        /// <summary>
        /// Import the XML string into a sequence table. The sequence table name is determined thorugh the injector enum.
        /// The transformed and imported sequence table entries can be accessed in the post-import event. In the post-import event the
        /// PostProcID determines the imported sequence table.
        /// </summary>
        /// <param name="register">The sequence register where the transformed XML sequence is imported into.</param>
        /// <param name="inj">The injector (front=1, back=2) to determine which sequence table to import into.</param>
        public void WriteToSequenceTable(string register, InjectorEnum inj)
        {
            // Nothing was transformed (no input file or string), so nothing is imported.
            if (m_xmlStringFront == null)
                return;
            string seqtable;
            string path = String.Empty;

            using (CpProxy cpProxy = new CpProxy())
            {
                // get the (local) temporary path to write the xml file
                string tempFilePath = String.Empty;
                // Temp directory taken from the "_temppath$" variable through the proxy.
                cpProxy.GetVarString(@"_temppath$", ref tempFilePath);

                // the 'tick' is a string representation the system time and ensures a unique filename especially
                // in combination with the injector string
                string tick = DateTime.Now.Ticks.ToString();
                // File name is injector name plus ticks, e.g. "Back" + "1234567" + ".xml" gives
                // "Back1234567.xml". Two calls for the same injector within one tick would share a
                // file.
                path = Path.Combine(tempFilePath, inj.ToString() + tick + ".xml");

                XmlWriterSettings writerSettings = new XmlWriterSettings();
                // UTF-16 file with declaration; the raw fragment is written after it unchanged.
                writerSettings.Encoding = Encoding.GetEncoding("UTF-16");
                writerSettings.Indent = true;
                writerSettings.OmitXmlDeclaration = false;

                using (XmlWriter writer = XmlWriter.Create(path, writerSettings))
                {
                    // Back goes to seqtable2; any other enum value goes to seqtable1.
                    if (inj == InjectorEnum.Back)
                    {
                        seqtable = "seqtable2";
                        writer.WriteRaw(m_xmlStringBack.ToString());
                    }
                    else
                    {
                        seqtable = "seqtable1";
                        writer.WriteRaw(m_xmlStringFront.ToString());
                    }
                    writer.Close();
                }
                // Recorded once per path so the finalizer deletes it.
                if (File.Exists(path) && !m_tempFiles.Contains(path))
                    m_tempFiles.Add(path);

                // Double quotes are removed so the register name cannot close the quoted argument
                // in the command string; null becomes "".
                string safeRegister = (register ?? string.Empty).Replace("\"", string.Empty);
                // The numeric result of the import command is not checked.
                cpProxy.ExecuteNumFunction("XML_ImportWorklist(\"" + path + "\",0,0,0,0,\"" + safeRegister + "\",\"" + seqtable + "\",1)");
            }
        }

        /// <summary>
        /// Calls the XML import method into the two available sequence tables at once.
        /// The transformed and imported sequence table entries can be accessed in the post-import event. In the post-import event the
        /// PostProcID determines the imported sequence table.
        /// </summary>
        /// <param name="register">The sequence register where the transformed XML sequence is imported into.</param>
        public void WriteToSequenceTables(string register)
        {
            // Front first, then Back, each through its own temp file. Both return at once when
            // nothing was transformed.
            WriteToSequenceTable(register, InjectorEnum.Front);
            WriteToSequenceTable(register, InjectorEnum.Back);
        }
    }
}
