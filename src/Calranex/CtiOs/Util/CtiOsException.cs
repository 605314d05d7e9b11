/*
 * An exception that carries an error text, a code and a status; the constructor builds the full
 * Message from all three, while the getters return each part as passed.
 */
using System;
using Calranex.CtiOs.Util;

namespace  Calranex.CtiOs.Util
{
	public class CtiOsException:System.Exception
	{
		override public System.String Message
		{
			get
			{
				return m_sMsg;
			}
			
		}
		protected internal System.String m_sMsg;
		protected internal System.String m_sErr;
		protected internal int m_iCode;
		protected internal int m_iStatus;
		
		public CtiOsException(System.String sMsg, int iCode, int iStatus):base()
		{
			m_iCode = iCode;
			m_iStatus = iStatus;
			m_sErr = sMsg;
			// For sMsg "x", code 3 and status 0, Message reads "CtiOsException: x, Code: 3,
			// Status: 0", while GetString still returns just "x".
			m_sMsg = "CtiOsException: " + sMsg + ", Code: " + m_iCode + ", Status: " + m_iStatus;
		}
		
		//Returns message string
		virtual public System.String GetString()
		{
			return m_sErr;
		}
		
		//Returns message code
		virtual public int GetCode()
		{
			return m_iCode;
		}
		
		//Returns message status
		virtual public int GetStatus()
		{
			return m_iStatus;
		}
	}
}
