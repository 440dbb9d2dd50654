/*
 * Backstage command named "FileExportHammer7" that closes the backstage, runs its command type
 * through the parent form's UI model, and on a true result shows the docking form through
 * ActionFactory.
 */
using Syrofen.Drawing.UI.Integration.Support.Commands;
using Syrofen.Drawing.UI.Integration.Support.Commands.Backstage;
using Syrofen.Framework.Application;
using Syrofen.Framework.Support.Actions;
using Syrofen.Framework.UI.Integration;
using Syrofen.Framework.Windows.Forms.Application;
using System;

namespace Syrofen.Water.UI.Integration.Support.Commands.Backstage
{
   public class ExportHAMMER7Command : RibbonBackstageCommand
   {
      /// <summary>
      /// The export backstage model looks up this same fixed name, and WaterCommandLibrary disables
      /// it under a Header lock.
      /// </summary>
      public ExportHAMMER7Command( SyrofenParentFormUIModelBase parentFormUIModel, CommandType commandType, bool makeActive, bool runSynchronous, IRibbonServices ribbonServices, params object[] args )
         : base( "FileExportHammer7", parentFormUIModel, commandType, makeActive, runSynchronous, ribbonServices, args )
      {
      }

      //======================================================================
      public override void Execute( object parameter )
      {
         // The backstage is closed first, whatever the command returns.
         RibbonServices.IsBackstageOpen = false;

         //=============================================================
         // Export HAMMER 7
         //=============================================================
         if ( ( bool )ParentFormUIModel.ExecuteCommand( CommandType, null ) )
         {
            // Reached only when the result unboxes to true; a null or non-bool result makes the
            // cast throw before this point.
            DomainApplicationModel.GetActionFactory<ActionFactory>().GetShowDockingManagerAction( Guid.Empty, DockingManagerType.DockingForm ).Execute();
         }
      }
      //======================================================================
   }
   //===========================================================================
}
