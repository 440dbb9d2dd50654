// Stand-in for the framework's WPF backstage page base and image button. It is a stand-in, and
// names WPF, so it does not load under Mono: page buttons that no model command serves name the
// parent form's handler in their Tag, and the page runs that handler on Click.
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Syrofen.Drawing.UI.Integration.WPF.Controls;
using Syrofen.Framework.UI.Integration;
using Syrofen.Framework.Windows.Forms.Forms;

namespace Syrofen.Drawing.UI.Integration.WPF.Controls
{
   public class ImageButton : Button
   {
   }
}

namespace Syrofen.Drawing.UI.Integration.Controls
{
   //===========================================================================
   public class WPFRibbonBackstageUserControlBase : UserControl
   {
      private bool handlersJoined;

      public WPFRibbonBackstageUserControlBase()
      {
      }

      public WPFRibbonBackstageUserControlBase( IParentForm parentForm, IRibbonServices ribbonServices )
      {
         ParentForm = parentForm;
         RibbonServices = ribbonServices;
         Loaded += ( sender, e ) =>
         {
            if ( !handlersJoined )
               JoinHandlers( this );
            handlersJoined = true;
         };
      }

      protected IParentForm ParentForm { get; private set; }
      protected IRibbonServices RibbonServices { get; private set; }

      private void JoinHandlers( DependencyObject parent )
      {
         foreach ( DependencyObject child in LogicalTreeHelper.GetChildren( parent ).OfType<DependencyObject>() )
         {
            if ( child is ImageButton button && button.Tag is string handlerName )
               button.Click += ( sender, e ) => ParentForm.InvokeBackstageHandler( handlerName );
            JoinHandlers( child );
         }
      }
   }
}
