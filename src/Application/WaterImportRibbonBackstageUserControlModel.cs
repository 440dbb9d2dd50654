/*
 * Builds the model for the ribbon's import backstage page. Each command property asks
 * RibbonUICommandFactory for a command named by a WaterRibbonButtonNames constant on every read,
 * with no caching. Each label property fetches that command again to read its cleaned label.
 * AssociatedCommands appends the three import commands to the list the base returns.
 */
using System.Collections.Generic;
using System.Windows.Input;

using Syrofen.Drawing.UI.Integration.Application;
using Syrofen.Framework.Application;
using Syrofen.Framework.UI.Integration;
using Syrofen.Framework.Windows.Forms.Forms;
using Syrofen.Support.Library;

namespace Syrofen.Water.UI.Integration.Application
{
    public class WaterImportRibbonBackstageUserControlModel : ImportRibbonBackstageUserControlModelBase
    {
        public WaterImportRibbonBackstageUserControlModel(IApplicationModel applicationModel, IParentFormUIModel parentFormUIModel,
                                             IParentFormEx parentForm, IRibbonServices ribbonServices, IRibbonUICommandFactory ribbonUICommandFactory)
            : base("FileImport", applicationModel, parentFormUIModel, parentForm, ribbonServices, ribbonUICommandFactory)
        {

        }

        public override string Label
        {
            // Ampersands are stripped from the base label first, and the ellipsis strip then runs
            // on that result.
            get { return StringLibrary.StripEllipsis(StringLibrary.StripAmpersands(base.Label)); }
        }


        public ICommand ImportWaterGEMSCommand
        {
            // Looked up under FileImportDatabase, not under FileImportWaterGEMS.
            get { return RibbonUICommandFactory.GetUICommand(WaterRibbonButtonNames.FileImportDatabase); }
        }

        public string ImportWaterGEMSCommandLabel
        {
            get { return ((IRibbonUICommand)ImportWaterGEMSCommand).GetCleanLabel(); }
        }



        public ICommand ImportEpanetCommand
        {
            get { return RibbonUICommandFactory.GetUICommand(WaterRibbonButtonNames.FileImportEpanet); }
        }

        public string ImportEpanetCommandLabel
        {
            get { return ((IRibbonUICommand)ImportEpanetCommand).GetCleanLabel(); }
        }



        public ICommand ImportResultsCommand
        {
            get { return RibbonUICommandFactory.GetUICommand(WaterRibbonButtonNames.FileImportResults); }
        }

        public string ImportResultsCommandLabel
        {
            get { return ((IRibbonUICommand)ImportResultsCommand).GetCleanLabel(); }
        }

        public bool SupportsResultsImport
        {
            // False only when ApplicationDescription.HmiProduct equals HmiProducts.EpanetProduct,
            // and true for every other product.
            get { return ApplicationDescription.HmiProduct != HmiProducts.EpanetProduct; }
        }

        public override IList<IRibbonUICommand> AssociatedCommands
        {
            get
            {
                IList<IRibbonUICommand> commands = base.AssociatedCommands;

                // An as cast yields null instead of throwing, so a command lacking
                // IRibbonUICommand would be added as a null entry. The order after the base
                // entries is WaterGEMS, then EPANET, then results.
                commands.Add(ImportWaterGEMSCommand as IRibbonUICommand);
                commands.Add(ImportEpanetCommand as IRibbonUICommand);
                commands.Add(ImportResultsCommand as IRibbonUICommand);

                return commands;
            }
        }
    }
}
