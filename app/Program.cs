// The start: does the host's part (application model, action factory, parent form models and
// string table) and runs the water product's main ribbon window.
using System;
using System.Configuration;
using System.Resources;
using Syrofen.Framework.Application;
using Syrofen.Framework.Support;
using Syrofen.Support.Support;
using Syrofen.Water.Forms.Application;
using Syrofen.Water.UI.Integration;
using Syrofen.Water.UI.Integration.Application;
using Syrofen.Water.UI.Integration.Support.Actions;
using Syrofen.WaterProduct.Application;

namespace Syrofen.Water.Start
{
   /// <summary>
   /// Static entry point; Main only picks the product code, and NewMainForm does all the wiring of
   /// the main window.
   /// </summary>
   public static class Program
   {
      /// <summary>
      /// The optional first argument names a HmiProductBeta member.
      /// </summary>
      [STAThread]
      public static int Main( string[] args )
      {
         // With no argument the product is HmiProductBeta.hmipWaterGems. Otherwise args[0] must
         // exactly match the case-sensitive name of a public static field of HmiProductBeta that
         // holds an int, because its value is unboxed straight to int.
         int hmiProduct = args.Length > 0 ? ( int )typeof( HmiProductBeta ).GetField( args[ 0 ] ).GetValue( null ) : HmiProductBeta.hmipWaterGems;
         // Run blocks until the main form closes; Main then always returns 0.
         System.Windows.Forms.Application.Run( NewMainForm( hmiProduct ) );
         return ( 0 );
      }

      public static WaterWPFRibbonParentForm NewMainForm( int hmiProduct )
      {
         // The string table is registered before any model is built, using the base name of the
         // WaterStrings resource in the assembly that holds WaterWPFRibbonParentForm.
         TextManager.Current.AddStringTable( new ResourceManager( "Syrofen.Water.UI.Integration.Resources.WaterStrings", typeof( WaterWPFRibbonParentForm ).Assembly ) );
         DomainApplicationModel applicationModel = new DomainApplicationModel( new ApplicationDescription( hmiProduct ) );
         // Every appSettings entry of the program's config file is copied into the model's
         // settings. This is how entries such as OIDC.Authority reach HDFExportSettings.
         foreach ( string key in ConfigurationManager.AppSettings )
            applicationModel.Settings[ key ] = ConfigurationManager.AppSettings[ key ];
         // The action factory is set on the application model before the parent form models that
         // share that model are created.
         applicationModel.SetActionFactory( new WaterUIActionFactory( applicationModel, new WaterEditorFormModelFactory() ) );
         WaterProductParentFormUIModel parentFormUIModel = new WaterProductParentFormUIModel( new WaterProductParentFormModel( applicationModel ) );
         // The parent form model and the ribbon form model both wrap the same applicationModel
         // instance.
         return ( new WaterWPFRibbonParentForm( parentFormUIModel, new WaterWPFRibbonParentFormModel( applicationModel ) ) );
      }
   }
}
