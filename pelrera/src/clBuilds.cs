/*
 * Holds the agent's clBuild objects in a CollectionBase list and looks them up by position or by
 * GUID. Builds arrive through load, which fetches pxeHostBuild records from Globals.PXEManager and
 * converts each one, and each Add first prepares the PXE file structure for the build's
 * MajorVersion. loadBuildsFiles then loads files only for builds that Globals.Hosts reports in
 * use. Remove unloads a build before dropping it, while Dispose only empties the list.
 */
using System;
using System.Collections;
using System.IO;
using System.Net.Sockets;
using vimPXE;

namespace pelrera
{
	public class clBuilds : CollectionBase
	{
        //COLLECTION FUNCTIONS

        /// <summary>
        /// Constructor
        /// </summary>
		public clBuilds()
		{
		}


        public virtual pelrera.clBuild this[int Index]
        {
            get { return (clBuild)this.List[Index];
            } 
            set { this.List[Index]= value;
            }
        }

        /// <summary>
        /// Linear search by GUID; both get and set throw IndexOutOfRangeException when no build
        /// matches, so this setter can only replace an existing entry and never adds one.
        /// </summary>
        public virtual pelrera.clBuild this[System.Guid lguid]
		{	
            get 
            { 
                for (int i=0;i<Count;i++)
                    if (this[i].GUID==lguid)
                        return ((pelrera.clBuild)this.List[i]);
                throw new System.IndexOutOfRangeException();
            }
            set 
            {
				for (int i=0;i<Count;i++)
                    if (this[i].GUID==lguid)
                    {
						this.List[i]=value;
                        return;
                    }
                throw new System.IndexOutOfRangeException();
			}
		}

        /// <summary>
        /// The string is parsed as a Guid, so a malformed string throws FormatException; an unknown
        /// GUID makes IndexOf return -1, which the underlying list rejects with
        /// ArgumentOutOfRangeException.
        /// </summary>
        public virtual pelrera.clBuild this[String lguid]
        {
            get
            {
                return ((pelrera.clBuild)this.List[this.IndexOf(new System.Guid(lguid))]);
            }
            set
            {
                this.List[this.IndexOf(new System.Guid(lguid))] = value;            
            }
        }


        public int Add(clBuild lbuild)
        {
            // The PXE directory structure for the build's major version is prepared before the
            // build is stored; the return value is the new index.
            Settings.CreatePXESFileStructure(lbuild.MajorVersion);
            return this.List.Add(lbuild);
        }


        public int Add(vimPXE.pxeHostBuild lbuild)
        {
            try
            {
                // Failures in conversion or storage are logged and reported as -1 instead of an
                // index.
                return this.Add(new clBuild().FrompxeHostBuild(lbuild));
            } catch (Exception ex)
            {
                Globals.LogException(ex);
                return -1;
            }
            
        }



        public new void Dispose()
        {
            Globals.log.Info("Dispose Build ");

            // Removing from the end keeps the remaining indexes from shifting; unlike Remove,
            // builds are not unloaded here.
            for (int i = Count - 1; i >= 0; i--)
            {
                this.List.RemoveAt(i);
            }
        }

        /// <summary>
        /// Tells if a build exist
        /// </summary>
        /// <param name="lguid">Guid of the build</param>
        /// <returns></returns>
        public bool Exist(System.Guid lguid)
        {
            return (IndexOf(lguid) != -1);
        }

        /// <summary>
        /// Return index of build identify with available Guid
        /// </summary>
        /// <param name="lguid"></param>
        /// <returns></returns> 
        public int IndexOf(System.Guid lguid)
        {
            // The first matching build wins, and -1 means not found, which Exist and Remove rely
            // on.
            int result = -1;
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].GUID == lguid)
                {
                    result = i;
                    break;
                }
            }
            return result;	
        }

        public void load()
        {
            try
            {
                // New builds are appended to the current contents; a null result leaves the
                // collection unchanged.
                pxeHostBuild[] lbd = Globals.PXEManager.getBuilds();
                if (lbd != null)
                {
                    foreach (pxeHostBuild pxehstbld in lbd)

                    {
                        this.Add(pxehstbld);
                    }
                    // The count covers every record fetched, including any whose Add returned -1.
                    Globals.log.InfoFormat("Loaded {0} Builds", lbd.Length);
                }
                
            } catch (Exception ex)
            {
                Globals.LogException(ex);
            }

            
        }

        public void loadBuildsFiles()
        {
            try
            {
                // The builds folder under the repository must exist before any build loads its
                // files.
                Settings.CheckDir(Path.Combine(Settings.RepositoryDirectory, "builds"));

                for (int x = 0; x < this.Count; x++)
                {
                    // Only builds that some host uses have their files loaded.
                    if (Globals.Hosts.BuildInUse(this[x].GUID))
                    {
                        this[x].loadBuildFiles();
                    }
                }
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
            }


        }

        public void Remove(System.Guid lguid)
        {
            int i=this.IndexOf (lguid);

            // An unknown GUID is ignored; a build that is found is unloaded before it is removed.
            if (i != -1)
            {
                this[i].unload();
                this.RemoveAt(i);
            }
        }

	}
}
