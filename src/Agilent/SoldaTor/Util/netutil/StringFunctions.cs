/*
 * Path and text helpers that return an empty string instead of throwing when a path cannot be
 * parsed.
 */
using System;

namespace Agilent.SoldaTor.Util.netutil
{
    class StringFunctions
    {
        public static string Replace(string source, string search, string replace)
        {
            // string.Replace throws on an empty search string, so in that case the source is
            // returned unchanged.
            if (search == string.Empty)
                return source;

            return source.Replace(search, replace);
        }

        public static string GetFile(string path)
        {
            string fileFound = string.Empty;
            // path must not be null, because Trim runs outside the try.
            path = path.Trim();
            if (path != string.Empty)
            {
                // get the file name only
                try
                {
                    fileFound = System.IO.Path.GetFileName(path);
                }
                catch
                {
                }
            }
            return fileFound;
        }

        public static string GetDirectory(string path)
        {
            string dirFound = string.Empty;
            path = path.Trim();
            if (path != string.Empty)
            {
                try
                {
                    dirFound = System.IO.Path.GetDirectoryName(path);
                    // A trailing separator is appended: C:\data\x.d gives C:\data\. A bare file
                    // name gives an empty string with no separator.
                    if (dirFound != string.Empty)
                        dirFound = dirFound + System.IO.Path.DirectorySeparatorChar;
                }
                catch
                {
                }
            }
            return dirFound;
        }

        public static string CombinePaths(string path1, string path2)
        {
            return System.IO.Path.Combine(path1, path2);
        }
    }
}
