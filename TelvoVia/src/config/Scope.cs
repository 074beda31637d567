/*
 * Data holder naming a dn and a class, with hierarchy and recursion flags, returning configuration
 * text.
 */
using MoClassId = TelvoVia.mo.MoClassId;

namespace TelvoVia.config
{
    public class Scope
    {
        public string dn;
        public MoClassId inClass;
        public bool inHierarchical;
        public bool inRecursive;
        public string outConfigs;
    }
}
