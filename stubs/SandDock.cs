// Stand-in for SandDock's docking panels. It is a stand-in: a plain Windows Forms group box that
// shows its caption and holds the panel's content.
using System.Windows.Forms;

namespace TD.SandDock
{
   public class DockControl : GroupBox
   {
   }
}
