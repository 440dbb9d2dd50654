/*
 * Backstage command fixed to the name "FileImportEpanet" and CommandType.WaterEpanetImport that
 * closes the backstage and has the parent form run ImportEpanet with a null argument. Its
 * availability follows the lock state for its name.
 */
using Syrofen.Drawing.UI.Integration.Support.Commands;
using Syrofen.Framework.Application;
using Syrofen.Framework.UI.Integration;
using Syrofen.Framework.Windows.Forms.Application;
using Syrofen.Framework.Windows.Forms.Forms;

namespace Syrofen.Water.UI.Integration.Support.Commands.Backstage
{
   public class ImportEPANETCommand : RibbonBackstageCommand
   {
      public ImportEPANETCommand( SyrofenParentFormUIModelBase parentFormUIModel, IRibbonServices ribbonServices, IParentForm parentForm )
         : base( "FileImportEpanet", parentFormUIModel, CommandType.WaterEpanetImport, true, false, ribbonServices )
      {
         ParentForm = parentForm;
      }

      //======================================================================
      public override void Execute( object parameter )
      {
         // Closed before the cast to WaterWPFRibbonParentForm, which throws for any other form
         // type.
         RibbonServices.IsBackstageOpen = false;

         ( ( WaterWPFRibbonParentForm )ParentForm ).ImportEpanet( null );
      }

      public override bool CanExecute( object parameter )
      {
         // WaterCommandLibrary returns false for "FileImportEpanet" under a Header lock.
         return CanExecuteForLockState( CommandName );
      }

      //======================================================================
      private IParentForm ParentForm { get; set; }
   }
}
