// Stand-in for the Freedb client library: instead of asking a freedb server it answers from a
// local CDDB database, a folder of <category>/<discid> entry files in the xmcd text format. The
// folder is named by the TAKECOVERS_CDDB environment variable, by default "cddb" beside the
// program. The site address is kept but nothing contacts it.
using System;
using System.Collections.Generic;
using System.IO;

namespace Freedb {
    public class FreedbHelper {
        public string UserName, Hostname, ClientName, Version;
        private string site;

        public void SetDefaultSiteAddress(string site) {
            this.site = site;
        }

        /// <summary>
        /// The query is "discid ntracks offset1 ... offsetN seconds". Codes as a server gives
        /// them: 200 one exact match (in result), 210 several (in results), 202 none.
        /// </summary>
        public string Query(string query, out QueryResult result, out QueryResultCollection results) {
            string discid = query.Split(' ')[0];
            result = null;
            results = new QueryResultCollection();
            foreach (string category in Directory.GetDirectories(Database())) {
                string file = Path.Combine(category, discid);
                if (File.Exists(file)) {
                    QueryResult match = new QueryResult();
                    match.Category = Path.GetFileName(category);
                    match.Discid = discid;
                    SplitTitle(ReadFields(file), out match.Artist, out match.Title);
                    results.Add(match);
                }
            }
            if (results.Count == 0) return "202";
            if (results.Count > 1) return "210";
            result = results[0];
            return "200";
        }

        /// <summary>
        /// Reads the entry of a match; 210 when read.
        /// </summary>
        public string Read(QueryResult result, out CDEntry entry) {
            Dictionary<string, string> fields = ReadFields(Path.Combine(Database(), result.Category, result.Discid));
            entry = new CDEntry();
            SplitTitle(fields, out entry.Artist, out entry.Title);
            List<Track> tracks = new List<Track>();
            string title;
            while (fields.TryGetValue("TTITLE" + tracks.Count, out title)) {
                Track track = new Track();
                track.Title = title;
                tracks.Add(track);
            }
            entry.Tracks = tracks.ToArray();
            return "210";
        }

        private static string Database() {
            string folder = Environment.GetEnvironmentVariable("TAKECOVERS_CDDB");
            if (String.IsNullOrEmpty(folder)) {
                folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cddb");
            }
            return folder;
        }

        /// <summary>
        /// KEY=value lines; '#' starts a comment, and a key given on several lines has its values
        /// joined.
        /// </summary>
        private static Dictionary<string, string> ReadFields(string file) {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(file)) {
                int eq = line.IndexOf('=');
                if (line.StartsWith("#") || eq < 0) continue;
                string key = line.Substring(0, eq);
                string value;
                fields.TryGetValue(key, out value);
                fields[key] = value + line.Substring(eq + 1);
            }
            return fields;
        }

        /// <summary>
        /// DTITLE is "Artist / Title"; without the separator both are the whole text.
        /// </summary>
        private static void SplitTitle(Dictionary<string, string> fields, out string artist, out string title) {
            string dtitle;
            fields.TryGetValue("DTITLE", out dtitle);
            int slash = dtitle.IndexOf(" / ");
            artist = slash < 0 ? dtitle : dtitle.Substring(0, slash);
            title = slash < 0 ? dtitle : dtitle.Substring(slash + 3);
        }
    }
}
