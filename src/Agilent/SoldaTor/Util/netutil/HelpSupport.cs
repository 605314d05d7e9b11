using System;
using Agilent.SoldaTor.hpcoreApi;
using Agilent.SoldaTor.Util.DopFacade;


namespace Agilent.SoldaTor.Util.netutil
{
    /// <summary>
    /// Static helper whose help root is resolved once, in the static constructor. The rootPath
    /// setter can replace it later, and every lookup reads the field at call time.
    /// </summary>
    public static class HelpSupport
    {
        private static string HelpRootPath;

        public static string rootPath
        {
            get { return HelpRootPath; }
            set { HelpRootPath = value; }
        }

        /// <summary>
        /// Returns the PCS "Path" ini entry extended by Core\helpenu, e.g. "C:\Chem" becomes
        /// "C:\Chem\Core\helpenu". Returns an empty string when the entry is empty or the directory
        /// does not exist.
        /// </summary>
        private static string GetChemHelpRootPath()
        {
            string helppath = FileSystem.GetChemIniString("PCS", "Path");
            if (helppath != System.String.Empty)
            {
                if (System.IO.Directory.Exists(helppath))
                    helppath = System.IO.Path.Combine(System.IO.Path.Combine(helppath, "Core"), "helpenu");
                else
                    helppath = @"";
            }
            return helppath;
        }

        /// <summary>
        /// Runs before the first member access, so a missing ini entry or directory leaves the root
        /// empty until rootPath is set.
        /// </summary>
        static HelpSupport()
        {
            HelpRootPath = GetChemHelpRootPath();
        }

        /// <summary>
        /// Returns the file name of the Soldator's standard help.
        /// </summary>
        /// <returns></returns>
        public static string GetChemMainHelpFile()
        {
            return GetChemOtherHelpFile("ChemStat.chm");
        }

        /// <summary>
        /// Returns the file name of an arbitrary help file residing in the standard help root directory. Language specific sub directories are respected.
        /// </summary>
        /// <param name="helpFileName">Name of the help file without its path.</param>
        /// <returns></returns>
        public static string GetChemOtherHelpFile(string helpFileName)
        {
            string langsubdir = GetCurrentCultureSubdirectory();

            // Prefers the language subdirectory and falls back to the root when it does not exist.
            // With root "C:\H" and culture ja: "C:\H\ja\ChemStat.chm" if C:\H\ja exists, else
            // "C:\H\ChemStat.chm".
            string helpFile = System.IO.Path.Combine(System.IO.Path.Combine(HelpRootPath, langsubdir), helpFileName);
            if (!System.IO.Directory.Exists(System.IO.Path.Combine(HelpRootPath, langsubdir)))
                helpFile = System.IO.Path.Combine(HelpRootPath, helpFileName);

            return helpFile;
        }

        /// <summary>
        /// Calls help for an arbitrary (not SoldaTor help) help file.
        /// </summary>
        /// <remarks>
        /// The file must reside below the directory <see cref="HelpRootPath"/>. The caller must provide the subdirectory name for the appropriate language. 
        /// If the subdirectory name is specified as an empty string, the language subdirectory is taken from the GUI language.
        /// </remarks>
        /// <param name="helpFileName">The name of the help file without the absolute directory path.</param>
        /// <param name="helpID">The help ID (context sensitive help id), use -1 for the contents.</param>
        /// <param name="subdirName">The name of the language specific subdirectory which holds all the language sensitive help files.</param>
        public static void CallChemOtherHelp(string helpFileName, Int64 helpID, string subdirName)
        {
            // An empty file name does nothing; an empty subdirectory name falls back to the GUI
            // culture.
            if (helpFileName != System.String.Empty)
            {
                if (subdirName == System.String.Empty)
                    subdirName = GetCurrentCultureSubdirectory();

                CallHelp(helpFileName, helpID, subdirName);
            }
        }

        /// <summary>
        /// Calls arbitrary (not SoldaTor help) help with the current culture help subdirecotry.
        /// </summary>
        /// <remarks>
        /// The file must reside below the directory <see cref="HelpRootPath"/> in a language specific sub directory - maybe the default directory as well. 
        /// The language setting of the GUI make up the subdirectory name. The directory of the default language is "" and all other languages are mapped on
        /// two letter of the ISO language code (ja for japanese and zh-CHS for simplified chinese).
        /// </remarks>
        /// <param name="helpFileName">The name of the help file just the file name and no directory name</param>
        /// <param name="helpID">The help ID (context sensitive help id), use -1 for the contents.</param>
        static public void CallChemOtherHelp(string helpFileName, Int64 helpID)
        {
            if (helpFileName != System.String.Empty)
                CallHelp(helpFileName, helpID, GetCurrentCultureSubdirectory());
        }


        static public void CallChemMainHelp(Int64 helpID)
        {
            CallHelp("ChemStat.chm", helpID, GetCurrentCultureSubdirectory());
        }

        static public void CallChemMainHelp(Int64 helpID, string subdirName)
        {
            if (subdirName == System.String.Empty)
                subdirName = GetCurrentCultureSubdirectory();
            CallHelp("ChemStat.chm", helpID, subdirName);
        }

        static private void CallHelp(string helpFileName, Int64 helpID, string subDir)
        {
            string helpfilepath = System.IO.Path.Combine(System.IO.Path.Combine(HelpRootPath, subDir), helpFileName);

            // Same fallback as GetChemOtherHelpFile; with an empty subDir both candidates are the
            // same root path.
            if (!System.IO.Directory.Exists(System.IO.Path.Combine(HelpRootPath, subDir)))
                helpfilepath = System.IO.Path.Combine(HelpRootPath, helpFileName);

            // A missing help file is ignored silently; no error is shown or returned.
            if (System.IO.File.Exists(helpfilepath))
            {
                // Zero and negative IDs, including the documented -1, open the table of contents;
                // only positive IDs select a topic.
                if (helpID <= 0)
                    System.Windows.Forms.Help.ShowHelp(null, "file://" + helpfilepath, System.Windows.Forms.HelpNavigator.TableOfContents);
                else
                    System.Windows.Forms.Help.ShowHelp(null, "file://" + helpfilepath, System.Windows.Forms.HelpNavigator.TopicId, helpID.ToString());
            }
        }

        /// <summary>
        /// Only Japanese and Simplified Chinese get a subdirectory; every other UI culture maps to
        /// "", which means the help root itself. Both the legacy "zh-CHS" and the newer "zh-Hans"
        /// names are checked on the culture and its parent, so specific cultures under either
        /// neutral name also map to "zh-CHS".
        /// </summary>
        private static string GetCurrentCultureSubdirectory()
        {
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentUICulture;
            if (culture.TwoLetterISOLanguageName.Equals("ja"))
                return "ja";
            else if (culture.Name.Equals("zh-CHS") || culture.Name.Equals("zh-Hans") || culture.Parent.Name.Equals("zh-CHS") || culture.Parent.Name.Equals("zh-Hans"))
                return "zh-CHS";
            else
                return "";
        }
    }
}
