/*
 * Four string constants, each holding its own name as text rather than an enum value.
 */
namespace TelvoVia.mo
{
    public class ModificationStatus
    {
        public const string created = "created";
        public const string deleted = "deleted";
        public const string modified = "modified";
        public const string removed = "removed";
    }
}
