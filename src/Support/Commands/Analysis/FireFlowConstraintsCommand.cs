/*
 * Ribbon command that ignores its parameter and runs the fire flow constraints editing action
 * taken from WaterProductActionFactory. The constructor passes all its arguments to RibbonCommand.
 */
using Syrofen.Drawing.UI.Integration.Support.Commands;
using Syrofen.Framework.Application;
using Syrofen.Framework.Windows.Forms.Application;
using Syrofen.WaterProduct.Support.Actions;

namespace Syrofen.Water.UI.Integration.Support.Commands.Analysis
{
   //===========================================================================
   public class FireFlowConstraintsCommand : RibbonCommand
   {
      public FireFlowConstraintsCommand( string name, SyrofenParentFormUIModelBase parentFormUIModel, CommandType commandType, bool useWaitCursor = true, params object[] args )
         : base( name, parentFormUIModel, commandType, useWaitCursor, args )
      {}

      //===========================================================================
      public override void Execute( object parameter )
      {
         // A new action is requested with null and true on every Execute and is run right away.
         DomainApplicationModel.GetActionFactory<WaterProductActionFactory>().GetEditFireFlowConstraintsAction( null, true ).Execute();
      }
   }
   //===========================================================================
}
