/*
 * Gives the license standing; unknown is 0, so an unset State reads as unknown.
 */
namespace TelvoVia.license {
    public enum State {
        unknown = 0,
        license_ok = 1,
        license_insufficient = 2,
    }
}
