// Stand-in for the Freedb client library's disc entry (see FreedbHelper.cs), read from an xmcd
// file of the local CDDB database.
namespace Freedb {
    public class CDEntry {
        public string Artist, Title;
        public Track[] Tracks;
    }

    public class Track {
        public string Title;
    }
}
