/*
 * Ribbon command that asks the parent form's UI model to run its command type, passing the current
 * drawing's GetMetafileFromBoundsCallback as the argument.
 */
using Syrofen.Drawing.Domain;
using Syrofen.Drawing.UI.Integration.Support.Commands;
using Syrofen.Framework.Application;
using Syrofen.Framework.Windows.Forms.Application;

namespace Syrofen.Water.UI.Integration.Support.Commands.Analysis
{
   //===========================================================================
   public class FlushingManagerCommand : RibbonCommand
   {
      public FlushingManagerCommand( string name, SyrofenParentFormUIModelBase parentFormUIModel, CommandType commandType, bool useWaitCursor = true, params object[] args )
         : base( name, parentFormUIModel, commandType, useWaitCursor, args )
      {
      }

      //===========================================================================
      public override void Execute( object parameter )
      {
         // The cast requires the current project to be a GraphicalDomainProjectBase; any other
         // project type makes Execute throw InvalidCastException.
         ParentFormUIModel.ExecuteCommand( CommandType, ( ( GraphicalDomainProjectBase )DomainApplicationModel.ProjectManager.CurrentProject ).Drawing.GetMetafileFromBoundsCallback );
      }
   }
   //===========================================================================
}
