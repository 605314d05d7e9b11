/*
 * Pairs a key identifier of any type with its name; only code in the same assembly can construct
 * one.
 */
using System;

namespace  Calranex.CtiOs.Util
{
	public class CtiOs_KeyInfo
	{
		public System.Object m_KeyID;

		public System.String m_sKeyName;

		internal CtiOs_KeyInfo(System.Object iKeyID, System.String sKeyName)
		{
			m_KeyID = iKeyID;
			m_sKeyName = sKeyName;
		}
	}
}
