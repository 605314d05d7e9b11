using System;

namespace bldinfo{
	internal class bldenv{
		public const String GEO_COMPNAME = "Calranex Systems, Inc.";
		public const String GEO_COPYRIGHT = "Copyright © 1994 - 2011 Calranex Systems, Inc.";

		public const String ICR_BUILDNUMBER = "15595";
		public const String ICR_COPYRIGHT = "Copyright © 1994 - 2011 Calranex Systems, Inc.";
		/// <summary>
		/// Order is major, minor, build number, maintenance number; the dotted form below must stay
		/// in step.
		/// </summary>
		public const String ICR_FILEVERSTR = "8,5,15595,2";
		public const String ICR_FILEVERSTR_NET = "8.5.15595.2";
		public const String ICR_FULLSTRING = "Calranex CTI Products Family Release 8.5, Build 15595";
		public const String ICR_PRODVERSTR = "Calranex CTI Products Family 8.5.15595";
		public const String ICR_RELEASE = "Calranex CTI Products Family 8.5";
		public const String ICR_RELNUM_ES = "0";
		public const String ICR_RELNUM_MAINT = "2";
		public const String ICR_RELNUM_MAJOR = "8";
		public const String ICR_RELNUM_MINOR = "5";
		public const String ICR_RELNUM_SR = "0";
		public const String ICR_VERSTR = "Calranex CTI Products Family 8.5.15595";
	}
}
