/*
 * Holds a dn, an inHierarchical flag and an outConfig string, with no behaviour.
 */
namespace TelvoVia.config
{
    public class ResolveDn
    {
        public string      dn;
        public bool        inHierarchical;
        public string      outConfig;
    }
}
