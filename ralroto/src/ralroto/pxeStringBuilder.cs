/*
 * Each append stamps the current time, adds the text, copies the whole buffer into the host's
 * status message, and then trims the start once the buffer grows past the warning size. EoLN adds
 * a bare line break without a stamp or publish, and clean() starts over with an empty buffer of
 * the configured sizes.
 */
namespace ralroto
{
    using System;
    using System.Text;

    /// <summary>
    /// Bounded text log that mirrors its content on the host status message
    /// </summary>
    public class pxeStringBuilder
    {
        #region Fields

        /// <summary>
        /// Number of characters cut from the start on each trim; the constructor sets 1024, and
        /// because the field is public it can be changed later.
        /// </summary>
        public int removeItem;
        private int capacity;
        private ESXHost host;
        private int maxCapacity;
        private StringBuilder str;
        private int warning;

        #endregion

        #region Constructors

        /// <summary>
        /// capacity and maxCapacity go to the StringBuilder constructor; an append that would pass
        /// maxCapacity throws ArgumentOutOfRangeException.
        /// </summary>
        public pxeStringBuilder(int lcapacity, int lmaxCapacity, int lwarning, ESXHost lhost)
        {
            this.capacity = lcapacity;
            this.maxCapacity = lmaxCapacity;
            this.warning = lwarning;
            clean();
            this.host = lhost;
            this.removeItem = 1024;
        }

        #endregion

        #region Methods

        public StringBuilder AppendFormat(string format, object arg0)
        {
            // Time stamp
            str.AppendFormat("{0} - ", DateTime.Now);
            str.AppendFormat(format, arg0);
            publish();
            return str;
        }

        public StringBuilder AppendFormat(string format, params object[] args)
        {
            // Time stamp
            str.AppendFormat("{0} - ", DateTime.Now);
            str.AppendFormat(format, args);
            publish();
            return str;
        }

        public StringBuilder AppendLine(string value)
        {
            // Time stamp
            str.AppendFormat("{0} - ", DateTime.Now);
            str.AppendLine(value);
            publish();
            return str;
        }

        public void clean()
        {
            str = new StringBuilder(capacity, maxCapacity);
        }

        public StringBuilder EoLN()
        {
            str.AppendLine();
            return str;
        }

        /// <summary>
        /// The status is set before trimming, so it can show up to one full append above warning.
        /// Example: with warning 4000, removeItem 1024 and length 4100, the host shows all 4100
        /// characters, then 3076 are kept. The cut counts characters, so it can split a line.
        /// </summary>
        private void publish()
        {
            // Show the text on the host status
            host.hostStatus.message = str.ToString();
            // Drop the oldest text when the warning size is reached
            if (str.Length > warning)
            {
                str.Remove(0, removeItem);
            }
        }

        #endregion
    }
}
