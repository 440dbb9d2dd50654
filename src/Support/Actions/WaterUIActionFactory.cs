/*
 * Extends WaterProductActionFactory with one factory method for the CONNECT HDF export action,
 * passing both constructor arguments to the base.
 */
using Syrofen.Framework.Support;
using Syrofen.Drawing.Control.Support;
using Syrofen.Water.Forms.Application;
using Syrofen.WaterProduct.Support.Actions;
using Syrofen.Water.UI.Integration.Support.Actions.CONNECT;

namespace Syrofen.Water.UI.Integration.Support.Actions
{
   public class WaterUIActionFactory : WaterProductActionFactory
   {
      public WaterUIActionFactory( IQueryGraphicalApplicationState queryApplicationState, WaterEditorFormModelFactory waterFormModelFactory ) : base( queryApplicationState, waterFormModelFactory )
      {
      }

      public CONNECTExportHDFAction CONNECTExportHDF()
      {
         // A new action is built on each call, with the query state taken from
         // GetQueryApplicationState.
         return ( new CONNECTExportHDFAction( GetQueryApplicationState<IQueryApplicationState>() ) );
      }
   }
}
