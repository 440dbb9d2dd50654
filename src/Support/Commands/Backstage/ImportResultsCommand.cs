/*
 * Backstage action command named "FileImportResults" whose action comes from the delegate given to
 * the constructor.
 */
using Syrofen.Drawing.UI.Integration.Support.Commands;
using Syrofen.Framework.UI.Integration;
using Syrofen.Framework.Windows.Forms.Application;

namespace Syrofen.Water.UI.Integration.Support.Commands.Backstage
{
   public class ImportResultsCommand : RibbonBackstageActionCommand<bool>
   {
      public ImportResultsCommand( SyrofenParentFormUIModelBase parentFormUIModel, GetActionDelegate<bool> action, IRibbonServices ribbonServices )
         : base( "FileImportResults", parentFormUIModel, action, ribbonServices )
      {
      }

      public override bool CanExecute( object parameter )
      {
         // Both tests must pass: the lock state must allow the name, and a project must be open.
         return CanExecuteForLockState( CommandName ) && IsCurrentProjectOpen;
      }
   }
   //===========================================================================
}
