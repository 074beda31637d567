/*
 * Data holder: an id array and a hierarchical flag in, configuration text out.
 */
namespace TelvoVia.config
{
    public class ResolveClasses
    {
        public bool inHierarchical;
        public string[] inIds;
        public string outConfigs;
    }
}
