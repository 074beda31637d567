/*
 * Pairs a tab's button and view with its index. OriginalIndex and CurrentIndex both start at that
 * index, and State starts as Enabled.
 */
using System.Windows.Forms;
using VMware.CustomControls;
using VpxClientCommon;

namespace vpxeclient
{
   class TabData
   {
      public ButtonEx Button;
      public ViewEx View;
      public int OriginalIndex;
      public int CurrentIndex;
      public TabState State;

      public TabData(ButtonEx button, ViewEx view, int index)
      {
         Button = button;
         View = view;
         OriginalIndex = index;
         CurrentIndex = index;
         State = TabState.Enabled;
      }
   }
}
