using System;
using System.Globalization;
using Calranex.CtiOs.Util;
namespace Calranex.CtiOs.Util {
	/// <summary>
	/// Public definition class fields and methods to use when creating build strings.
	/// </summary>
	public class CtiOs_VersionInfo_Fields{
		/// <summary>
		/// CTI_RELEASE_BASE field <p>Format: &lt;CTI OS Server&gt;</p>
		/// </summary>
		public static readonly String CTI_RELEASE_BASE = "CTI OS .NET CIL";
		/// <summary>
		/// CTI_RELNUM_MAJOR field <p>Format: major version number</p>
		/// </summary>
		public static readonly String CTI_RELNUM_MAJOR = "8";
		/// <summary>
		/// CTI_RELNUM_MINOR field <p>Format: minor version number</p>
		/// </summary>		
		public static readonly String CTI_RELNUM_MINOR = "5";
		/// <summary>
		/// CTI_RELNUM_SVCPACK field <p>Format: [service pack number] [emergency software number]</p>
		/// </summary>
		public static readonly String CTI_RELNUM_SVCPACK = "2 0";
		/// <summary>
		/// CTI_BUILD field <p>Format: byweek number</p>
		/// </summary>
		public static readonly String CTI_BUILD = "07182";
		/// <summary>
		/// CTI_BUILDNUMBER field <p>Format: byweek number</p>
		/// </summary>
		public static readonly String CTI_BUILDNUMBER = "07182";
		/// <summary>
		/// CTI_BUILD_YEAR field <p>Format: year number of build time</p>
		/// </summary>
		public static readonly int CTI_BUILD_YEAR = 4;
		/// <summary>
		/// CTI_BUILD_MONTH field <p>Format: month number of build time</p>
		/// </summary>		
		public static readonly int CTI_BUILD_MONTH = 11;
		/// <summary>
		/// CTI_BUILD_DAY field <p>Format: day number of build time</p>
		/// </summary>
		public static readonly int CTI_BUILD_DAY = 15;
		/// <summary>
		/// CTI_BUILD_HOUR field <p>Format: hour number of build time</p>
		/// </summary>
		public static readonly int CTI_BUILD_HOUR = 15;
		/// <summary>
		/// CTI_BUILD_MINUTE field <p>Format: minute number of build time</p>
		/// </summary>
		public static readonly int CTI_BUILD_MINUTE = 24;
		/// <summary>
		/// CTI_BUILD_SECOND field <p>Format: second number of build time</p>
		/// </summary>		
		public static readonly int CTI_BUILD_SECOND = 1;

		/// <summary>
		/// CTI_BUILD_LONG_YEAR field <p>Format: four digit year number of build time</p>
		/// </summary>
		public static readonly int CTI_BUILD_LONG_YEAR = 2004;
		/// <summary>
		/// CTI_COMPANY field <p>Format: company name</p>
		/// </summary>		
		public static readonly String CTI_COMPANY = "Calranex Systems, Inc.";
		/// <summary>
		/// CTI_COPYRIGHT <p>Format: Copyright (c) 2000 - [CTI_BUILD_LONG_YEAR], &lt;company name&gt;, All rights reserved.</p>
		/// </summary>
		public static readonly String CTI_COPYRIGHT = "Copyright (c) 2000 - "+CtiOs_VersionInfo_Fields.CTI_BUILD_LONG_YEAR.ToString(CultureInfo.CurrentCulture)+", "+CtiOs_VersionInfo_Fields.CTI_COMPANY+", All rights reserved.";
		/// <summary>
		/// CTI_FILEVERSTR field <p>Format: v1,v2,v3,v4</p>
		/// </summary>
		public static readonly String CTI_FILEVERSTR = CtiOs_VersionInfo_Fields.CTI_RELNUM_MAJOR.ToString(CultureInfo.InvariantCulture)+","+CtiOs_VersionInfo_Fields.CTI_RELNUM_MINOR.ToString(CultureInfo.InvariantCulture)+","+CtiOs_VersionInfo_Fields.CTI_RELNUM_SVCPACK.ToString(CultureInfo.InvariantCulture)+","+CtiOs_VersionInfo_Fields.CTI_BUILD;
		/// <summary>
		/// CTI_PRODVERSTR field <p>Format: &lt;CTI OS Server&gt; [BUILD_ID]</p>
		/// </summary>
		public static readonly String CTI_PRODVERSTR = CTI_RELEASE_BASE + " " + CTI_FILEVERSTR;
		/// <summary>
		/// CTI_RELEASE field <p>Format: &lt;CTI OS Server&gt; [RELNUM_MAJOR].[RELNUM_MINOR].[RELNUM_SVCPACK]</p>
		/// </summary>		
		public static readonly String CTI_RELEASE = CtiOs_VersionInfo_Fields.CTI_RELEASE_BASE + " " + CtiOs_VersionInfo_Fields.CTI_RELNUM_MAJOR.ToString(CultureInfo.InvariantCulture)+"."+CtiOs_VersionInfo_Fields.CTI_RELNUM_MINOR.ToString(CultureInfo.InvariantCulture)+"."+CtiOs_VersionInfo_Fields.CTI_RELNUM_SVCPACK.ToString(CultureInfo.InvariantCulture);
		/// <summary>
		/// CTI_FULLSTRING field <p>Format: CTI_RELEASE , CTI_BUILDNUMBER</p>
		/// </summary>
		public static readonly String CTI_FULLSTRING = CtiOs_VersionInfo_Fields.CTI_RELEASE + ", " + CtiOs_VersionInfo_Fields.CTI_BUILDNUMBER;
	}
	/// <summary>
	/// Factory class containing methods to build valid CTI OS version strings.
	/// </summary>
	public class CtiOs_VersionInfo : CtiOs_VersionInfo_Fields{
		/// <summary>
		/// CtiOs_VersionInfo.Release method 
		/// <p>Returns a valid CTI_OS release string</p>
		/// </summary>
		public static String Release(){
			// CTI_RELEASE comes out as "CTI OS .NET CIL 8.5.2 0". CTI_RELNUM_SVCPACK holds two
			// numbers split by a space, so the release string holds a space too. Static fields are
			// set up in textual order, so a derived field must stay below the fields it joins.
			return CtiOs_VersionInfo_Fields.CTI_RELEASE;
		}
		/// <summary>
		/// CtiOs_VersionInfo.BuildNumber method 
		/// <p>Returns a string value of the CTI_OS build number</p>
		/// </summary>
		public static String BuildNumber(){
			// CTI_BUILDNUMBER and CTI_BUILD both hold "07182" and must be changed together, or
			// BuildNumber and RawBuildNumber will disagree.
			return CtiOs_VersionInfo_Fields.CTI_BUILDNUMBER;
		}
		/// <summary>
		/// CtiOs_VersionInfo.FullString method 
		/// <p>Returns a string value of CTI_OS release number with CTI_OS build number</p>
		/// </summary>
		public static String FullString(){
			// Gives CTI_RELEASE plus ", " plus the build number, e.g. "CTI OS .NET CIL 8.5.2 0,
			// 07182".
			return CtiOs_VersionInfo_Fields.CTI_FULLSTRING;
		}
		/// <summary>
		/// CtiOs_VersionInfo.RawBuildNumber method 
		/// <p>Returns a integer value of CTI_OS Build Number</p>
		/// </summary>
		public static long RawBuildNumber(){
			long rt;
			try{
				// Parses CTI_BUILD, not CTI_BUILDNUMBER, so "07182" gives 7182 with the leading
				// zero dropped. Any parse failure gives 0, so callers cannot tell a failed parse
				// from a build numbered 0.
				rt = Int64.Parse(CtiOs_VersionInfo_Fields.CTI_BUILD, CultureInfo.CurrentCulture);
			}catch(ArgumentNullException){
				rt = 0;
			}catch(ArgumentException){
				rt = 0;
			}catch(OverflowException){
				rt = 0;
			}catch(FormatException){
				rt = 0;
			}
			return rt;
		}
		/// <summary>
		/// CtiOs_VersionInfo.Copyright method 
		/// <p>Returns a string value of the CTI_OS Copyright message</p>
		/// </summary>
		public static String Copyright(){
			return CtiOs_VersionInfo_Fields.CTI_COPYRIGHT;
		}
		/// <summary>
		/// CtiOs_VersionInfo.MajorVersion method 
		/// <p>Returns a string value of CTI_OS major version number</p>
		/// </summary>
		public static String MajorVersion(){
			return CtiOs_VersionInfo_Fields.CTI_RELNUM_MAJOR;
		}
		/// <summary>
		/// CtiOs_VersionInfo.MinorVersion method 
		/// <p>Returns a string value of CTI_OS minor version number</p>
		/// </summary>
		public static String MinorVersion(){
			return CtiOs_VersionInfo_Fields.CTI_RELNUM_MINOR;
		}
		/// <summary>
		/// CtiOs_VersionInfo.VersionString method 
		/// <p>Returns a string value of CTI_BUILDNUMBER</p>
		/// </summary>
		public static String VersionString(){
			// Returns the same text as BuildNumber ("07182"), not a dotted version.
			return CtiOs_VersionInfo_Fields.CTI_BUILDNUMBER;
		}
		/// <summary>
		/// CtiOs_VersionInfo.BuildTime method 
		/// <p>Returns a Calendar object set to the time this version of the CTI_OS was built</p>
		/// </summary>
		public static System.Globalization.Calendar BuildTime(){
			// A new calendar is made on each call, so callers never share or alter one another's
			// build time.
			System.Globalization.Calendar cBuildTime = new System.Globalization.GregorianCalendar();
			// The month is lowered by one before Set, so CTI_BUILD_MONTH 11 is passed as 10. The
			// four-digit CTI_BUILD_LONG_YEAR (2004) is used, not the short CTI_BUILD_YEAR (4).
			SupportClass.CalendarManager.manager.Set(cBuildTime, CtiOs_VersionInfo_Fields.CTI_BUILD_LONG_YEAR, (CtiOs_VersionInfo_Fields.CTI_BUILD_MONTH-1), CtiOs_VersionInfo_Fields.CTI_BUILD_DAY, CtiOs_VersionInfo_Fields.CTI_BUILD_HOUR, CtiOs_VersionInfo_Fields.CTI_BUILD_MINUTE, CtiOs_VersionInfo_Fields.CTI_BUILD_SECOND);
			return cBuildTime;
		}
		/// <summary>
		/// CtiOs_VersionInfo.BuildTimeString method 
		/// <p>Returns a formatted Calendar String to the time this version of the CTI_OS was built</p>
		/// </summary>
		public static String BuildTimeString(){
			System.Globalization.DateTimeFormatInfo dtfi = new System.Globalization.DateTimeFormatInfo();
			System.Globalization.Calendar cBuildTime = BuildTime();
			// A DateTimeFormatInfo built with the default constructor is culture-independent, so
			// this text does not change with the machine's culture.
			return SupportClass.FormatDateTime(dtfi, SupportClass.CalendarManager.manager.GetDateTime(cBuildTime));
		}

		/// <summary>
		/// Entry method, used mainly for debugging, outputs all available version information
		/// </summary>
		[STAThread]
		public static void Main(System.String[] args){
			Console.WriteLine("\n\nVersion Information:\n\tProduct: " + FullString() + "\n\tDate:    " + BuildTimeString() + "\n\t" + Copyright() + "\n");
		}
	}
}
