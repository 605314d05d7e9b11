/*
 * Creates custom exceptions with optional help link and source, formats exception details into a
 * multi-line string, strips namespaces from type names, and filters trace log files by a name
 * prefix. The members share no state; each static helper works only on its arguments.
 */
using System;
using System.Security;
using System.Diagnostics;
using System.Text;
using System.Resources;
using System.IO;
using System.Globalization;
using Microsoft.Win32;

namespace Calranex.CtiOs.Util {
	public class Utility_Methods {

		/// <summary>
		/// Exception type returned by both CreateCILException overloads; the parameterless
		/// constructor carries the default message "CILException".
		/// </summary>
		public class CILCustomException : Exception{
			public CILCustomException(String message) : base(message) { }
			public CILCustomException() : base("CILException") { }
		}

		/// <summary>
		/// A null in any argument returns a default exception at once. An empty message is replaced
		/// by the default text. An empty help link or source leaves that property unset rather than
		/// setting it to "".
		/// </summary>
		public static Exception CreateCILException(String ExceptionMessage, String ExceptionHelpLink, String ExceptionSource){
			CILCustomException orig = new CILCustomException();
			if(ExceptionMessage==null || ExceptionHelpLink == null || ExceptionSource == null){
				return orig;
			}
			if(ExceptionMessage.Equals("")){ ExceptionMessage = "CILException"; }
			if(!ExceptionMessage.Equals("")){
				CILCustomException CILExceptionObj = new CILCustomException(ExceptionMessage);
				if(!ExceptionHelpLink.Equals("")){
					CILExceptionObj.HelpLink = ExceptionHelpLink;
				}
				if(!ExceptionSource.Equals("")){
					CILExceptionObj.Source = ExceptionSource;
				}
				return CILExceptionObj;
			}
			return orig;
		}

		/// <summary>
		/// Passing three empty strings yields an exception with the default message and no help
		/// link or source.
		/// </summary>
		public static Exception CreateCILException(){
			return Utility_Methods.CreateCILException("", "", "");
		}

		/// <summary>
		/// Describes a new exception that was never thrown, so its stack trace and target site are
		/// null and format as empty text.
		/// </summary>
		public static String GetExceptionDetails(){
			System.Exception e = new Exception();
			StringBuilder rtException = new StringBuilder();
			rtException.AppendFormat("{0}\r\n\tSource: {1} at: {2};\r\n\tHelp: {3}\r\n\tStackTrace: {4}", e.Message, e.Source, e.TargetSite, e.HelpLink, e.StackTrace);
			return rtException.ToString();
		}

		/// <summary>
		/// A null exception yields an empty string; otherwise the layout matches the parameterless
		/// overload.
		/// </summary>
		public static String GetExceptionDetails(System.Exception e){
			StringBuilder rtException = new StringBuilder();
			if(e != null){
				rtException.AppendFormat("{0}\r\n\tSource: {1} at: {2};\r\n\tHelp: {3}\r\n\tStackTrace: {4}", e.Message, e.Source, e.TargetSite, e.HelpLink, e.StackTrace);
			}
			return rtException.ToString();
		}

		/// <summary>
		/// Keeps the text after the last dot of the full type name, e.g. "A.B.Foo" gives "Foo". A
		/// name with no dot is returned whole. A null object gives "".
		/// </summary>
		public static String GetSimpleClassName(System.Object obj){
			String rtClassName = "";
			int lastDot;
			if(obj != null){
				lastDot = obj.GetType().FullName.LastIndexOf('.');
				if(lastDot >= 0 && lastDot < obj.GetType().FullName.Length-1 ){
					return obj.GetType().FullName.Substring(lastDot+1);
				}else{
					return obj.GetType().FullName;
				}
			}else{return rtClassName;}
		}
	}

	#region TraceFileFilter
	// This class takes a file name and implements accept to return true for
	// any file of the supplied file name
	public class TraceFileFilter{
		/// <summary>
		/// Prefix matched in accept; it must be non-null when accept compares a non-null name.
		/// </summary>
		private String m_sFileFilterName;

		public TraceFileFilter(String sFileName){
			m_sFileFilterName = sFileName;
		}

        /// <summary>
        /// If either argument is null the file is accepted. Otherwise the name must start with the
        /// prefix and end in ".log", ignoring case under the current culture; prefix "trace"
        /// accepts "Trace01.LOG" but not "trace01.txt".
        /// </summary>
        public bool accept(FileInfo dir, String name)
        {
            if (name != null && (null != dir))
            {
                if (name.ToLower(CultureInfo.CurrentCulture).StartsWith(m_sFileFilterName.ToLower(CultureInfo.CurrentCulture))
                    && name.ToLower(CultureInfo.CurrentCulture).EndsWith(".log"))
                {
                    return true;
                }
                return false;
            }
            return true;
        }//end accept

	}
	#endregion
}
