// Stand-in for the vSphere Client's global session state (VpxClient.Common.Globals.Vmomi): the session the client host logged in with.
namespace VpxClient.Common.Globals
{
    public static class Vmomi
    {
        public static global::Vmomi.Session CurrentSession { get; private set; }
        public static global::Vmomi.ServiceInstanceContent ServiceContent { get; private set; }

        // Called by the client host once the user has logged in.
        public static void Connect(global::Vmomi.Session session)
        {
            CurrentSession = session;
            ServiceContent = new global::Vmomi.ServiceInstance(session).RetrieveContent();
        }
    }
}
