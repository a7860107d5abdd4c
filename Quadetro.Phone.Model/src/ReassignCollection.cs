/*
 * Requests moving a list of collections, identified by GUID strings, to a new courier, with
 * entity, route code and comments.
 */
namespace Quadetro.Phone.Model
{
    public class ReassignCollection
    {
        public string[] collectionGuidList { get; set; }
        public int newCourierId { get; set; }

        public string entity { get; set; }
        public string routeCode { get; set; }
        public string comments { get; set; }
    }
}
