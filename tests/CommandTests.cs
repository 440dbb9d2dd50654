/*
 * Covers each kind of command the water factory maps by running it by name and checking the
 * journal. The kinds are host-executed commands, docking views, element tables, menu parents,
 * actions, the drawing tool choice and per-product help pages. Names the water factory does not
 * map fall back to the base factory, which creates one NullCommand-backed command per name.
 * ComputeTests drives Compute, which the form's calculation engine serves. Its later steps are
 * recorded only after the form's window exists and its messages are pumped.
 */
using System.Linq;
using System.Windows.Forms;
using Syrofen.Drawing.UI.Integration.Support.Commands;
using Syrofen.Drawing.UI.Integration.Support.Commands.Backstage;
using Syrofen.Framework.Application;
using Syrofen.Framework.UI.Integration;
using Syrofen.Framework.Windows.Forms.Library;
using Syrofen.Support.Support;
using Syrofen.Water.UI.Integration.Support.Commands.Backstage;
using Xunit;
using CommandType = Syrofen.CommandType;

namespace Syrofen.Water.UI.Integration.Tests
{
   /// <summary>
   /// Each kind of command the water factory maps, run from the form the start builds.
   /// </summary>
   public class CommandTests : Host
   {
      [Fact]
      public void RibbonCommandHasTheHostExecuteItsType()
      {
         // The entry names the command type Patterns, not the ribbon name AnalysisPatterns.
         Run( "AnalysisPatterns" );
         Assert.Equal( new[] { "ExecuteCommand Patterns" }, Journal );
      }

      [Fact]
      public void OpenDockingViewCommandShowsItsViewAndMarksItsFeature()
      {
         Run( "FireFlowResults" );
         // The feature mark is recorded before the docking manager is shown.
         Assert.Equal( new[] { "FeatureTrackingMark " + FeatureTrackingGUIDs.AnalysisFFResultsBrowser, "ShowDockingManager FireFlowResults" }, Journal );
      }

      [Fact]
      public void DockingViewCommandsHoldTheirHotKeys()
      {
         // The cast to RibbonUICommand is needed to read HotKey.
         Assert.Equal( RibbonHotKey.Alt4, ( ( RibbonUICommand )Form().RibbonCommandFactory.GetUICommand( "AnalysisTotalizingFlowMeters" ) ).HotKey );
         Assert.Equal( RibbonHotKey.Alt5, ( ( RibbonUICommand )Form().RibbonCommandFactory.GetUICommand( "AnalysisHydrantFlowCurve" ) ).HotKey );
         Assert.Equal( RibbonHotKey.Alt7, ( ( RibbonUICommand )Form().RibbonCommandFactory.GetUICommand( "AnalysisPumpCombinations" ) ).HotKey );
         Run( "AnalysisTotalizingFlowMeters" );
         Assert.Contains( "ShowDockingManager FlowTotals", Journal );
         Run( "AnalysisPumpCombinations" );
         Assert.Contains( "ShowDockingManager PumpCombinations", Journal );
      }

      [Fact]
      public void ElementTableCommandsOpenTheirTables()
      {
         // Run clears the journal, so each assertion sees only the entry of its own run. The table
         // name PalletAnalysisFireFlowNode is compared exactly as spelled.
         Run( "PaletteFlushing" );
         Assert.Equal( new[] { "OpenElementTable FlushingArea" }, Journal );
         Run( "MenuItemPaletteFireFlowNode" );
         Assert.Equal( new[] { "OpenElementTable PalletAnalysisFireFlowNode" }, Journal );
      }

      [Fact]
      public void MenuParentsDoNothing()
      {
         // Neither run records anything, because menu parents execute nothing.
         Run( "Analysis_Darwin" );
         Run( "AnalysisTools" );
         Assert.Empty( Journal );
      }

      [Fact]
      public void ActionCommandsRunTheirActions()
      {
         Run( "ToolsBubbleGenerator" );
         Assert.Equal( new[] { "Action BubbleGenerator" }, Journal );
         Run( "ViewCustomerTable" );
         Assert.Equal( new[] { "Action CustomerTable" }, Journal );
      }

      [Fact]
      public void FireFlowConstraintsRunsTheEditAction()
      {
         Run( "FireFlowConstraints" );
         Assert.Equal( new[] { "Action EditFireFlowConstraints null True" }, Journal );
      }

      [Fact]
      public void FlushingManagerPassesTheDrawingsMetafileCallback()
      {
         OpenProject();
         // With a project open, the host command is given the drawing's metafile callback, which
         // the journal records by its delegate type name.
         Run( "AnalysisFlushingManager" );
         Assert.Equal( new[] { "ExecuteCommand Flushing Syrofen.Drawing.Domain.GetMetafileFromBoundsDelegate" }, Journal );
      }

      [Fact]
      public void PaletteLayoutChoosesThePressurePipeTool()
      {
         Run( "PaletteLayout" );
         // Both the tool manager's current tool and the journal show the pressure pipe tool, after
         // the feature mark.
         Assert.Equal( "PalettePressurePipe", Form().GraphicalParentFormUIModel.LayoutController.DrawingToolManager.CurrentTool.Name );
         Assert.Equal( new[] { "FeatureTrackingMark " + FeatureTrackingGUIDs.ToolsLayoutPressurePipe, "CurrentTool PalettePressurePipe" }, Journal );
      }

      [Fact]
      public void NamesTheWaterFactoryDoesNotMapAreServedByTheBaseOncePerName()
      {
         // An unmapped name still yields a command that carries that name and wraps a NullCommand.
         IRibbonUICommand command = Form().RibbonCommandFactory.GetUICommand( "AnalysisBatchCompute" );
         Assert.Equal( "AnalysisBatchCompute", command.Name );
         Assert.IsType<NullCommand>( ( ( RibbonUICommand )command ).Command );
         // Repeated requests return the same instance, so the base keeps one command for each
         // name.
         Assert.Same( command, Form().RibbonCommandFactory.GetUICommand( "AnalysisBatchCompute" ) );
         Assert.Same( Form().RibbonCommandFactory.GetUICommand( "Flushing" ), Form().RibbonCommandFactory.GetUICommand( "Flushing" ) );
      }

      [Theory]
      [InlineData( HmiProductBeta.hmipWaterGems, typeof( WaterGEMSHelpUICommand ), "HelpAboutWaterGEMS", "HelpWaterGEMS" )]
      [InlineData( HmiProductBeta.hmipWaterCAD, typeof( WaterCADHelpUICommand ), "HelpAboutWaterCAD", "HelpWaterCADHelp" )]
      [InlineData( HmiProductBeta.hmipHammer, typeof( HAMMERHelpUICommand ), "HelpAboutToronto", "HelpTorontoHelp" )]
      public void EachHelpProductHasItsOwnHelpPage( int product, System.Type commandType, string aboutKey, string helpKey )
      {
         // The help page's commands stay null until the first Execute fills them in.
         BackstageUICommandBase help = ( BackstageUICommandBase )Form( product ).RibbonCommandFactory.GetUICommand( "FileHelp" );
         Assert.IsType( commandType, help );
         Assert.Null( help.BackstageUserControlCommands );
         help.Execute( null );
         // Each product gets its own pair of about and help command names, in that order.
         Assert.Equal( new[] { aboutKey, helpKey }, help.BackstageUserControlCommands.Select( c => c.Name ) );
      }

      [Fact]
      public void OtherProductsHaveNoHelpPage()
      {
         // For hmipOpenFlows the factory returns null for FileHelp.
         Assert.Null( Form( HmiProductBeta.hmipOpenFlows ).RibbonCommandFactory.GetUICommand( "FileHelp" ) );
      }
   }

   /// <summary>
   /// The ribbon's Compute button, which the form's calculation engine serves.
   /// </summary>
   public class ComputeTests : Host
   {
      private void Compute()
      {
         // Reading Handle forces the window handle to exist, and DoEvents pumps pending messages.
         // Together they make work the compute leaves for the form's message loop run before the
         // journal is read.
         _ = Form().Handle;
         Run( "AnalysisCompute" );
         System.Windows.Forms.Application.DoEvents();
      }

      [Fact]
      public void ComputeRunsTheHostAndRestoresTheDrawing()
      {
         OpenProject();
         Compute();
         // The host command runs first, then the refresh flag, then the status bar update. The
         // drawing is restored last.
         Assert.Equal( new[] { "ExecuteCommand AnalysisCompute None", "RefreshNeeded True", "UpdateStatusBar ProjectLoaded", "DrawingControl Restore" }, Journal );
      }

      [Fact]
      public void AFailedComputeIsShownAndStillRestoresTheDrawing()
      {
         OpenProject();
         // When the host command throws, the error is shown and the refresh and status steps are
         // skipped, but Restore is still recorded.
         Application.SetAnswer( CommandType.AnalysisCompute, new System.Exception( "The network has no source." ) );
         MessageBoxLibrary.Answer( DialogResult.OK );
         Compute();
         Assert.Equal( new[] { "ExecuteCommand AnalysisCompute None", "MessageBox Error: The network has no source.", "DrawingControl Restore" }, Journal );
      }

      [Fact]
      public void ComputeWithoutProjectRestoresNothing()
      {
         // Without a project, the refresh and status bar steps are still recorded, but no drawing
         // restore.
         Compute();
         Assert.Equal( new[] { "ExecuteCommand AnalysisCompute None", "RefreshNeeded True", "UpdateStatusBar ProjectLoaded" }, Journal );
      }
   }
}
