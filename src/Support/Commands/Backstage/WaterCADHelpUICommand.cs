/*
 * Help backstage command that builds a WaterCADHelpRibbonBackstageUserControlModel and lists that
 * model's AssociatedCommands as its backstage commands. Unlike the export and import commands, it
 * does not override NewBackstageUserControl.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Syrofen.Drawing.UI.Integration.Support.Commands.Backstage;
using Syrofen.Framework.Application;
using Syrofen.Framework.UI.Integration;
using Syrofen.Framework.Windows.Forms.Application;
using Syrofen.Framework.Windows.Forms.Forms;
using Syrofen.Water.UI.Integration.Application;

namespace Syrofen.Water.UI.Integration.Support.Commands.Backstage
{
   public class WaterCADHelpUICommand : HelpUICommandBase
   {
      public WaterCADHelpUICommand( ICommand command, string name, string labelKey, string toolTipTitleKey, string toolTipDescriptionKey, string graphicResourceKey,
         SyrofenParentFormUIModelBase parentFormUIModel, IParentForm parentForm, IRibbonServices ribbonServices, IRibbonUICommandFactory ribbonUICommandFactory ) :
         base( command, name, labelKey, toolTipTitleKey, toolTipDescriptionKey, graphicResourceKey, parentFormUIModel, parentForm, ribbonServices, ribbonUICommandFactory )
      { }

      public override IList<IRibbonUICommand> BackstageUserControlCommands
      {
         get
         {
            // Null results when UserControlModel is null or of another type, so callers get no
            // command list rather than an exception.
            var model = UserControlModel as WaterCADHelpRibbonBackstageUserControlModel;
            return ( model == null ? null : model.AssociatedCommands );
         }
      }

      protected override SyrofenContainerControlModel NewBackstageUserControlModel()
      {
         // A new model is returned on every call. ParentForm goes through an as cast, so a form
         // without IParentFormEx arrives as null.
         return ( new WaterCADHelpRibbonBackstageUserControlModel( ParentFormUIModel.ApplicationModel, ParentFormUIModel, ParentForm as IParentFormEx, RibbonServices, RibbonUICommandFactory ) );
      }
   }
}
