using System.Linq;

namespace TelvoVia
{
    /// <summary>
    /// Represents the method that handles the event raised when a login executes
    /// </summary>
    /// <param name="sender">sender object.</param>
    /// <param name="e">the login event args for the event</param>
    public delegate void EventHandlerLogin(object sender, LoginEventArgs e);
    /// <summary>
    /// Represents the method that handles the event raised when a logout executes
    /// </summary>
    /// <param name="sender">sender object.</param>
    /// <param name="e">the logout event args for the event</param>
    public delegate void EventHandlerLogout(object sender, LogoutEventArgs e);
    /// <summary>
    /// Represents the method that handles the event raised when a refresht executes
    /// </summary>
    /// <param name="sender">sender object.</param>
    /// <param name="e">the refresh event args for the event</param>
    public delegate void EventHandlerRefresh(object sender, RefreshEventArgs e);

    /// <summary>
    /// Represents the method that handles the event raised when a XML returns from query
    /// </summary>
    /// <param name="sender">sender object.</param>
    /// <param name="e">the xmlreturn event args for the event</param>
    public delegate void EventHandlerReturnXML(object sender, ReturnXMLArgs e);
}
