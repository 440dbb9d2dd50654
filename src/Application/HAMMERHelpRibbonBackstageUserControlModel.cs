/*
 * Gives the help backstage model its two product text keys by overriding the key properties of
 * HelpRibbonBackstageUserControlModelBase. The constructor passes all five services to that base
 * unchanged, and nothing else is added.
 */
using Syrofen.Drawing.UI.Integration.Application;
using Syrofen.Framework.Application;
using Syrofen.Framework.UI.Integration;
using Syrofen.Framework.Windows.Forms.Forms;

namespace Syrofen.Water.UI.Integration.Application
{
   //===========================================================================
   public class HAMMERHelpRibbonBackstageUserControlModel : HelpRibbonBackstageUserControlModelBase
   {
      //======================================================================	
      public HAMMERHelpRibbonBackstageUserControlModel( IApplicationModel applicationModel, IParentFormUIModel parentFormUIModel, IParentFormEx parentForm, IRibbonServices ribbonServices, IRibbonUICommandFactory ribbonUICommandFactory )
         : base( applicationModel, parentFormUIModel, parentForm, ribbonServices, ribbonUICommandFactory )
      {}

      //======================================================================	
      public override string HelpAboutProductKey
      {
         // A constant, so every instance and every read yield the same about key.
         get { return ( "HelpAboutToronto" ); }
      }

      //======================================================================	
      public override string HelpProductHelpKey
      {
         // Also constant and distinct from the about key, so the two entries never share a key.
         get { return ( "HelpTorontoHelp" ); }
      }
      //======================================================================	
   }
   //===========================================================================	
}
