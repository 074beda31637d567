/*
 * Typed collection of pxeBackupFile objects built on CollectionBase, giving cast positional access
 * and an Add that reports where the item was stored.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using vimPXE;

namespace pelrera
{
    /// <summary>
    /// cpllection configurazione pxe
    /// </summary>
    public class pxeBackupFiles : CollectionBase
    {
        #region property
        public virtual pxeBackupFile this[int Index]
        {
            get
            {
                return (pxeBackupFile)List[Index];
            }
            set
            {
                List[Index] = value;
            }

        }


        #endregion
        #region methods
        /// <summary>
        /// Returns the index assigned by the list, which equals Count before the add.
        /// </summary>
        public virtual int Add(pxeBackupFile lHost)
        {
            return List.Add(lHost);

        }
        #endregion
    }
}
