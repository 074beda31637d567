/*
 * Typed collection of pxeUpdateESXi entries filled from Globals.PXEManager. Entries can be looked
 * up by position, by GUID, by GUID string or by version. It also tells whether any entry of a
 * given update type exists. load clears the list and fills it again from the server, and refresh
 * wraps load so errors are not passed on. Update sends entries back to the server one at a time.
 * The indexers log failures and return null or ignore the write instead of throwing.
 */
using System;
using System.Collections;
using vimPXE;
namespace vpxeclient
{
    public class clUpdatesESXi : CollectionBase
    {
        //------------------------------------------------
        // CONSTRUCTOR
        //------------------------------------------------
        public clUpdatesESXi()
        {
        }

        //------------------------------------------------
        // PUBLIC METHODS
        //------------------------------------------------
        public virtual pxeUpdateESXi this[int Index]
        {
            // A bad index or a non-pxeUpdateESXi item is logged and gives null, so callers must
            // check for null.
            get
            {
                try
                {
                    return (pxeUpdateESXi)base.List[Index];
                }
                catch (Exception ex)
                {
                    Globals.LogException(ex);
                    return null;
                }
            }
            set
            {
                try
                {
                    base.List[Index] = value;
                }
                catch (Exception ex)
                {
                    Globals.LogException(ex);
                }
            }
        }

        /// <summary>
        /// When the GUID is absent, IndexOf returns -1 and base.List[-1] throws. The getter then
        /// returns null, and the setter only logs.
        /// </summary>
        public virtual pxeUpdateESXi this[Guid lguid]
        {
            get
            {
                try
                {
                    return (pxeUpdateESXi)base.List[this.IndexOf(lguid)];
                }
                catch (Exception ex)
                {
                    Globals.LogException(ex);
                    return null;
                }
            }
            set
            {
                try
                {
                    base.List[this.IndexOf(lguid)] = value;
                }
                catch (Exception ex)
                {
                    Globals.LogException(ex);
                }
            }
        }

        public virtual pxeUpdateESXi this[String lguid]
        {
            get
            {
                try
                {
                    // A null or malformed string makes the Guid constructor throw. That is caught
                    // and gives null, as an unknown GUID does.
                    return (pxeUpdateESXi)base.List[this.IndexOf(new Guid(lguid))];
                }
                catch (Exception ex)
                {
                    Globals.LogException(ex);
                    return null;
                }
            }
            set
            {
                try
                {
                    base.List[this.IndexOf(new Guid(lguid))] = value;
                }
                catch (Exception ex)
                {
                    Globals.LogException(ex);
                }
            }
        }

        /// <summary>
        /// An entry whose GUID is already present is rejected with -1. Otherwise the result is the
        /// new position from List.Add, for example 0 for the first entry.
        /// </summary>
        public virtual int Add(pxeUpdateESXi lVMTool)
        {
            if (this.Exist(lVMTool.GUID))
            {
                Globals.log.ErrorFormat("VMTools {0} Guid {1} Already Exist", lVMTool.property.version, lVMTool.GUID);
                return -1;
            }
            return base.List.Add(lVMTool);
        }


        /// <summary>
        /// Linear scan through the int indexer, so the cost grows with Count.
        /// </summary>
        public bool Exist(Guid lguid)
        {
            for (int ntest = 0; ntest < this.Count; ntest++)
            {
                if (this[ntest].GUID == lguid)
                    return true;
            }
            return false;
        }

        public bool existAvocentUpdates()
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].property.updateType == pxeUpdateESXiType.Avocent)
                {
                    return true;
                }
            }
            return false;
        }

        public bool existCiscoUpdates()
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].property.updateType == pxeUpdateESXiType.Cisco)
                {
                    return true;
                }
            }
            return false;
        }

        public bool existEMCUpdates()
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].property.updateType == pxeUpdateESXiType.EMC)
                {
                    return true;
                }
            }
            return false;
        }

        public bool existVMToolsUpdates()
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].property.updateType == pxeUpdateESXiType.VMTools)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// VMware entries are split by releaseType. Every non-upgrade entry counts here, and
        /// upgrade entries count only in existVMwareUpgrades.
        /// </summary>
        public bool existVMwareUpdates()
        {
            for (int i = 0; i < this.Count; i++)
            {
                if ((this[i].property.updateType == pxeUpdateESXiType.VMware) && (this[i].property.releaseType != pxeUpdateESXiReleaseType.upgrade))
                {
                    return true;
                }
            }
            return false;
        }

        public bool existVMwareUpgrades()
        {
            for (int i = 0; i < this.Count; i++)
            {
                if ((this[i].property.updateType == pxeUpdateESXiType.VMware) && (this[i].property.releaseType == pxeUpdateESXiReleaseType.upgrade))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the first entry whose version equals the string by ordinal comparison, or -1 if
        /// none does.
        /// </summary>
        public int IndexOf(String lversion)
        {
            int lndx = -1;
            for (int ntest = 0; ntest < this.Count; ntest++)
            {
                if (this[ntest].property.version == lversion)
                {
                    lndx = ntest;
                    break;
                }
            }
            return lndx;
        }

        public int IndexOf(Guid lguid)
        {
            int lndx = -1;
            for (int ntest = 0; ntest < this.Count; ntest++)
            {
                if (this[ntest].GUID == lguid)
                {
                    lndx = ntest;
                    break;
                }
            }
            return lndx;
        }

        /// <summary>
        /// Unlike Add, this does not check for a duplicate GUID.
        /// </summary>
        public virtual void Insert(int index, pxeUpdateESXi lHost)
        {
            base.List.Insert(index, lHost);
        }

        public void load()
        {
            try
            {
                // The list is cleared before the server call, so a failure leaves it empty. The
                // exception is logged and rethrown.
                this.Clear();
                Globals.log.InfoFormat("Load Hosts Update from {0}", Globals.PXEManager.Url);
                pxeUpdateESXi[] lupdates = Globals.PXEManager.getUpdatesESXi();
                // A null array from the server leaves the list empty. Entries go straight into
                // base.List, bypassing Add's duplicate check.
                if (lupdates != null)
                {
                    for (int i = 0; i < lupdates.Length; i++)
                    {
                        base.List.Add(lupdates[i]);
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Counts entries whose poolGuid matches; the result is 0 when none do.
        /// </summary>
        public int PoolCount(Guid lguid)
        {
            int lcount = 0;
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].poolGuid == lguid)
                {
                    lcount++;
                }
            }
            return (lcount);
        }

        /// <summary>
        /// A load failure is logged twice, in load and here, and is not passed to the caller.
        /// </summary>
        public void refresh()
        {
            try
            {
                this.load();
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
            }
        }

        public void Remove(String lversion)
        {
            Int32 lndx = this.IndexOf(lversion);
            if (lndx != -1)
                this.RemoveAt(lndx);
        }

        /// <summary>
        /// Unlike Remove(String), which does nothing when there is no match, this throws when the
        /// GUID is absent.
        /// </summary>
        public void Remove(Guid guid)
        {
            Int32 lndx = this.IndexOf(guid);
            if (lndx != -1)
                this.RemoveAt(lndx);
            else
                throw new IndexOutOfRangeException();
        }

        /// <summary>
        /// Sends entries in list order. An exception from any call stops the loop, and the entries
        /// before it have already been sent.
        /// </summary>
        public void Update()
        {
            for (int i = 0; i < this.Count; i++)
                Update(i);
        }

        public void Update(int index)
        {
            // For a bad index, this[index] logs and yields null, and that null is what gets passed
            // to UpdateESXiUpdate.
            Globals.PXEManager.UpdateESXiUpdate(this[index]);
        }

    }
}
