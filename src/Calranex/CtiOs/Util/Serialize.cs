// *****************************************************************************
// * Description:
// *   Serialize class handles low level stream serializaion process.
// * This includes platform dependent byte ordering, buffer management for
// * creation and parse the pack data stream.
// *
// ******************************************************************************

using System;
using Calranex.CtiOs.Util;

namespace  Calranex.CtiOs.Util
{
	/// <summary>
	/// Growable buffer of big-endian values; m_iLen marks the end of valid data and the append
	/// point, m_iReadIndex the next sequential read.
	/// </summary>
	public class Serialize 
	{		
		protected internal byte[] m_byteDataBuf;	// buffer for pack data
		protected internal int m_iReadIndex;       // next byte will be read
		protected internal int m_iLen;			// current length of valid data in buffer
		protected internal int m_iMemIncrement;	// memory incrementation size

		/*
		* Create a new Serialize with space Increment incrementation in bytes
		*/
		public Serialize(int iIncrement)
		{
			// The increment is never below 4000 bytes, so a request of 100 still allocates 4000.
			if (iIncrement > 4000)
				Initialize(iIncrement);
			else
				Initialize(4000);
		}
		
		/*
		* Create a new Serialize with space iLen bytes initialized from byteData
		* using iIncrement incrementation
		*/
		public Serialize(byte[] byteData, int iLen, int iIncrement)
		{
			if (iIncrement > 4000)
				Initialize(iIncrement);
			else
				Initialize(4000);

			// writea a copy of bytes
			Write(byteData, iLen);
		}
		
		/*
		* Initialized memory and associated private variables
		*/
		protected internal void Initialize(int iIncrement)
		{
			m_iMemIncrement = iIncrement;
			m_byteDataBuf = new byte[m_iMemIncrement];
			m_iReadIndex = 0;
			m_iLen = 0;
		}
		
		/*
		*  generic write operation from byteData[] starting at iIndex
		*  for a length of iLen. Buffer is extended to accomodate extension.
		*  return value is the length of the data written.
		*/
		public virtual int IndexWrite(int iIndex, byte[] byteData, int iLen)
		{		
			int i;
			
			// validate iIndex and length
			if ((iIndex < 0) || (iLen <= 0) || (byteData == null))
				return - 1;
			
			// adjust buffer to accomodate expansion as needed
			AdjustBuffer(iIndex + iLen);
			
			// if iIndex at the internal buffer, fill to make it at the end (ie add zeros)
			if (iIndex > m_iLen)
				for (i = m_iLen; i <= iIndex; ++i)
					m_byteDataBuf[i] = (byte) 0;
			
			/*
			* Assume existing data before iIndex is safe (check could appear as follows
			* but not necessary as we are working on an array. Instead of doing checking
			* again, we keep track on m_iLen
			**/
			System.Array.Copy(byteData, 0, m_byteDataBuf, iIndex, iLen);
			
			/*
			* Increment total length of buffer.  Determine amount of buffer added
			* account only for bytes added.  If inserted data in middle of buffer
			* we do not adjust totla buffer size.  Only the part that extends past
			* end of current buffer
			* 1. if iIndex was ahead of existing data set m_iLen based on data length
			* 2. if iIndex + iLen is inside the buffer, total buffer will not change
			* 3. if iIndex + iLen is outside the buffer adjust newbuffer size
			* based on insert length
			*/
			if (iIndex > (m_iLen - 1))
			{
				i = iLen + (iIndex - m_iLen);
				m_iLen += i;
			}
			else if ((iIndex + iLen) > (m_iLen - 1))
			{
				i = iLen - (m_iLen - iIndex);
				m_iLen += i;
			}
			
			return iLen;
		}
		
		/*
		*  writes a single byte at iIndex.
		*  return value is the length of the data written.
		*/
		public virtual int IndexWriteByte(int iIndex, byte byteVal)
		{		
			int i;
			
			// validate iIndex and length
			if ((iIndex < 0))
				return - 1;
			
			// adjust buffer to accomodate expansion as needed
			AdjustBuffer(iIndex + 1);
			
			// if iIndex at the internal buffer, fill to make it at the end (ie add zeros)
			if (iIndex > m_iLen)
				for (i = m_iLen; i <= iIndex; ++i)
					m_byteDataBuf[i] = (byte) 0;
			
			/*
			* Assume existing data before iIndex is safe (check could appear as follows
			* but not necessary as we are working on an array. Instead of doing checking
			* again, we keep track on m_iLen
			**/
			m_byteDataBuf[iIndex] = byteVal;
			
			/*
			* Increment total length of buffer.  Determine amount of buffer added
			* account only for bytes added.  If inserted data in middle of buffer
			* we do not adjust totla buffer size.  Only the part that extends past
			* end of current buffer
			* 1. if iIndex was ahead of existing data set m_iLen based on data length
			* 2. if iIndex + iLen is inside the buffer, total buffer will not change
			* 3. if iIndex + iLen is outside the buffer adjust newbuffer size
			* based on insert length
			*/
			if (iIndex > (m_iLen - 1))
			{
				i = 1 + (iIndex - m_iLen);
				m_iLen += i;
			}
			
			return 1;
		}

		/*
		*  writes a single unsigned byte at iIndex.
		*  return value is the length of the data written.
		*/
		public virtual int IndexWriteUByte(int iIndex, short nByteVal)
		{		
			int i;
			
			// validate iIndex and length
			if ((iIndex < 0))
				return - 1;
			
			// adjust buffer to accomodate expansion as needed
			AdjustBuffer(iIndex + 1);
			
			// if iIndex at the internal buffer, fill to make it at the end (ie add zeros)
			if (iIndex > m_iLen)
				for (i = m_iLen; i <= iIndex; ++i)
					m_byteDataBuf[i] = (byte) 0;
			
			/*
			* Assume existing data before iIndex is safe (check could appear as follows
			* but not necessary as we are working on an array. Instead of doing checking
			* again, we keep track on m_iLen
			**/
			m_byteDataBuf[iIndex] = (byte) (nByteVal & 0xFF);
			
			/*
			* Increment total length of buffer.  Determine amount of buffer added
			* account only for bytes added.  If inserted data in middle of buffer
			* we do not adjust totla buffer size.  Only the part that extends past
			* end of current buffer
			* 1. if iIndex was ahead of existing data set m_iLen based on data length
			* 2. if iIndex + iLen is inside the buffer, total buffer will not change
			* 3. if iIndex + iLen is outside the buffer adjust newbuffer size
			* based on insert length
			*/
			if (iIndex > (m_iLen - 1))
			{
				i = 1 + (iIndex - m_iLen);
				m_iLen += i;
			}
			return 1;
		}


		/*
		* Writes a boolean at iIndex and returns number of bytes written
		*/
		public virtual int IndexWriteBool(int iIndex, bool bVal)
		{
			// Empty reinitialises the buffer, so this null check does not fire after Empty.
			if (m_byteDataBuf == null)
				return - 1;
			
			byte[] byteData = new byte[1];
			byteData[0] = (byte) ((bVal)?1:0);
			return IndexWrite(iIndex, byteData, 1);
		}
		
		/*
		* Writes a short at iIndex and returns number of bytes written
		*/
		public virtual int IndexWriteShort(int iIndex, short nVal)
		{
			if (m_byteDataBuf == null)
				return - 1;
			
			byte[] byteData = new byte[2];
			// High byte first, so 0x1234 is stored as 0x12 then 0x34.
			byteData[0] = (byte) (((nVal)>> 8) & 0xFF);
			byteData[1] = (byte) (((nVal)>> 0) & 0xFF);
			return IndexWrite(iIndex, byteData, 2);
		}

		/*
		* Writes an unsigned short at iIndex and returns number of bytes written
		*/
		public virtual int IndexWriteUShort(int iIndex, int iVal)
		{
			if (m_byteDataBuf == null)
				return - 1;
			
			byte[] byteData = new byte[2];
			// Values above 65535 lose their upper bits; 70000 is stored as 4464.
			byteData[0] = (byte) (((iVal)>> 8) & 0xFF);
			byteData[1] = (byte) (((iVal)>> 0) & 0xFF);
			return IndexWrite(iIndex, byteData, 2);
		}

		/*
		* Writes an int at iIndex and returns number of bytes written
		*/
		public virtual int IndexWriteInt(int iIndex, int iVal)
		{
			if (m_byteDataBuf == null)
				return - 1;
			
			byte[] byteData = new byte[4];
			byteData[0] = (byte) (((iVal)>> 24) & 0xFF);
			byteData[1] = (byte) (((iVal)>> 16) & 0xFF);
			byteData[2] = (byte) (((iVal)>> 8) & 0xFF);
			byteData[3] = (byte) (((iVal)>> 0) & 0xFF);
			return IndexWrite(iIndex, byteData, 4);
		}

		/*
		* Writes an unsigned int at iIndex and returns number of bytes written
		*/
		public virtual int IndexWriteUInt(int iIndex, long lVal)
		{
			if (m_byteDataBuf == null)
				return - 1;
			
			byte[] byteData = new byte[4];
			// Only the low 32 bits of the long are written, so 4294967295 becomes four 0xFF bytes.
			byteData[0] = (byte) (((lVal)>> 24) & 0xFFL);
			byteData[1] = (byte) (((lVal)>> 16) & 0xFFL);
			byteData[2] = (byte) (((lVal)>> 8) & 0xFFL);
			byteData[3] = (byte) (((lVal)>> 0) & 0xFFL);
			return IndexWrite(iIndex, byteData, 4);
		}
		
		/*
		* appends buffer of length iLen at the end of valid data in buffer
		*/
		public virtual int Write(byte[] byteData, int iLen)
		{
			// Appending always targets m_iLen, so appends never overwrite earlier data.
			return IndexWrite(m_iLen, byteData, iLen);
		}

		/*
		* appends a single byte at the end of valid data in buffer
		*/
		public virtual int WriteByte(byte byteVal)
		{
			return IndexWriteByte(m_iLen, byteVal);
		}

		/*
		* appends a single unsigned byte at the end of valid data in buffer
		*/
		public virtual int WriteUByte(short nVal)
		{
			return IndexWriteUByte(m_iLen, nVal);
		}

		/*
		* appends a boolean at the end of valid data in buffer
		*/
		public virtual int WriteBool(bool bVal)
		{
			return IndexWriteBool(m_iLen, bVal);
		}
		
		/*
		* appends a short at the end of valid data in buffer
		*/
		public virtual int WriteShort(short nVal)
		{
			return IndexWriteShort(m_iLen, nVal);
		}

		/*
		* appends an unsigned short at the end of valid data in buffer
		*/
		public virtual int WriteUShort(int iVal)
		{
			return IndexWriteUShort(m_iLen, iVal);
		}

		/*
		* appends an int at the end of valid data in buffer
		*/
		public virtual int WriteInt(int iVal)
		{
			return IndexWriteInt(m_iLen, iVal);
		}

		/*
		* appends an unsigned int at the end of valid data in buffer
		*/
		public virtual int WriteUInt(long lVal)
		{
			return IndexWriteUInt(m_iLen, lVal);
		}

		/*
		* Skips some bytes from the index and returns the length of the data written
		* This is only performed in the tail of the buffer
		*/
		public virtual int SkipWrite(int iLen)
		{
			// Reserves iLen zeroed bytes at the tail, for example a field to be filled later
			// through an IndexWrite call.
			AdjustBuffer(m_iLen + iLen);
			System.Array.Clear(m_byteDataBuf, m_iLen, iLen);
			m_iLen += iLen;
			return iLen;
		}

		/*
		*  Generic reading.  Reads as much provided in iLen.
		*  if not enough bytes is available Exception is thrown
		*  The function will move the internal pointer forward based
		*  upon bMoveIndex
		*/
		public virtual byte[] IndexRead(int iIndex, int iLen, bool bMoveIndex)
		{		
			System.String sMsg;
			
			// The read must lie within the valid data, m_iLen bytes from the start.
			if ((iLen <= 0) || (m_byteDataBuf == null) || (iIndex < 0) || (iIndex + iLen > m_iLen))
			{
				sMsg = "Serialize.IndexRead, Failed to read " + iLen + "bytes from byte array at " + 
					iIndex + "in m_byteDataBuf of total length" + m_byteDataBuf.Length;
				throw new CtiOsException(sMsg, 0, 0);
			}
			
			byte[] byteData = new byte[iLen];
			System.Array.Copy(m_byteDataBuf, iIndex, byteData, 0, iLen);
			if (bMoveIndex)
			{
				// Sets the read position to just past this read rather than adding to it, so reads
				// at any index reposition sequential reading.
				m_iReadIndex = iIndex + iLen;
			}
			return byteData;
		}

		/*
		*  Generic reading a byte.  if not enough bytes is available Exception is thrown
		*  The function will move the internal pointer forward based
		*  upon bMoveIndex
		*/
		public virtual byte IndexReadByte(int iIndex, bool bMoveIndex)
		{		
			System.String sMsg;
			
			// Like IndexRead, this checks the index against the valid data length m_iLen.
			if ((m_byteDataBuf == null) || (iIndex >= m_iLen) || (iIndex >= m_byteDataBuf.Length))
			{
				sMsg = "Serialize.IndexRead, Failed to read 1 byte from byte array at " + 
					iIndex;
				throw new CtiOsException(sMsg, 0, 0);
			}
			if (bMoveIndex)
			{
				// Increments rather than setting iIndex + 1, so it keeps sequential reads in step
				// only when iIndex equals m_iReadIndex.
				m_iReadIndex++;
			}
			return m_byteDataBuf[iIndex];
		}

		/*
		*  Generic reading a byte.  if not enough bytes is available Exception is thrown
		*  The function will move the internal pointer forward based
		*  upon bMoveIndex
		*/
		public virtual short IndexReadUByte(int iIndex, bool bMoveIndex)
		{		
			byte byteVal = IndexReadByte(iIndex, bMoveIndex);
			// Widened to short so bytes 128 to 255 come back as positive values.
			return (short) (byteVal & 0xFF);
		}

		/*
		*  Reads a single boolean from a buffer
		*/
		public virtual bool IndexReadBool(int iIndex, bool bMoveIndex)
		{		
			byte[] byteData = IndexRead(iIndex, 1, bMoveIndex);
			// Any nonzero byte reads as true, not only 1.
			if (byteData[0] == 0)
				return false;
			else
				return true;
		}
		
		/*
		*  Reads a single short from a buffer
		*/
		public virtual short IndexReadShort(int iIndex, bool bMoveIndex)
		{		
			byte[] byteData = IndexRead(iIndex, 2, bMoveIndex);		
			// The sum is cast to short, so bytes 0xFF 0xFE give -2.
			return (short) (((byteData[0] << 8) & 0xFF00) + (byteData[1] & 0xFF));
		}

		/*
		*  Reads a single unsigned short from a buffer
		*/
		public virtual int IndexReadUShort(int iIndex, bool bMoveIndex)
		{		
			byte[] byteData = IndexRead(iIndex, 2, bMoveIndex);		
			return (((byteData[0] << 8) & 0xFF00) + (byteData[1] & 0xFF));
		}

		/*
		*  Reads a single int from a buffer
		*/
		public virtual int IndexReadInt(int iIndex, bool bMoveIndex)
		{		
			byte[] byteData = IndexRead(iIndex, 4, bMoveIndex);		
			// The top byte is masked as a long so the sum is done in long; the cast back to int
			// restores the sign, giving -1 for four 0xFF bytes.
			return (int) (((byteData[0] << 24) & 0xFF000000L) + ((byteData[1] << 16) & 0x00FF0000) + ((byteData[2] << 8) & 0x0000FF00) + (byteData[3] & 0x000000FF));
		}

		/*
		*  Reads a single unsigned int from a buffer
		*/
		public virtual long IndexReadUInt(int iIndex, bool bMoveIndex)
		{		
			byte[] byteData = IndexRead(iIndex, 4, bMoveIndex);		
			// Stays in long, so four 0xFF bytes give 4294967295.
			return ((byteData[0] << 24) & 0xFF000000L) + ((byteData[1] << 16) & 0x00FF0000) + ((byteData[2] << 8) & 0x0000FF00) + (byteData[3] & 0x000000FF);
		}

		/*
		*  Reads next iLen atcive on buffer
		*/
		public virtual byte[] Read(int iLen)
		{		
			return IndexRead(m_iReadIndex, iLen, true);
		}

		/*
		*  Reads next byte atcive on buffer
		*/
		public virtual byte ReadByte()
		{
			return IndexReadByte(m_iReadIndex, true);
		}

		/*
		*  Reads next unsigned byte atcive on buffer
		*/
		public virtual short ReadUByte()
		{
			return IndexReadUByte(m_iReadIndex, true);
		}

		/*
		*  Read next boolean atcive on buffer
		*/
		public virtual bool ReadBool()
		{
			return IndexReadBool(m_iReadIndex, true);
		}
		
		/*
		*  Read next short atcive on buffer
		*/
		public virtual short ReadShort()
		{
			return IndexReadShort(m_iReadIndex, true);
		}

		/*
		*  Read next unsigned short atcive on buffer
		*/
		public virtual int ReadUShort()
		{
			return IndexReadUShort(m_iReadIndex, true);
		}

		/*
		*  Read next int atcive on buffer
		*/
		public virtual int ReadInt()
		{
			return IndexReadInt(m_iReadIndex, true);
		}

		/*
		*  Read next unsigned int atcive on buffer
		*/
		public virtual long ReadUInt()
		{
			return IndexReadUInt(m_iReadIndex, true);
		}

		/*
		*  Empty out all data including the empty buffer
		*/
		public virtual void Empty()
		{
			if (m_byteDataBuf!=null)
			{
				m_byteDataBuf = null;
			}
			// Restores a fresh buffer of one increment with both indices at zero; previously
			// returned arrays from GetBytes keep the old data.
			Initialize(m_iMemIncrement);
		}

		/*
		*  Returns length of valid data in the buffer
		*/
		public virtual int GetLength()
		{
			return m_iLen;
		}

		/*
		*  Returns size of available buffer
		*/
		public virtual int GetSize()
		{
			if (m_byteDataBuf != null)
				return m_byteDataBuf.Length;
			return 0;
		}

		/*
		*  Returns pointer to the byte stream buffer
		*/
		public virtual byte[] GetBytes()
		{
			// Returns the internal array itself, which is usually longer than GetLength; only the
			// first GetLength bytes are valid.
			return m_byteDataBuf;
		}

		/*
		*  Returns the index at which the next append takes place
		*/
		public virtual int GetCurrentAppendIndex()
		{
			return m_iLen;
		}
		
		/*
		*  Adjust new buffer size to the next chunk of the memory increment.
		*  Returns total size of new buffer
		*/
		protected internal virtual int AdjustBuffer(int iNewSize)
		{
			int iSize = iNewSize;
			int iBufSize = 0;

			// find out allocated memory
			if (m_byteDataBuf!= null)
			{
				iBufSize = m_byteDataBuf.Length;
			}
			
			// check to see if we need more memory
			// do not resize if not needed
			if (iNewSize > iBufSize)
			{
				// round up to the next multiple of the memory increment
				double iTemp = (double) iSize / (double) m_iMemIncrement + 1.0;
				iSize = ((int) iTemp) * m_iMemIncrement;
			}

			// do not resize if not needed
			if (iSize <= iBufSize) 
			{
				// Returns 1 rather than the size when no growth is needed, so callers cannot rely
				// on the return value as capacity.
				return 1;
			}
			
			// resize
			m_byteDataBuf = (byte[]) ResizeArray(m_byteDataBuf, iSize);
			return m_byteDataBuf.Length;
		}
		
		/// <summary>
		/// Used to resize byte arrays
		/// </summary>
		public virtual System.Array ResizeArray(System.Array oldArray, int newSize)
		{
			// Throws if oldArray is null; AdjustBuffer only reaches this after Initialize has
			// allocated the buffer.
			int oldSize = oldArray.Length;
			// Always creates a byte array regardless of the element type of oldArray.
			System.Array newArray = System.Array.CreateInstance(typeof(byte), newSize);
			int preserveLength = System.Math.Min(oldSize, newSize);
			// Existing contents are copied up to the smaller of the two sizes, so shrinking
			// truncates.
			if (preserveLength > 0)
				System.Array.Copy(oldArray, newArray, preserveLength);
			return newArray;
		}
	}
}
