/*
 * Data holder: dn strings and a hierarchical flag in, configs and unresolved text out.
 */
namespace TelvoVia.config
{
    public class ResolveDns
    {
        public string[] inDns;
        public bool inHierarchical;
        public string outConfigs;
        public string outUnresolved;

    }
}
