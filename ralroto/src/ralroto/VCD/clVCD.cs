/*
 * Keeps vcd wrappers for pxeVCD records in step with the database through Globals.DBSQL. Add
 * stores the record first and wraps it only on success, and load rebuilds the wrappers from the
 * database. RemoveAt deletes the database row before it disables and drops the wrapper. Lookups
 * scan linearly by GUID and return the first match or -1.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;

namespace ralroto.VCD
{
        public class clVCD
        : System.Collections.CollectionBase
        {
            public clVCD() { }
            public virtual vcd this[Int32 Index]
            {
                get
                {
                    return ((vcd)List[Index]);
                }
                set
                {
                    List[Index] = value;
                }
            }

            public virtual vcd this[Guid lguid]
            {
                get
                {
                    return ((vcd)List[IndexOf(lguid)]);
                }
                set
                {
                    List[IndexOf(lguid)] = value;
                }
            }

            /// <summary>
            /// Returns 1 on success rather than the list index. It returns -1 when VCDAdd returns
            /// false, and the list is then unchanged.
            /// </summary>
            public virtual int Add(pxeVCD lVCD)
            {
               if (Globals.DBSQL.VCDAdd(lVCD))
                {
                    vcd vcder = new vcd(lVCD);
                   
                    List.Add(vcder);
                    return 1;
                }
                else
                {
                    return -1;
                }
            }

            public bool Contain(Guid lguid)
            {
                return (IndexOf(lguid) != -1);
            }

            public pxeVCD[] ConvertToArray()
            {
                pxeVCD[] vcds = new pxeVCD[Count];
                // The array keeps list order, with one toPXEVCD result per wrapper.
                for (int i = 0; i < Count; i++)
                {
                    vcds[i] = this[i].toPXEVCD();
                }
                return vcds;
            }

            public bool exist(Guid lguid)
            {
                return (IndexOf(lguid) != -1);
            }

            public int IndexOf(Guid lguid)
            {
                int i;
                int index = -1;
                for (i = 0; i < Count; i++)
                {
                    if (this[i].GUID == lguid)
                    {
                        index = i;
                        break;
                    }
                }
                return index;
            }

            public void load()
            {
                // Clear empties only the list. The loaded records are wrapped and added through
                // List.Add, so they are not stored again. A null result from VCDLoad leaves the
                // list empty.
                Clear();
                
            List<pxeVCD> vcds = Globals.DBSQL.VCDLoad();
            if (vcds != null)
            {
                for (int i = 0; i < vcds.Count; i++)
                {
                    vcd newVcd = new vcd(vcds[i]);
                    List.Add(newVcd);
                }
            }

            }

            public void Remove(Guid guid)
            {
                int index = IndexOf(guid);
                // A GUID that is not present throws IndexOutOfRangeException.
                if (index != -1) { RemoveAt(index); }
                else { throw new IndexOutOfRangeException(); }
            }



            public void RemoveAt(Int32 index)
            {
                try
                {
                // When VCDRemove returns -1, the wrapper stays in the list and stays enabled.
                // Otherwise Enabled is set to false before the wrapper leaves the list.
                if (Globals.DBSQL.VCDRemove(this[index].GUID) != -1)
                    {
                        this[index].Enabled = false;
                        List.RemoveAt(index);
                    }
                }
                catch (IndexOutOfRangeException r_err)
                {
                    Globals.LogException(r_err);
                    throw new IndexOutOfRangeException();
                }
                catch (Exception err)
                {
                    // Other exceptions are logged and not rethrown.
                    Globals.LogException(err);
                }
            }

           
        }

    }
