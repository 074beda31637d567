/*
 * Declares callback signatures and two enums shared across the namespace. The declarations carry
 * no behavior, only the parameter shapes that handlers and invokers must agree on.
 */
using System;

namespace vpxeclient
{
    public delegate void EnableDisable(bool enable);

    public delegate void EventHandlerSelectChange(object sender, Event.RowChangeEventArgs e);

    public delegate void EventRedrawDetails();

    public delegate void ForceRedrawCallback(Guid lguid);

    public delegate void ForceRefreshCallback();

    public delegate void SetNoArgsDelegate();

    /// <summary>
    /// Unnumbered members continue from the previous value, so Stateless is 0, RepositoryStateless
    /// 21, RepositoryStateful 22, RepositoryVMTools 23 and RepositoryUpdate 24.
    /// </summary>
    public enum ViewEnum
    {
        Stateless,

        Stateful = 10,

        Repository = 20,

        RepositoryStateless,

        RepositoryStateful,

        RepositoryVMTools,

        RepositoryUpdate,

        Agents = 30,

        Settings = 40
    }

    public delegate void VisibleCallback(bool Visible);

    public delegate void applyGlobalSettingsDelegate();

    /// <summary>
    /// With no explicit values, members run 0 to 5 in order, so Unknown is the default.
    /// </summary>
    public enum connectStatus
    {
        Unknown,

        Reconnected,

        Connecting,

        Connected,

        Disconnected,

        ConnectionAbandoned
    }

    public delegate void drawStateCallback(int Row, vimPXE.pxefileListState state, int split, int total);

    public delegate void incLabelUploadCallback(int part, int total);

    public delegate void incProgressBarCallback(int value);

    public delegate void runDelegateWizard(ESXHost lhost);
}
