using System;

namespace TelvoVia
{
    /// <summary>
    /// UCS error
    /// </summary>
    public class UCSerror
    {
        /// <summary>
        /// UCS error code
        /// </summary>
        public uint errorcode;
        /// <summary>
        /// UCS error description
        /// </summary>
        public string errorDescr;
        /// <summary>
        /// invocation result
        /// </summary>
        public string invocationResult;
    }

    /// <summary>
    /// UCS error (exception)
    /// </summary>
    public class UCSException : Exception
    {


        /// <summary>
        /// UCS error code
        /// </summary>
        public uint errorcode;
        /// <summary>
        /// invocation result
        /// </summary>
        public string invocationResult;

        /// <summary>
        /// Initializes a new instance of the <see cref="UCSException"/> class.
        /// </summary>
        /// <param name="lerrorcode">error code of exception.</param>
        /// <param name="lerrorDescr">error description.</param>
        public UCSException(uint lerrorcode, string lerrorDescr)
            : base(lerrorDescr)
        {
            // invocationResult is never set by either constructor.
            errorcode = lerrorcode;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UCSException"/> class.
        /// </summary>
        /// <param name="lerrorcode">error code.</param>
        /// <param name="lerrorDescr">error description.</param>
        public UCSException(string lerrorcode, string lerrorDescr)
            : base(lerrorDescr)
        {
            // A code that cannot be parsed as a uint leaves errorcode at 0. No exception escapes
            // from the constructor.
            try
            {
                errorcode = Convert.ToUInt32(lerrorcode);
            }
            catch
            {
            }
        }

    }

}
