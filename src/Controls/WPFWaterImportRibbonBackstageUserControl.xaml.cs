/*
 * Code-behind for the WPF import backstage control. Both constructors load its markup with
 * InitializeComponent, and the second one first hands the parent form and ribbon services to
 * WPFRibbonBackstageUserControlBase.
 */
using System.Windows;
using System.Windows.Controls;
using Syrofen.Drawing.UI.Integration.Controls;
using Syrofen.Framework.UI.Integration;
using Syrofen.Framework.Windows.Forms.Forms;

namespace Syrofen.Water.UI.Integration.Controls
{
   //===========================================================================
   public partial class WPFWaterImportRibbonBackstageUserControl : WPFRibbonBackstageUserControlBase
   {
      //======================================================================
      public WPFWaterImportRibbonBackstageUserControl()
      {
         InitializeComponent();
      }

      /// <summary>
      /// ImportUICommand creates the control through this constructor, passing its own parent form
      /// and ribbon services.
      /// </summary>
      public WPFWaterImportRibbonBackstageUserControl( IParentForm parentForm, IRibbonServices ribbonServices )
         : base( parentForm, ribbonServices )
      {
         InitializeComponent();
      }
      //======================================================================
   }
   //===========================================================================
}
