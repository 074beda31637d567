using System;
using log4net;
using pxeutil;
using vimPXE;

namespace pelrera.Hosts
{
  /// <summary>
  /// Adds a parsed IP address to the network settings received from the web service.
  /// </summary>
  public class HostNetworkConfig : pxeHostNetworkConfigTemplate
  {
    public System.Net.IPAddress ipAddress;



    /// <summary>
    /// Copies the template fields one by one. If input.ipAddress does not parse, TryParse leaves
    /// ipAddress null and the conversion still succeeds.
    /// </summary>
    public static implicit operator HostNetworkConfig(pxeHostNetworkConfig input) {
      HostNetworkConfig output = new HostNetworkConfig();
      output.defaultGateway = input.defaultGateway ;
      output.dhcp = input.dhcp ;
      output.server0 = input.server0 ;
      output.server1 = input.server1 ;
      output.subnetMask = input.subnetMask ;
      System.Net.IPAddress.TryParse(input.ipAddress,out output.ipAddress);
      return output ;
    }

  }

  /// <summary>
  /// Class HostFields describes a host to DD, each Host have associated these parameters
  /// </summary>
  public class HostFields
  {
    public HostNetworkConfig        networkConfig;
    protected pxeutil.MacAddr _MACvmnic0;
    protected pxeutil.MacAddr _MACvmnic1;
    private pxeAnaconda       _Anaconda;
    private System.Guid       _BackupGUID;
    private pxeBootMode       _bootMode;
    private System.Guid       _buildGUID;
    private System.Guid       _GUID;
    private string            _Hostname;
    private pxeInstallationType _installationType;
    private System.Guid       _vmToolsGUID;

    /// <summary>
    /// Create a new HostFeilds object with a given Guid
    /// </summary>
    /// <param name="g"></param>
    public HostFields(System.Guid g)
    {
      // Hostname starts empty rather than null, so domainName and shortName work before any
      // update.
      _GUID = g;
      _Hostname = String.Empty;
      _MACvmnic0 = new MacAddr();
      _MACvmnic1 = new MacAddr();



    }

    /// <summary>
    /// Unlike the Guid constructor, every field, including GUID, comes from the web service record.
    /// Fields this update never reaches keep their default values.
    /// </summary>
    public HostFields(pxeHostFields lhost) {
      UpdateFromWebService(lhost);
    }


    public pxeAnaconda Anaconda
    {
      get { return _Anaconda; }
      set { _Anaconda = value; }
    }


    /// <summary>
    /// The Guid of a BareMetal backup associated this host
    /// </summary>
    public virtual System.Guid BackupGUID
    {
      // The setter only logs. It uses fullyQualifiedDomainName, so Hostname should be set before
      // this property.
      get { return _BackupGUID; }
      set
      {
        if (value != Guid.Empty)
        {
          Globals.log.InfoFormat("Host {0} has associated State Save Guid:{1}", fullyQualifiedDomainName, value.ToString());
        }
        else
        {
          Globals.log.InfoFormat("Host {0} has no associated State Save ", fullyQualifiedDomainName);
        }
        _BackupGUID = value;
      }
    }

    /// <summary>
    /// The bootMode for this host could be Normal, PreOs, Shell, Build.....
    /// </summary>
    public pxeBootMode bootMode
    {
      get { return _bootMode; }
      set { _bootMode = value; }
    }
    /// <summary>
    /// The Guid of a DD build associated this host
    /// </summary>
    public virtual System.Guid buildGUID
    {
      get { return _buildGUID; }
      set
      {
        // The build lookup is only for the log line. If it throws anything other than
        // IndexOutOfRangeException, the Guid is not stored and the exception reaches the caller.
        try
        { Globals.log.InfoFormat("Host {0} has associated build Name:{1} Build:{2} Guid:{3}", this.fullyQualifiedDomainName, Globals.Build[value].name, Globals.Build[value].ToString(), value.ToString()); }
        catch(IndexOutOfRangeException) {
          Globals.log.Error("Build missing");
        }
        _buildGUID = value;
      }
    }
    /// <summary>
    /// Derived from Hostname
    /// </summary>
    public string domainName
    {
      get
      {
        // For "host1.example.com" this returns "example.com". With no dot it returns an empty
        // string.
        int i = Hostname.IndexOf('.');
        if (i != -1)
          return Hostname.Substring(i + 1);
        return String.Empty;
      }
    }

    /// <summary>
    /// return the same of Hostname
    /// </summary>
    public string fullyQualifiedDomainName
    {
      get
      {
        return Hostname;
      }
    }


    /// <summary>
    /// The GUID of the host, this is internal identifier not MoRef
    /// </summary>
    public System.Guid GUID
    {
      get { return this._GUID; }
      protected set { this._GUID = value; }
    }

    /// <summary>
    /// FQDN name
    /// </summary>
    public string Hostname
    {
      get { return _Hostname; }
      set { _Hostname = value; }
    }

    /// <summary>
    /// Instanllation type, Anacanda (Server/ESX)  Ubuntu, ESX_ANACONDA or BareMetal
    /// </summary>
    public pxeInstallationType installationType
    {
      get { return _installationType; }
      set { _installationType = value; }
    }


    /// <summary>
    /// First Mac Address avaible.
    /// </summary>
    public virtual pxeutil.MacAddr MACvmnic0
    {
      get
      {
        return _MACvmnic0;
      }
      set
      {
        _MACvmnic0 = value;
      }
    }

    /// <summary>
    /// Second Mac Address avaible.
    /// </summary>
    public virtual pxeutil.MacAddr MACvmnic1
    {
      get
      {
        return _MACvmnic1;
      }
      set
      {
        _MACvmnic1 = value;
      }
    }

    /// <summary>
    /// Derived from Hostname, return only the non qualified name
    /// </summary>
    public string shortName
    {
      get
      {
        // For "host1.example.com" this returns "host1". With no dot the whole Hostname is
        // returned.
        int i = Hostname.IndexOf('.');
        if (i != -1)
          return Hostname.Substring(0, i);
        return Hostname;
      }
    }

    /// <summary>
    /// Guid associated with a vmTools package
    /// </summary>
    public virtual System.Guid vmToolsGUID
    {
      get { return _vmToolsGUID; }
      set
      {
        // Every exception from the lookup is caught here, so the Guid is always stored.
        try
        { Globals.log.InfoFormat("Host {0} has associated vmTools Version:{1} Guid:{2}", this.fullyQualifiedDomainName, Globals.VMTools[value].version, value.ToString()); }
        catch (IndexOutOfRangeException)
        { Globals.log.Error("VMtools missing"); }
        catch (Exception e) { Globals.LogException(e); }
        _vmToolsGUID = value;
      }
    }

    /// <summary>
    /// Returns false on any exception. Fields assigned before the failure keep their new values and
    /// are not rolled back. Hostname is set before the Guid properties because their setters log
    /// the host name.
    /// </summary>
    public bool UpdateFromWebService(pxeHostFields lhost)
    {
      try
      {
        //What to do next? Ubuntu or Anaconda?
        installationType = lhost.installationType ;
        //dns Name
        Hostname = lhost.Hostname ;
        //Guid of the build associated (or boot order)
        buildGUID = lhost.buildGUID ;

        // BackupGUID and vmToolsGUID change only for stateless installs. Other install types keep
        // the values they already had.
        if (installationType == pxeInstallationType.stateless)
        {

          //Guid of the state associated (if preset)
          BackupGUID = lhost.BackupGUID ;
          // setup vmtools Guid to be uploaded if vmtools are not already installed
          vmToolsGUID = lhost.vmToolGuid ;
        }

        // The cast calls the implicit conversion above, which parses the IP address.
        networkConfig = (HostNetworkConfig) lhost.networkConfig ;


        GUID = lhost.GUID ;

        MACvmnic0 = (MacAddr)lhost.MACvmnic0;
        MACvmnic1 = (MacAddr)lhost.MACvmnic1;

        bootMode = lhost.bootMode;

        Anaconda = lhost.Anaconda ;


        return true;
      }
      catch (Exception e)
      {
        Globals.LogException(e);
        return false;
      }
    }
  }
}
