/*
 * Carries the row number, hostname and GUID of a changed row to event handlers.
 */
using System;

namespace vpxeclient.Event
{
   public class RowChangeEventArgs : EventArgs
   {
      public String Hostname;

      public Guid index;

      public int Row;

      public RowChangeEventArgs(int lRow, String lHostname, Guid lindex)
      {
         index = lindex;
         Hostname = lHostname;
         Row = lRow;
      }
   }
}
