namespace vpxeclient
{
    /// <summary>
    /// One vmkernel adapter of a host profile: its name, address and netmask as text.
    /// </summary>
    public class ipProfile
    {
        public string name = string.Empty;
        public string ip = string.Empty;
        public string mask = string.Empty;
    }
}
