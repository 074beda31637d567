/*
 * Data holder: a dn input, plus outConfigs text and a response flag.
 */
namespace TelvoVia.config
{
    public class ConfMo
    {
        public string dn;
        public string outConfigs;
        public bool response;
    }
}
