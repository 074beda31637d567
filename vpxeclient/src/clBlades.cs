/*
 * A typed list of PXE blade systems built on CollectionBase, with lookup by position or by blade
 * GUID. load replaces the contents with the server's blade list, and update sends one blade's
 * changes to the server without touching the local list.
 */
using System;
using System.Collections.Generic;
using Nini.Util;

namespace vpxeclient
{
	public class clBlades:System.Collections.CollectionBase
	{
		//constructor
		public clBlades()
		{
		}
		public virtual vimPXE.pxeBladeSystem this[int Index]
		{
			get { return (vimPXE.pxeBladeSystem)List[Index]; }
			set { List[Index] = value; }
		}

		/// <summary>
		/// Finds the position by linear GUID search; an unknown GUID yields -1, and List[-1] throws
		/// an argument-out-of-range exception.
		/// </summary>
		public virtual vimPXE.pxeBladeSystem this[System.Guid lguid]
		{
			get { return (vimPXE.pxeBladeSystem)List[IndexOf(lguid)]; }
			set { List[IndexOf(lguid)] = value; }
		}
		public virtual vimPXE.pxeBladeSystem this[string lguid]
		{
			// The text is parsed with the Guid constructor, so text that is not a GUID throws a
			// format exception before any lookup.
			get { return (vimPXE.pxeBladeSystem)List[IndexOf(new System.Guid(lguid))]; }
			set { List[IndexOf(new System.Guid(lguid))] = value; }
		}

		public int Add(vimPXE.pxeBladeSystem lBlade)
		{
			return List.Add(lBlade);
		}

		/// <summary>
		/// Counts only blades whose state is connected, e.g. three blades with two connected give
		/// 2.
		/// </summary>
		public int countActive()
		{
			int count = 0;
			for (int i = 0; i < this.Count; i++)
			{
				if (this[i].ConnectionState == vimPXE.HostSystemConnectionState.connected)
				{ count++; }
			}
			return count;
		}

		public void Dispose()
		{
			Globals.log.Info("Dispose Blades");
			while (this.Count > 0)
			{
				List.RemoveAt(0);
			}
		}
		public bool exist(System.Guid lguid)
		{
			if (IndexOf(lguid) == -1)
				return false;
			else
				return true;

		}

		/// <summary>
		/// Returns the first match, so with duplicate GUIDs later entries are never found; returns
		/// -1 when there is no match.
		/// </summary>
		public int IndexOf(System.Guid lguid)
		{
			int index = -1;
			for (int i = 0; i < this.Count; i++)
			{
				if (this[i].GUID == lguid)
				{
					index = i;
					break;
				}
			}
			return index;
		}

		/// <summary>
		/// Clearing first makes the list mirror the server; a null array leaves it empty, and
		/// exceptions from getBlades propagate to the caller.
		/// </summary>
		public bool load()
		{
			Clear();
			vimPXE.pxeBladeSystem[] lblades = Globals.PXEManager.getBlades();
			if (lblades != null)
				for (int i = 0; i < lblades.Length; i++)
				{ List.Add(lblades[i]); }
			return true;
		}

		public void Remove(Guid guid)
		{
			int index = IndexOf(guid);
			if (index != -1)
				RemoveAt(index);
		}

		/// <summary>
		/// An invalid index is logged rather than thrown.
		/// </summary>
		public void RemoveAt(int index)
		{
			try
			{
				List.RemoveAt(index);
			}
			catch (Exception exception)
			{
				Globals.LogException(exception);
			}
		}
		/// <summary>
		/// Copies the blade references in order into a new array; on failure it logs and returns
		/// null.
		/// </summary>
		public vimPXE.pxeBladeSystem[] toArray()
		{
			try
			{
				vimPXE.pxeBladeSystem[] blades = new vimPXE.pxeBladeSystem[Count];
				for (int i=0;i<Count;i++)
				{
					blades[i]=this[i];
				}
				return blades;
			}
			catch (Exception exception)
			{
				Globals.LogException(exception);
				return null;
			}
		}
		public bool update(vimPXE.pxeBladeSystem lblade, string password)
		{
			return Globals.PXEManager.bladeUpdate(lblade, password);
		}
	}
}
