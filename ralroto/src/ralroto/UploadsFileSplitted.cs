using System;
using System.Collections;

using System.Security.Cryptography;

namespace ralroto
{
    /// <summary>
    /// Summary description for Uploads.
    /// </summary>
    public class UploadsFileSplitted : System.Collections.CollectionBase
    {
        /// <summary>
        /// Any failed lookup, such as an index out of range, returns null instead of throwing.
        /// </summary>
        public virtual pxeUploadFileSplitted this[int Index]
        {
            //  Returns the entry from the on-screen Updates collection that has the ID specified by the Index parameter.
            get
            {
                try
                {
                    return (pxeUploadFileSplitted)(List[Index]);
                }
                catch
                {
                    return null;
                }
            }
            set
            {
                //  Replaces the item from the on-screen Updates collection that has the ID specified by the Index parameter.
                List[Index] = value;
            }
        }

        /// <summary>
        /// An unknown guid makes IndexOf return -1, so the List access throws instead of returning
        /// null.
        /// </summary>
        public virtual pxeUploadFileSplitted this[System.Guid lguid]
        {
            //  Returns the entry from the on-screen Updates collection that has the ID specified by the Index parameter.
            get
            {
                return (pxeUploadFileSplitted)(List[IndexOf(lguid)]);
            }
            set
            {
                //  Replaces the item from the on-screen Updates collection that has the ID specified by the Index parameter.
                List[IndexOf(lguid)] = value;
            }
        }

        //  Adds a new entry to the on-screen Updates collection.
        public virtual int Add(pxeUploadFileSplitted lUpdate)
        {
            //  Adds a new entry to the on-screen Updates collection.

            if (IndexOf(lUpdate.ClientGUID) == -1)
            {
                //  Uses the .NET List to add a new entry to the collection.
                return List.Add(lUpdate);
            }
            else
            {
                // Entries are unique by ClientGUID; a duplicate is refused with -1 and nothing is
                // added.
                return -1;
            }
        }


        //  Removes all items from the on-screen Updates collection.
        public new void Clear()
        {
            //  Removes all items from the on-screen Updates collection.

            //  Uses the .NET List to remove all items from the collection.
            List.Clear();
        }

        public bool Contain(Guid lguid)
        {
            if (IndexOf(lguid) == -1)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Walks backwards so that RemoveAt does not shift indexes that have not been visited yet.
        /// Each entry is disposed with false before it is removed.
        /// </summary>
        public void Dispose()
        {
            Globals.log.Info("Dispose Uploads ");

            for (int i = this.Count - 1; i >= 0; i--)
            {
                this[i].Dispose(false);
                List.RemoveAt(i);
            }
        }

        /// <summary>
        /// Does the same check as Contain(Guid) with its own copy of the loop.
        /// </summary>
        public bool exist(Guid lguid)
        {
            int index = -1;

            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].ClientGUID == lguid)
                {
                    index = i;
                    break;
                }
            }

            if (index == -1)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        //  Returns the collection index value of the Updates collection entry that matches the ID number specified by the NewUpdateID parameter.
        public int IndexOf(Guid lguid)
        {
            //  Returns the collection index value of the on-screen Updates
            //  collection entry that matches the ID number specified by the
            //  NewUpdateID parameter.

            //  The function should return -1 if there are no collection
            //  entries or the ID number isn't found.

            int index = -1;

            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].ClientGUID == lguid)
                {
                    index = i;
                    break;
                }
            }

            return index;
        }

        //  Inserts a new entry into the on-screen Updates collection.
        public virtual void Insert(int index, pxeUploadFileSplitted lUpdate)
        {
            //  Inserts a new entry into the on-screen Updates collection.

            //  Uses the .NET List to insert a new item into the collection.
            List.Insert(index, lUpdate);
        }

        /// <summary>
        /// An unknown guid passes -1 to RemoveAt, which throws.
        /// </summary>
        public void Remove(Guid lguid)
        {
            this.RemoveAt(this.IndexOf(lguid));
        }

        /// <summary>
        /// Disposes the entry with the success flag and then removes it. An unknown guid does
        /// nothing; any exception is logged and rethrown.
        /// </summary>
        public void Remove(Guid lguid, bool success)
        {
            try
            {
                int index = IndexOf(lguid);
                if (index != -1)
                {
                    this[index].Dispose(success);
                    RemoveAt(index);
                }
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                throw ex;
            }
        }


        /// <summary>
        /// Returns a snapshot copy, or null if copying throws.
        /// </summary>
        public pxeUploadFileSplitted[] toArray()
        {
            try
            {
                pxeUploadFileSplitted[] rArray = new pxeUploadFileSplitted[Count];

                for (int i = 0; i < Count; i++)
                {
                    rArray[i] = this[i];
                }
                return rArray;
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                return null;
            }
        }
    }
}
