/*
 * Picks a provider by number; any is 0 and therefore the default.
 */
namespace TelvoVia.fabric {
    public enum VConProviderId {
        any = 0,
        one = 1,
        two = 2,
    }
}
