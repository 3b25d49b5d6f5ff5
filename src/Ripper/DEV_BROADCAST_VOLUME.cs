using System;
using System.Runtime.InteropServices;

namespace Ripper
{	
	#region Win32 structure DEV_BROADCAST_VOLUME

	
	/// <summary>
	/// The Win32 DEV_BROADCAST_VOLUME structure see: http://msdn.microsoft.com/en-us/library/aa363246.aspx.  For a managed application this structure is provided by WndProc().  If
	/// you are writing an unmanaged application, you can use this stucture to recieve device change messages.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct DEV_BROADCAST_VOLUME
	{
		/// <summary>
		/// The size of this structure.
		/// </summary>
		public uint dbcv_size;

        /// <summary>
        /// The device type for the device that has changed.
        /// </summary>
        public DeviceType dbcv_devicetype;

		/// <summary>
		/// This value is always 0.
		/// </summary>
		uint dbcv_reserved;

        /// <summary>
        /// The drive letter mask of the drive that has chnaged.
        /// </summary>
		uint dbcv_unitmask;

        /// <summary>
        /// Flags that indicate the Media Change VolumeChangeFlags.  If set, indicates a media change.
        /// </summary>
	    public VolumeChangeFlags dbcv_flags;

        /// <summary>
        /// The drive mask as an array of drive letters.
        /// </summary>
        public char[] Drives
        {
            get
            {
                string drives = "";
                // Only the 26 low bits map to letters, so any higher bits in the mask are ignored.
                for (char c = 'A'; c <= 'Z'; c++)
                {
                    // Bit 0 is A, bit 1 is B and so on; a mask of 0x18 sets bits 3 and 4, giving D
                    // and E.
                    if ((dbcv_unitmask & (1 << (c - 'A'))) != 0) drives += c;
                }
                // An empty mask gives an empty array, not null.
                return drives.ToCharArray();
            }
        }

	}
	#endregion
	
}
