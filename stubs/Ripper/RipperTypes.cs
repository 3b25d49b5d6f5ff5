// Stand-in for the types of the Ripper CD library that src/Ripper/CDBufferFiller.cs and
// src/Ripper/DEV_BROADCAST_VOLUME.cs name; that library is not in any package registry.
using System;

namespace Ripper {
    public class DataReadEventArgs : EventArgs {
        public byte[] Data;
        public uint DataSize;
    }

    public enum DeviceType { }

    public enum VolumeChangeFlags { }
}
