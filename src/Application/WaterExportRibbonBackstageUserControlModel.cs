/*
 * Builds the export backstage model under the name "FileExport", shows the base label without
 * ellipsis or ampersands, and adds two export commands that it fetches by name from
 * RibbonUICommandFactory. Each command's display label is its IRibbonUICommand clean label, and
 * AssociatedCommands appends both commands to whatever list the base getter returns.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Syrofen.Drawing.UI.Integration.Application;
using Syrofen.Framework.Application;
using Syrofen.Framework.UI.Integration;
using Syrofen.Framework.Windows.Forms.Forms;
using Syrofen.Support.Library;

namespace Syrofen.Water.UI.Integration.Application
{
   //===========================================================================
   public class WaterExportRibbonBackstageUserControlModel : ExportRibbonBackstageUserControlModelBase
   {
      public WaterExportRibbonBackstageUserControlModel( IApplicationModel applicationModel, IParentFormUIModel parentFormUIModel, IParentFormEx parentForm, IRibbonServices ribbonServices, IRibbonUICommandFactory ribbonUICommandFactory )
         : base( "FileExport", applicationModel, parentFormUIModel, parentForm, ribbonServices, ribbonUICommandFactory )
      { }
      public override string Label
      {
         // The ellipsis is stripped first and then the ampersands from that result, so the label
         // comes out as plain text.
         get { return ( StringLibrary.StripAmpersands( StringLibrary.StripEllipsis( base.Label ) ) ); }
      }

      #region FileExportEpanetCommand Properties

      public ICommand ExportEpanetCommand
      {
         get { return ( RibbonUICommandFactory.GetUICommand( "FileExportEpanet" ) ); }
      }

      public String ExportEpanetCommandLabel
      {
         // The cast requires the factory's command to implement IRibbonUICommand; otherwise
         // reading the label throws InvalidCastException.
         get { return ( ( ( IRibbonUICommand )ExportEpanetCommand ).GetCleanLabel() ); }
      }
      #endregion

      #region FileExportHAMMER7Command Properties
      public ICommand ExportHammer7Command => RibbonUICommandFactory.GetUICommand( "FileExportHammer7" );
      public String ExportHammer7CommandLabel => ( ( IRibbonUICommand )ExportHammer7Command ).GetCleanLabel();
      #endregion

      public override IList<IRibbonUICommand> AssociatedCommands
      {
         get
         {
            // This list is appended to in place, and the Epanet and Hammer7 commands follow the
            // base entries in that order.
            IList<IRibbonUICommand> commands = base.AssociatedCommands;

            commands.Add( ExportEpanetCommand as IRibbonUICommand );
            commands.Add( ExportHammer7Command as IRibbonUICommand );

            return ( commands );
         }
      }
   }
   //===========================================================================	
}
