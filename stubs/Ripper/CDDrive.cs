// Stand-in for the Ripper library's CD drive (a device). A drive is a folder named like a Windows
// drive root, e.g. "D:\" (on Linux, Mono reads that as a folder literally named `D:\` in the
// working directory). The audio disc in it is one TrackNN.cda file per track, in the 44-byte RIFF
// "CDDA" layout Windows shows for audio CDs; the table of contents is read from those files.
using System;
using System.Collections.Generic;
using System.IO;

namespace Ripper {
    public class CDDrive {
        /// <summary>
        /// 2352 bytes of audio in each sector; 75 sectors a second.
        /// </summary>
        const int SectorSize = 2352;
        /// <summary>
        /// CDDB offsets count the 2-second lead-in before the first track.
        /// </summary>
        const int LeadIn = 150;

        private string root;
        // First sector (LBA) and length in sectors of each track, in track order.
        private List<int> starts = new List<int>();
        private List<int> lengths = new List<int>();

        public static char[] GetCDDriveLetters() {
            string drives = "";
            for (char c = 'A'; c <= 'Z'; c++) {
                if (Directory.Exists(c + ":\\")) drives += c;
            }
            return drives.ToCharArray();
        }

        public bool Open(char drive) {
            root = drive + ":\\";
            return Directory.Exists(root);
        }

        /// <summary>
        /// Gives the drive back: the folder and the table of contents read from it are forgotten.
        /// </summary>
        public void Close() {
            root = null;
            starts.Clear();
            lengths.Clear();
        }

        /// <summary>
        /// A drive holding a disc is a folder that is not empty.
        /// </summary>
        public bool IsCDReady() {
            return Directory.GetFileSystemEntries(root).Length > 0;
        }

        public void LockCD() { }

        public void UnLockCD() { }

        /// <summary>
        /// Reads the table of contents from the disc's .cda files.
        /// </summary>
        public void Refresh() {
            SortedList<int, int[]> toc = new SortedList<int, int[]>();
            foreach (string file in Directory.GetFiles(root, "*.cda")) {
                using (BinaryReader r = new BinaryReader(File.OpenRead(file))) {
                    // RIFF header (12 bytes), the "fmt " chunk header (8) and the version (2).
                    r.ReadBytes(22);
                    int track = r.ReadUInt16();
                    r.ReadUInt32(); // serial
                    int first = r.ReadInt32();
                    int length = r.ReadInt32();
                    toc.Add(track, new int[] { first, length });
                }
            }
            starts.Clear();
            lengths.Clear();
            foreach (int[] t in toc.Values) {
                starts.Add(t[0]);
                lengths.Add(t[1]);
            }
        }

        /// <summary>
        /// "discid ntracks offset1 ... offsetN seconds", offsets in frames from the start of the
        /// lead-in, seconds the length of the disc up to the lead-out.
        /// </summary>
        public string GetCDDBQuery() {
            if (starts.Count == 0) throw new IOException("There are no audio tracks on the disc.");
            int n = 0;
            string offsets = "";
            foreach (int start in starts) {
                n += DigitSum((start + LeadIn) / 75);
                offsets += " " + (start + LeadIn);
            }
            int last = starts.Count - 1;
            int leadOut = (starts[last] + lengths[last] + LeadIn) / 75;
            int seconds = leadOut - (starts[0] + LeadIn) / 75;
            uint discid = (uint)(n % 0xff) << 24 | (uint)seconds << 8 | (uint)starts.Count;
            return discid.ToString("x8") + " " + starts.Count + offsets + " " + leadOut;
        }

        /// <summary>
        /// Bytes of audio in a track (1-based); ArgumentOutOfRangeException for a track not on
        /// the disc.
        /// </summary>
        public int TrackSize(int track) {
            return lengths[track - 1] * SectorSize;
        }

        private static int DigitSum(int n) {
            int sum = 0;
            for (; n > 0; n /= 10) sum += n % 10;
            return sum;
        }
    }
}
