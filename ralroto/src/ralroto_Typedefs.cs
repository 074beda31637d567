/*
 * Plain data types: a swap-state flag that defaults to false, blade connection settings, and
 * pxeUser, the session record that Client extends. On pxeBladeConnectSpec the password carries
 * XmlIgnore, so XmlSerializer leaves it out of serialized output while it stays in memory.
 */
using System;
using System.Timers;
using System.Runtime.InteropServices;
using Nini.Config;

using System.Xml.Serialization;
using System.Data.SQLite;


public class pxeHostSwapLocation
{
  #region fields

  private bool _swapState;


  #endregion

  #region constructors

  public pxeHostSwapLocation()
  {
    _swapState = false;
  }

  #endregion

  #region property methods

  public bool swapState
  {
    get
    {
      return _swapState;
    }
    set
    {
      _swapState = value;
    }
  }

  #endregion
}


public class pxeBladeConnectSpec {
  public string hostName { get; set; }
  [XmlIgnore]
  public string password { get; set; }
  public uint port { get; set; }
  public bool SSL { get; set; }
  public string userName { get; set; }

}

  public class pxeUser
  {
        public Guid Guid { get; set; }
        public string ipAddress { get; set; }
        public string locale { get; set; }
        public DateTime logonTime { get; set; }
        public string userName { get; set; }

        /// <summary>
        /// enabled and API default to false when not set.
        /// </summary>
        public bool enabled { get; set; }
        public bool API { get; set; }
		
  }
