namespace TelvoVia
{
    namespace comm
    {
        /// <summary>
        /// comm channel
        /// </summary>
        public enum Channel
        {
            /// <summary>
            /// not used -full encryption with SSL
            /// </summary>
            fullssl,
            /// <summary>
            /// non encrypted with SSL
            /// </summary>
            noencssl,
            /// <summary>
            /// non encrypted without SSL
            /// </summary>
            plain
        }
    }
}
