/*
 * Data holder: a cookie goes in and an outStatus value comes back.
 */
namespace TelvoVia.aaa
{
    public class Logout
    {
        public string inCookie;
        public outStatus outStatus;
    }
}
