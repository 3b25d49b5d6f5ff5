// Stand-in for the Freedb client library's query results (see FreedbHelper.cs): a match in the
// local CDDB database and the list of several.
using System.Collections.Generic;

namespace Freedb {
    public class QueryResult {
        public string Category, Discid, Artist, Title;
    }

    public class QueryResultCollection : List<QueryResult> { }
}
