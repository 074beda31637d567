/*
 * Keeps a typed collection of vimPXE.pxeVCD objects that can be looked up by position or by GUID.
 * load replaces the contents with what Globals.PXEManager.getVDCs returns, and update sends a
 * single item back through the same manager. GUID lookups, exist and Remove all depend on
 * IndexOf's linear scan. Removal and array-copy errors are logged through Globals.LogException
 * instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Xml.XPath;


namespace vpxeclient
{
    public class clVCD : CollectionBase
    {
        public clVCD()
        {
        }


        public virtual vimPXE.pxeVCD this[int Index]
        {
            get { return (vimPXE.pxeVCD)List[Index]; }
            set { List[Index] = value; }
        }

        /// <summary>
        /// The GUID must already be in the list; otherwise IndexOf gives -1, and indexing the list
        /// with -1 throws.
        /// </summary>
        public virtual vimPXE.pxeVCD this[Guid lguid]
        {
            get { return (vimPXE.pxeVCD)List[IndexOf(lguid)]; }
            set { List[IndexOf(lguid)] = value; }
        }

       

        #region Collection implementation

        public int Add(vimPXE.pxeVCD lVCD)
        {
            return List.Add(lVCD);
        }

     

        /// <summary>
        /// Removes items starting from the end so that the remaining indices stay valid; the items
        /// themselves are not disposed.
        /// </summary>
        public void Dispose()
        {
            Globals.log.Info("Dispose VCD");
             for (int i = this.Count - 1; i >= 0; i--)
                 this.List.RemoveAt(i);
        }



        public bool exist(Guid lguid)
        {
            return (IndexOf(lguid) == -1 ? false : true);
        }

        /// <summary>
        /// Returns the position of the first item whose GUID matches, or -1 when there is none,
        /// including when the list is empty.
        /// </summary>
        public int IndexOf(Guid lguid)
        {
            int result = -1;
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].GUID == lguid)
                { result = i; break; }
            }
            return result;
        }
        #endregion


        #region Manager pxe VDC

        /// <summary>
        /// Clears the list before filling it, so a null result from the manager leaves the
        /// collection empty; the method returns true in every case.
        /// </summary>
        public bool load()
        {
            Clear();
            vimPXE.pxeVCD[] lVCDs = Globals.PXEManager.getVDCs();
            if (lVCDs != null)
            {
                for (int i = 0; i < lVCDs.Length; i++)
                {
                    List.Add(lVCDs[i]);    
                }
                    
            }
            return true;
        }
    


        public void Remove(Guid guid)
        {
           
                // An unknown GUID leaves the list unchanged.
                int index = IndexOf(guid);
                if (index != -1)
                {
                    RemoveAt(index);
                }
          
        }

        public void RemoveAt(int index)
        {
            // An invalid index is logged and otherwise ignored.
            try
            {
                
                this.List.RemoveAt(index);
            }
            catch (Exception e)
            {
                Globals.LogException(e);
            }
        }

        public vimPXE.pxeVCD[] toArray()
        {
           
                try
                {
                    // The array is a snapshot in list order; later changes to the collection do
                    // not affect it.
                    vimPXE.pxeVCD[] lData = new vimPXE.pxeVCD[this.Count];
                    for (int i = 0; i < this.Count; i++)
                        lData[i] = this[i];

                    return lData;
                }
                catch (Exception e)
                {
                    Globals.LogException(e);
                    return null;

                }
           
        }


        public bool update(vimPXE.pxeVCD lvcd, string password)
        {
          
                return Globals.PXEManager.vcdUpdate(lvcd, password);
         
        }
               

        #endregion
    }
}
