/*
 * Plain data holders: product about information, a host NTP setting with two server names, and one
 * installed update record. Only pxeHostNtpConfig sets starting values, making both servers empty
 * strings so that a new instance returns no null until a server is assigned.
 */
using System;
using System.Xml.Serialization;
using VimApi;
using ralroto;
using ralroto.Builds;



public class pxeAboutInfo
{

    #region fields
    public string description;

    public string name;

    public pxeVersion version;

    #endregion
}

public class pxeHostNtpConfig : Object
{
  #region fields

  private string _server0;

  private string _server1;

  #endregion

  #region constructors

  public pxeHostNtpConfig()
  {
    _server0 = string.Empty;
    _server1 = string.Empty;
  }

  #endregion

  #region property methods

  public string server0
  {
    get
    {
      return _server0;
    }
    set
    {
      _server0 = value;
    }
  }

  public string server1
  {
    get
    {
      return _server1;
    }
    set
    {
      _server1 = value;
    }
  }

  #endregion
}

public class pxeInstalledUpdate
{
    #region fields

    public string description;

    public string id;

    /// <summary>
    /// If left unset, installDate and releaseDate hold DateTime.MinValue.
    /// </summary>
    public DateTime installDate;

    public string kbUrl;

    public DateTime releaseDate;

    public string summary;

    public string vendor;

    #endregion
}
