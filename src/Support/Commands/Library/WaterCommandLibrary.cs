/*
 * Adds water lock rules on top of CommandLibrary: the base decides first, and then the lock type
 * can only turn named commands off, never on.
 */
using Syrofen.Drawing.UI.Integration.Support.Commands.Library;
using Syrofen.Framework.Application;

namespace Syrofen.Water.UI.Integration.Support.Commands.Library
{
   public class WaterCommandLibrary : CommandLibrary
   {
      //======================================================================
      /// <summary>
      /// Returns a Boolean indicating whether or not the current command can be
      /// be executed.  If the current command can not, false is returned.
      /// </summary>
      /// <returns>Boolean indicating whether or not current command can be executed.</returns>
      public override bool CanExecuteForLockState( string name, ApplicationLockType applicationLockType )
      {
         bool canExecute = base.CanExecuteForLockState(name, applicationLockType);

         // A Header lock turns off these seven import and export commands even when the base
         // allows them.
         if ( applicationLockType == ApplicationLockType.Header )
         {
            switch ( name )
            {
               case "FileImportDatabase":
               case "FileImportEpanet":
               case "FileImportResults":
               case "FileImportWaterCAD":
               case "FileImportWaterGEMS":

               case "FileExportEpanet":
               case "FileExportHammer7":
                  canExecute = false;
                  break;
            }
         }
         else if ( canExecute && applicationLockType != ApplicationLockType.None )
         {
            // Any lock other than None turns off these five analysis commands, but only if the
            // base allowed them; the import and export names keep the base result.
            switch ( name )
            {
               case "Analysis_Darwin":
               case "Flushing":
               case "PipeRenewal":
               case "Analysis_DemandCenter":
               case "Analysis_EnergyCost":
                  canExecute = false;
                  break;
            }
         }
         else if ( canExecute && applicationLockType == ApplicationLockType.None )
         {
            switch ( name )
            {
               case "AnalysisTools":
                  canExecute = true;
                  break;
            }
         }

         // For example, "Flushing" under a Header lock keeps the base result, since it is not in
         // the Header list, while under any other non-None lock it becomes false.
         return ( canExecute );
      }

      //======================================================================
   }

   //===========================================================================
}
