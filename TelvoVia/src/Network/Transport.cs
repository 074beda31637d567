/*
 * Four string constants, each holding text equal to its own name.
 */
namespace TelvoVia.Network
{
    public class Transport
    {
        public const string dce = "dce";
        public const string ether = "ether";
        public const string fc = "fc";
        public const string unknown = "unknown";
    }
}
