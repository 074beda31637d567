namespace TelvoVia.fsm {
    /// <summary>
    /// Shares the name Lifecycle with TelvoVia.compute.Lifecycle.
    /// </summary>
    public enum Lifecycle {
        available = 0,
        allocated = 1,
        deallocated = 2,
        repurposed = 3,
    }
}
