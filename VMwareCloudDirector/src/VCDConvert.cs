/*
 * Maps status and unit strings taken from server XML onto the TaskStatusType and Units enums, with
 * a fixed fallback for anything unrecognised, so neither conversion throws, whatever string it is
 * given.
 */
namespace VMwareCloudDirector
{/// <summary>
    /// Class VCDConvert
    /// </summary>
    public static class VCDConvert
    {
        /// <summary>
        /// To the task status type.
        /// </summary>
        /// <param name="status">The status.</param>
        /// <returns>TaskStatusType.</returns>
        public static TaskStatusType ToTaskStatusType(string status)
        {
            switch (status)
            {
                case "queued":
                    return TaskStatusType.queued;
                case "running":
                    return TaskStatusType.running;
                case "success":
                    return TaskStatusType.success;
                case "error":
                    return TaskStatusType.error;
            }

            // Matching is exact and case-sensitive; any other text, including null or "Queued", is
            // reported as error, which also ends the polling loop in WaitForTaskCompletion.
            return TaskStatusType.error;
        }

        /// <summary>
        /// To the units.
        /// </summary>
        /// <param name="un">The un.</param>
        /// <returns>Units.</returns>
        public static Units ToUnits(string un)
        {
            switch (un)
            {
                case "Mhz":
                    return Units.MHz;
                case "GHz":
                    return Units.GHz;
                case "MB":
                    return Units.MB;
                case "GB":
                    return Units.GB;
                case "KB":
                    return Units.KB;
            }
            // Only the listed spellings match, including "Mhz" with a lower-case h; "MHz", "TB" or
            // null all land on this MHz default.
            return Units.MHz;
        }

       
    }

       
}
