/*
 * Supplies the help backstage page with its two product-specific help keys: both getters return
 * fixed strings, and the constructor passes every service unchanged to
 * HelpRibbonBackstageUserControlModelBase.
 */
using Syrofen.Drawing.UI.Integration.Application;
using Syrofen.Framework.Application;
using Syrofen.Framework.UI.Integration;
using Syrofen.Framework.Windows.Forms.Forms;

namespace Syrofen.Water.UI.Integration.Application
{
    public class WaterGEMSHelpRibbonBackstageUserControlModel : HelpRibbonBackstageUserControlModelBase
    {
        public WaterGEMSHelpRibbonBackstageUserControlModel(IApplicationModel applicationModel, IParentFormUIModel parentFormUIModel,
            IParentFormEx parentForm, IRibbonServices ribbonServices, IRibbonUICommandFactory ribbonUICommandFactory)
            : base(applicationModel, parentFormUIModel, parentForm, ribbonServices, ribbonUICommandFactory)
        { }

        /// <summary>
        /// The two keys are distinct literals, HelpAboutWaterGEMS and HelpWaterGEMS, and neither
        /// getter keeps state.
        /// </summary>
        public override string HelpAboutProductKey
        {
            get { return "HelpAboutWaterGEMS"; }
        }

        public override string HelpProductHelpKey
        {
            get { return "HelpWaterGEMS"; }
        }
    }
}
