using System.Net;
using System.Net.Sockets;
using pxeutil;


namespace pelrera
{

  public class WOLClass : UdpClient
  {
    //This is our actual packet...
    private byte[] bytes;
    private int _ByteSize = 1024;

    // creates actual bytes for magic packet
    public WOLClass(MacAddr mMac)
    {
      // Connect must come first: SetClientToBrodcastMode does nothing until the client is Active.
      Connect(new IPAddress(0xffffffff), 12287);
      SetClientToBrodcastMode();

      int counter = 0;
      //buffer to be send
      bytes = new byte[ByteSize];
      //first 6 bytes should be 0xFF
      for (int y = 0; y < 6; y++)
        bytes[counter++] = 0xFF;
      //now repeate MAC 16 times
      for (int y = 0; y < 16; y++)
      {
        bytes[counter++] = mMac.FirstByte;
        bytes[counter++] = mMac.SecondByte;
        bytes[counter++] = mMac.ThirdByte;
        bytes[counter++] = mMac.FourthByte;
        bytes[counter++] = mMac.FifthByte;
        bytes[counter++] = mMac.SixthByte;
      }
    }


    public int ByteSize
    {
      get { return _ByteSize; }
      set { _ByteSize = value; }
    }
    /// <summary>
    /// Destroy this object
    /// </summary>
    public void Dispose() {
      Close() ;
      bytes = null;
    }
    /// <summary>
    /// Send the Magic packet
    /// </summary>
    /// <returns></returns>
    public int Send()
    {
      // Returns 0 without sending if the client is not connected.
      if (Active)
        return Send(bytes, bytes.Length);
      return 0;
    }

    public void SetClientToBrodcastMode()
    {
      if (Active)
        // Allow to send brodcast packet
        Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);
    }
  }
}
