/*
 * Copies each chunk of CD data read into a caller-supplied byte array, advancing a write offset so
 * chunks land back to back.
 */
using System;

namespace Ripper
{
	public class CDBufferFiller
	{
		private byte[] BufferArray;
		private int WritePosition;
		
		public CDBufferFiller(byte[] aBuffer)
		{
            BufferArray = aBuffer;
		}
		
		public void OnCdDataRead(object sender, DataReadEventArgs ea)
		{
            Buffer.BlockCopy(ea.Data, 0, BufferArray, WritePosition, (int)ea.DataSize);
			WritePosition += (int)ea.DataSize;
		}

	}
}
