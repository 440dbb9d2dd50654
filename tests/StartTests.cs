/*
 * Checks the main form as Program builds it. It covers the tabs, groups, menus and button groups
 * recorded in the form's RibbonBuilder, the entries that differ by product, the tool chosen once
 * the form loads, and the docking managers the UI model's show events open. The helpers look up
 * menus and groups by name in the builder's dictionaries.
 */
using System.Linq;
using Syrofen.Framework.Application;
using Syrofen.Framework.UI.Integration;
using Syrofen.Support.Support;
using Syrofen.WaterProduct.Application;
using Telerik.Windows.Controls;
using Xunit;

namespace Syrofen.Water.UI.Integration.Tests
{
   /// <summary>
   /// The main window as the start builds it: its recorded ribbon, its load and its UI model events.
   /// </summary>
   public class StartTests : Host
   {
      private RibbonBuilder Ribbon => Form().RibbonBuilder;

      private string[] MenuNames( string menu ) => Ribbon.Menus[ menu ].Items.Select( i => i.Name ).ToArray();

      /// <summary>
      /// Single fails if the group has no button group with that name, or more than one.
      /// </summary>
      private RadRibbonButtonGroup ButtonGroup( string group, string buttonGroup ) => Ribbon.Groups[ group ].Items.Single( g => g.Name == buttonGroup );

      [Fact]
      public void RibbonHoldsTheFormsTabsAndGroups()
      {
         // With no product given, the form is built for hmipWaterGems.
         Form();
         Assert.Equal( new[] { "Home", "Analysis", "Components", "View", "Layout", "Report" }, Ribbon.Tabs.Select( t => t.Name ) );
         Assert.Contains( "CommonViewGroup", Ribbon.Tabs[ 0 ].Items.Select( g => g.Name ) );
         Assert.Equal( "AnalysisCompute", ButtonGroup( "Home_AnalysisGroup", "Home_AnalysisGroup_Group1" ).Items[ 0 ].Command.Name );
         // The split menu lists AnalysisCompute before AnalysisBatchCompute.
         Assert.Equal( new[] { "AnalysisCompute", "AnalysisBatchCompute" }, MenuNames( "AnalysisComputeSplit" ) );
         Assert.Equal( "Views", Ribbon.Groups[ "CommonViewGroup" ].Header );
      }

      [Fact]
      public void Product6HasThePipeRenewalDropDownAndTheScheduler()
      {
         Form( HmiProductBeta.hmipWaterGems );
         Assert.Equal( new[] { "AnalysisPipeAssetPlanner", "ComponentsPipeBreakGroups", "AnalysisPipeBreak" }, MenuNames( "PipeRenewal" ) );
         Assert.Contains( "AnalysisScheduler", MenuNames( "Analysis_Darwin" ) );
         Assert.Equal( new[] { "AnalysisConstituents", "ComponentsMSXSetup" }, MenuNames( "Components_WaterQuality" ) );
         // For this product, ViewGraphs is a large button in Group1.
         Assert.Equal( ButtonSize.Large, ButtonGroup( "View_ElementGroup", "View_Element_Group1" ).Items.Single( b => b.Name == "ViewGraphs" ).Size );
      }

      [Fact]
      public void Product10HasNoWaterQualityAndSmallGraphsAndProfiles()
      {
         Form( HmiProductBeta.hmipOpenFlows );
         // For hmipOpenFlows, the water quality and pipe renewal menus are missing, and the
         // scheduler is not under Analysis_Darwin.
         Assert.False( Ribbon.Menus.ContainsKey( "Components_WaterQuality" ) );
         Assert.False( Ribbon.Menus.ContainsKey( "PipeRenewal" ) );
         Assert.DoesNotContain( "AnalysisScheduler", MenuNames( "Analysis_Darwin" ) );
         Assert.DoesNotContain( "ViewGraphs", ButtonGroup( "View_ElementGroup", "View_Element_Group1" ).Items.Select( b => b.Name ) );
         RadRibbonButton[] small = ButtonGroup( "View_ElementGroup", "View_Element_Group2" ).Items.Where( b => b.Name == "ViewGraphs" || b.Name == "ViewProfiles" ).ToArray();
         // The length of 2 shows that both buttons moved to Group2, and the next assertion checks
         // that both are small.
         Assert.Equal( 2, small.Length );
         Assert.All( small, b => Assert.Equal( ButtonSize.Small, b.Size ) );
      }

      [Fact]
      public void FlexTableDropDownHasATransientSubmenuNamedAfterIt()
      {
         Form();
         // Each flex table drop-down lists a submenu named after it with Transient appended.
         Assert.Contains( "HomeFlexTablesTransient", MenuNames( "ViewFlexTablesSplit" ) );
         Assert.Contains( "ViewResultsFlexTableTransient", MenuNames( "View_Results_FlexTables" ) );
         // The Home transient menu has eleven items, and ViewFlexTablesTransient starts with the
         // air valve entry.
         Assert.Equal( 11, Ribbon.Menus[ "HomeFlexTablesTransient" ].Items.Count );
         Assert.Equal( "MenuItemPaletteAirValve", Ribbon.Menus[ "ViewFlexTablesTransient" ].Items[ 0 ].Name );
      }

      [Fact]
      public void AfterLoadTheSelectToolIsCurrent()
      {
         // Show raises the form's load. After it, the select tool is current and the form is set
         // up without a project.
         Form().Show();
         Assert.Equal( "PaletteSelect", Form().GraphicalParentFormUIModel.LayoutController.DrawingToolManager.CurrentTool.Name );
         Assert.Contains( "SetupForm False", Journal );
      }

      [Fact]
      public void UIModelEventsShowTheirDockingManagers()
      {
         WaterProductParentFormUIModel uiModel = ( WaterProductParentFormUIModel )Form().ParentFormUIModel;
         uiModel.RaiseShowUserNotifications();
         // Each event records a feature mark before showing its docking manager.
         Assert.Equal( new[] { "FeatureTrackingMark " + FeatureTrackingGUIDs.AnalysisUserNotifications, "ShowDockingManager NotificationManager" }, Journal );
         // The journal is cleared between the two raises, so the second assertion sees only the
         // properties event.
         HostJournal.Clear();
         uiModel.RaiseShowPropertiesWindow();
         Assert.Equal( new[] { "FeatureTrackingMark " + FeatureTrackingGUIDs.ViewProperties, "ShowDockingManager PropertiesManager" }, Journal );
      }
   }
}
