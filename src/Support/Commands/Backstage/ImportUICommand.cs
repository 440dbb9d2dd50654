/*
 * Backstage file command that creates the water import control and its model, and reports that
 * model's AssociatedCommands as its backstage commands. NewBackstageUserControl and
 * NewBackstageUserControlModel each return a new object on every call. The command list is read
 * from UserControlModel, whatever the base class has stored there.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Input;
using Syrofen.Drawing.UI.Integration.Support.Commands.Attributes;
using Syrofen.Drawing.UI.Integration.Support.Commands.Backstage;
using Syrofen.Framework.Application;
using Syrofen.Framework.UI.Integration;
using Syrofen.Framework.Windows.Forms.Application;
using Syrofen.Framework.Windows.Forms.Forms;
using Syrofen.Water.UI.Integration.Application;
using Syrofen.Water.UI.Integration.Controls;

namespace Syrofen.Water.UI.Integration.Support.Commands.Backstage
{
   public class ImportUICommand : FileBackstageUICommandBase
   {
      public ImportUICommand( ICommand command, string name, string labelKey, string toolTipTitleKey, string toolTipDescriptionKey, string graphicResourceKey, SyrofenParentFormUIModelBase parentFormUIModel, IParentForm parentForm, IRibbonServices ribbonServices, IRibbonUICommandFactory ribbonUICommandFactory )
         : base( command, name, labelKey, toolTipTitleKey, toolTipDescriptionKey, graphicResourceKey, parentFormUIModel, parentForm, ribbonServices, ribbonUICommandFactory )
      {
      }

      public override IList<IRibbonUICommand> BackstageUserControlCommands
      {
         get
         {
            // Null is returned when UserControlModel is null or is not a
            // WaterImportRibbonBackstageUserControlModel.
            var model = UserControlModel as WaterImportRibbonBackstageUserControlModel;
            return ( model == null ? null : model.AssociatedCommands );
         }
      }

      protected override UserControl NewBackstageUserControl()
      {
         // Built with this command's parent form and ribbon services.
         return ( new WPFWaterImportRibbonBackstageUserControl( ParentForm, RibbonServices ) );
      }

      protected override SyrofenContainerControlModel NewBackstageUserControlModel()
      {
         // The as cast passes null to the model when ParentForm does not implement IParentFormEx.
         return ( new WaterImportRibbonBackstageUserControlModel( ParentFormUIModel.ApplicationModel, ParentFormUIModel, ParentForm as IParentFormEx, RibbonServices, RibbonUICommandFactory ) );
      }
   }
}
