namespace Ripper {
    public class DataReadEventArgs : System.EventArgs { public byte[] Data; public uint DataSize; }
    public enum DeviceType { }
    public enum VolumeChangeFlags { }
    public class CDDrive {
        public static char[] GetCDDriveLetters() { return new char[0]; }
        public bool Open(char drive) { return false; }
        public bool IsCDReady() { return false; }
        public void LockCD() { }
        public void UnLockCD() { }
        public void Refresh() { }
        public string GetCDDBQuery() { return ""; }
        public int TrackSize(int track) { return 0; }
    }
}
