/*
 * Holds pending pxeUpdate items for one agent, and every access locks on the collection instance.
 * As a result, toArray(true) copies and empties the list in one step, and no Add can land between
 * the copy and the clear.
 */
using System;
using System.Collections;

namespace ralroto
{
    public class clUpdates:CollectionBase
    {
        public virtual pxeUpdate this[int Index]
        {
            get
            {
                try
                {
                    // The lock is re-entrant, so toArray can call this indexer while already
                    // holding it. An index out of range yields null rather than an exception.
                    lock (this)
                        return (pxeUpdate)(List[Index]);
                }
                catch
                {
                    return null;
                }
            }
            set
            {
                lock (this)
                    List[Index] = value;
            }
        }

        public bool Add(pxeUpdate lUpdate)
        {
            try
            {
                lock (this)
                {
                    List.Add(lUpdate);
                    return true;
                }
            }
            catch (Exception e)
            {
                // A failed add is logged and reported as false rather than thrown.
                Globals.LogException(e);
                return false;
            }
        }

        public void Clear()
        {
            lock (this)
                List.Clear();
        }

        public pxeUpdate[] toArray(bool clear)
        {
            try
            {
                lock (this)
                {
                    // Count is read under the same lock as the copy, so the array size matches the
                    // items copied.
                    pxeUpdate[] pxeUpdates = new pxeUpdate[Count];

                    for (int x = 0; x < Count; x++)
                        pxeUpdates[x] = this[x];
                    // Clearing here, inside the lock, lets a caller drain the queue with one call.
                    if (clear) List.Clear();
                    return pxeUpdates;
                }
            }
            catch (Exception e)
            {
                Globals.LogException(e);
                return null;
            }
        }
    }
}
