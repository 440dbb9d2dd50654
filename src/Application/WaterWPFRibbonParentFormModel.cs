/*
 * Gives the water product its own ribbon parent form model, which adds nothing and passes the
 * application model to its base.
 */
using Syrofen.Drawing.UI.Integration.Application;
using Syrofen.Framework.Application;

namespace Syrofen.Water.UI.Integration.Application
{
    public class WaterWPFRibbonParentFormModel : GraphicalDrawingRibbonParentFormModelBase
    {
        public WaterWPFRibbonParentFormModel(IApplicationModel applicationModel) : base(applicationModel)
        {}
    }
}
