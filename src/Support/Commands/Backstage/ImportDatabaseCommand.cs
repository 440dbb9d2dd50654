/*
 * Backstage command that closes the backstage and asks the parent form, cast to
 * WaterWPFRibbonParentForm, to import a database. It is enabled only as the lock state allows for
 * its name.
 */
using Syrofen.Drawing.UI.Integration.Support.Commands;
using Syrofen.Framework.Application;
using Syrofen.Framework.UI.Integration;
using Syrofen.Framework.Windows.Forms.Application;
using Syrofen.Framework.Windows.Forms.Forms;

namespace Syrofen.Water.UI.Integration.Support.Commands.Backstage
{
   public class ImportDatabaseCommand : RibbonBackstageCommand
   {
      public ImportDatabaseCommand( string name, SyrofenParentFormUIModelBase parentFormUIModel, CommandType commandType, bool makeActive, bool runSynchronous, IRibbonServices ribbonServices, IParentForm parentForm )
         : base( name, parentFormUIModel, commandType, makeActive, runSynchronous, ribbonServices )
      {
         // The base call takes no form, so the command keeps its own for Execute.
         ParentForm = parentForm;
      }

      //======================================================================
      public override void Execute( object parameter )
      {
         // The form must be a WaterWPFRibbonParentForm; any other IParentForm makes the cast in
         // the next step throw InvalidCastException.
         RibbonServices.IsBackstageOpen = false;

         ( ( WaterWPFRibbonParentForm )ParentForm ).ImportDatabase();
      }

      public override bool CanExecute( object parameter )
      {
         return CanExecuteForLockState( CommandName );
      }

      //======================================================================

      private IParentForm ParentForm { get; set; }
   }
   //===========================================================================
}
