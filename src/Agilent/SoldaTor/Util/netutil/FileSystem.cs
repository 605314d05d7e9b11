/*
 * Static helpers for INI settings, directory copying, read-only and other attribute changes, and
 * GUID text, with no shared state between calls. INI reads and writes go through the Windows
 * private-profile functions on a fixed file name. The copy and attribute methods each recurse into
 * themselves, walking every entry under a directory depth-first.
 */
using System;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;

namespace Agilent.SoldaTor.Util.netutil
{
    public class FileSystem
    {
        [DllImport("chemport32.dll")]
        private static extern IntPtr GetIniFile();
        [DllImport("kernel32", CharSet = CharSet.Auto)]
        public static extern int GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, System.Text.StringBuilder lpReturnSTring, int nSize, string lpFileName);
        [DllImport("KERNEL32.DLL", CharSet = CharSet.Unicode)]
        private static extern int WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFilename);

        public static string GetChemIniFile()
        {
            // The native call returns a pointer that is read as a null-terminated UTF-16 string.
            return Marshal.PtrToStringUni(GetIniFile());
        }

        public static string GetChemIniString(string category, string key)
        {
            // Values longer than the 1024-character buffer come back truncated, and a missing key
            // with a null default yields an empty string.
            System.Text.StringBuilder stringBuilder = new StringBuilder(1024);
            GetPrivateProfileString(category, key, null, stringBuilder, stringBuilder.Capacity, "SOLDATOR.INI");
            return stringBuilder.ToString();
        }

        public static void WriteChemIniString(string section, string keyName, string value)
        {
            WritePrivateProfileString(section, keyName, value, "SOLDATOR.ini");
        }

        public static void copyDirectory(string Src, string Dst)
        {
            // A trailing separator lets plain concatenation build child paths, so "C:\out" plus
            // "a.txt" becomes "C:\out\a.txt". An empty Dst throws here because index -1 is read.
            if (Dst[Dst.Length - 1] != Path.DirectorySeparatorChar) 
                Dst += Path.DirectorySeparatorChar;

            if (!Directory.Exists(Dst)) 
                Directory.CreateDirectory(Dst);

            // Entries are checked one by one: directories recurse into a same-named target folder,
            // and files overwrite any existing copy.
            string[] Files = Directory.GetFileSystemEntries(Src);
            foreach (string Element in Files)
            {
                // Sub directories
                if (Directory.Exists(Element))
                    copyDirectory(Element, Dst + Path.GetFileName(Element));
                // Files in directory
                else
                    File.Copy(Element, Dst + Path.GetFileName(Element), true);
            }
        }

        public static void setAttributes(string strName, FileAttributes attr, bool bRecursive)
        {
            if ( Directory.Exists(strName) )
            {
                // change directory attribute
                DirectoryInfo di = new DirectoryInfo( strName );
                // This assigns the whole attribute set, so flags not in attr are cleared rather
                // than kept.
                di.Attributes = attr;

                if ( !bRecursive )
                    return;

                // The parent is changed before its children, so setting ReadOnly here does not
                // stop the walk below it.
                string[] Files = Directory.GetFileSystemEntries(strName);

                foreach (string Element in Files)
                    setAttributes( Element, attr, bRecursive );
            }
            else
            {
                // change file attribute
                FileInfo fi = new FileInfo(strName);
                // Any path that is not an existing directory is treated as a file.
                fi.Attributes = attr;
            }
        }

        public static void setReadOnly(string strName, bool bRecursive)
        {
            // Empty or whitespace-only names return early, while a null name throws on Trim.
            if ( strName.Trim() == string.Empty )
                return;

            if ( Directory.Exists(strName) )
            {
                DirectoryInfo di = new DirectoryInfo( strName );
                // OR adds ReadOnly and keeps every other flag the entry already had.
                di.Attributes |= FileAttributes.ReadOnly;

                if ( !bRecursive )
                    return;

                string[] Files = Directory.GetFileSystemEntries( strName );

                foreach (string Element in Files)
                    setReadOnly( Element, bRecursive );
            }
            else
            {
                // Paths that are neither a directory nor an existing file are skipped without
                // error.
                if ( File.Exists(strName) )
                {
                    FileInfo fi = new FileInfo(strName);
                    fi.Attributes |= FileAttributes.ReadOnly;
                }
            }
        }

        public static void clearReadOnly(string strName, bool bRecursive)
        {
            if ( strName.Trim() == string.Empty )
                return;

            if ( Directory.Exists(strName) )
            {
                DirectoryInfo di = new DirectoryInfo( strName );
                // AND with the complement clears only the ReadOnly bit.
                di.Attributes &= ~FileAttributes.ReadOnly;

                if ( !bRecursive )
                    return;

                string[] Files = Directory.GetFileSystemEntries( strName );

                foreach (string Element in Files)
                    clearReadOnly( Element, bRecursive );
            }
            else
            {
                if ( File.Exists(strName) )
                {
                    FileInfo fi = new FileInfo(strName);
                    fi.Attributes &= ~FileAttributes.ReadOnly;
                }
            }
        }

        public static string createGuid()
        {
            // The default format gives 36 characters: 32 hex digits in hyphen-separated groups.
            return Guid.NewGuid().ToString();
        }
    }
}
