using System;
using System.Collections;
using System.Collections.Generic;

namespace ralroto
{
   
    public class clBlades: CollectionBase 
    {
        public clBlades()
        {
        }

        /// <summary>
        /// Returns from Collection bladeIndex of Blade
        /// </summary>
        public virtual Blade this[int Index]
        {
            // Throws on an out-of-range index, unlike clUpdates.
            get { return (Blade)(List[Index]); }
            set { List[Index] = value; }
        }

        /// <summary>
        /// Get Blade by GUID
        /// </summary>
        public virtual Blade this[Guid lguid]
        {
            // An unknown GUID gives index -1 and List throws ArgumentOutOfRangeException.
            get { return (Blade)(List[IndexOf(lguid)]); }
            set { List[IndexOf(lguid)] = value; }
        }

        /// <summary>
        /// Get Blade by string of GUID
        /// </summary>
        public virtual Blade this[string lguid]
        {
            // Throws FormatException when the string is not a GUID.
            get { return (Blade)(List[IndexOf(new Guid(lguid))]); }
            set { List[IndexOf(new Guid(lguid))] = value; }
        }

        /// <returns>int value of Index</returns>
        public int Add(pxeBladeSystem lBlade)
        {
            int retu = List.Add(new Blade(lBlade));
            if (retu> -1)
            {
                Globals.DBSQL.bladeAdd(lBlade);
            }
            return retu;
        }

        /// <summary>
        /// Release all resources
        /// </summary>
        public void Dispose()
        {
            Globals.log.Info("Dispose Blades");   
            // Removes from the end so the indices still to visit do not shift. Uses List.RemoveAt
            // directly, so the DB rows are kept.
            for (int x = Count - 1; x >= 0; x--)
            {
                    List.RemoveAt(x);

            }
        }

        /// <summary>
        /// returns true if exist Blade in collection with the GUID provided
        /// </summary>
        /// <param name="lguid"></param>
        /// <returns>bool</returns>
        public bool exist(Guid lguid)
        {
            return (IndexOf(lguid) != -1);
        }
        /// <summary>
        /// look for Blade by GUID val and retrun index when Blade was found or -1 if not was not found
        /// </summary>
        /// <param name="lguid">GUID to look for </param>
        /// <returns>int with bladeIndex or -1 if Blade Doesnt exist with that GUID</returns>
        public int IndexOf(Guid lguid)
        {
            int lblade1 = -1;
            for (int x=0;x<Count;x++)
            {
                if (this[x].GUID == lguid)
                {lblade1 = x;break;}
            }
            return lblade1;
        }

        /// <summary>
        /// Create a Collection Blade from DB and store it collection
        /// </summary>
        /// <returns>bool</returns>
        public bool load()
        {
            Clear();
            List<pxeBladeSystem> lBlades = Globals.DBSQL.bladeLoad();
            if (lBlades != null)
            {
                for (int x = 0; x < lBlades.Count; x++)
                {
                    List.Add(new Blade(lBlades[x]));
                }
            }
            return true;
        }

        public void Remove(Guid guid)
        {
            int idx = IndexOf(guid);
            if (idx != -1) RemoveAt(idx);
        }
        /// <summary>
        /// Remove this Blade from DB and Collection
        /// </summary>
        public new void RemoveAt(int index)
        {
            try
            {
                Globals.DBSQL.bladeRemove(this[index].GUID);
                this[index].Enabled = false;
                List.RemoveAt(index);
            }
            catch (Exception e)
            {
                Globals.LogException(e);
            }
        }

        public pxeBladeSystem[] toArray()
        {
            try
            {
                pxeBladeSystem[] lblades = new pxeBladeSystem[Count];
                for (int x = 0; x < Count; x++)
                    lblades[x] = this[x].ToPxeBlade();
                return lblades;
            }
            catch (Exception e)
            {
                Globals.LogException(e);
                return null;
            }
        }

        /// <summary>
        /// Throws when the GUID is unknown. Only the note, connection spec, enabled flag and name
        /// are copied.
        /// </summary>
        public bool update(pxeBladeSystem lblade)
        {
            Blade lblade1= this[lblade.GUID];
            lblade1.Note = lblade.Note;
            lblade1.connectSpec = lblade.connectSpec;
            lblade1.Enabled = lblade.Enabled;
            lblade1.name = lblade.name;
            return Globals.DBSQL.bladeUpdate(lblade1);            
        }
    }
}
