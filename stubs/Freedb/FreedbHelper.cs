namespace Freedb {
    public class QueryResult { }
    public class QueryResultCollection { }
    public class Track { public string Title; }
    public class CDEntry { public string Artist, Title; public Track[] Tracks; }
    public class DLGSelectQueryResult : System.Windows.Forms.Form {
        public DLGSelectQueryResult(QueryResultCollection results) { }
        public QueryResult SelectedQueryResult;
    }
    public class FreedbHelper {
        public string UserName, Hostname, ClientName, Version;
        public void SetDefaultSiteAddress(string site) { }
        public string Query(string query, out QueryResult result, out QueryResultCollection results) { result = null; results = null; return "202"; }
        public string Read(QueryResult result, out CDEntry entry) { entry = null; return "401"; }
    }
}
