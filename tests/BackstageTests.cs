/*
 * Tests the File backstage commands by running each one by name through the form's ribbon command
 * factory and comparing the HostJournal entries it records, in order, with an expected list.
 * Answers are queued before each run: dialog results on FileDialogWrapper, message box results on
 * MessageBoxLibrary, and results or exceptions of the application's commands through
 * Application.SetAnswer. Each test picks its path through the command this way. The page model
 * tests build the import and export backstage models from the parts of one form and check their
 * labels and their associated commands.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Syrofen.Domain;
using Syrofen.Drawing.UI.Integration.Support.Commands;
using Syrofen.Framework.UI.Integration;
using Syrofen.Framework.Application;
using Syrofen.Framework.Support.Actions;
using Syrofen.Framework.Windows.Forms.Library;
using Syrofen.ProjectWiseFacade;
using Syrofen.Support.Support;
using Syrofen.Water.UI.Integration.Application;
using Xunit;
using CommandType = Syrofen.CommandType;

namespace Syrofen.Water.UI.Integration.Tests
{
   /// <summary>
   /// The File backstage: its commands as the ribbon gets them, and its page models.
   /// </summary>
   public class BackstageTests : Host
   {
      /// <summary>
      /// This is the journal entry the database import records when it opens its dialog for a
      /// non-Access source. It holds the dialog title and then the filter, in which a bar separates
      /// the description from the pattern.
      /// </summary>
      private const string DatabaseDialog = "FileDialog Select the Database File to Import | Water Network Modeler Database (*.sqlite)|*.sqlite";

      [Fact]
      public void DatabaseImportOnOKImportsTheFileAndListsScenarios()
      {
         // The answer must be queued before Run, because the dialog is shown while the command
         // executes. The path given here is the path the import passes on.
         FileDialogWrapper.Answer( DialogResult.OK, "/data/model.sqlite" );
         Run( "FileImportDatabase" );
         // The backstage closes first and the dialog follows. The generic import command then
         // receives the chosen path, and the scenario list reload comes last.
         Assert.Equal( new[] { "Backstage closed", DatabaseDialog, "ExecuteCommand FileImportGeneric /data/model.sqlite", "LoadScenarioList 0" }, Journal );
      }

      [Fact]
      public void DatabaseImportOnCancelDoesNothing()
      {
         FileDialogWrapper.Answer( DialogResult.Cancel, string.Empty );
         Run( "FileImportDatabase" );
         // On Cancel the journal stops at the dialog entry, so neither the import command nor the
         // scenario list load is recorded.
         Assert.Equal( new[] { "Backstage closed", DatabaseDialog }, Journal );
      }

      [Fact]
      public void DatabaseImportOfAnAccessSourceOffersTheFullFilter()
      {
         // An Access source changes only the filter offered. Compare it with the sqlite filter
         // held in DatabaseDialog.
         Application.DataSourceConnectionType = Syrofen.Framework.Application.DataExchange.ConnectionType.Access;
         FileDialogWrapper.Answer( DialogResult.Cancel, string.Empty );
         Run( "FileImportDatabase" );
         Assert.Contains( "FileDialog Select the Database File to Import | Water Network Modeler Database (*.mdb;*.accdb)|*.mdb;*.accdb", Journal );
      }

      [Fact]
      public void DatabaseImportAnsweredFalseSetsTheFormUpWithoutProject()
      {
         // When FileImportGeneric answers false, the form is set up without a project, and that
         // setup is the last entry recorded.
         Application.SetAnswer( CommandType.FileImportGeneric, false );
         FileDialogWrapper.Answer( DialogResult.OK, "/data/model.sqlite" );
         Run( "FileImportDatabase" );
         Assert.Equal( "SetupForm False", Journal.Last() );
      }

      [Fact]
      public void DatabaseImportShowsAProjectExceptionAsWarning()
      {
         // The ProjectException message is shown as a warning. The queued OK answer lets the modal
         // message box call return.
         Application.SetAnswer( CommandType.FileImportGeneric, new ProjectException( "The project is in use." ) );
         FileDialogWrapper.Answer( DialogResult.OK, "/data/model.sqlite" );
         MessageBoxLibrary.Answer( DialogResult.OK );
         Run( "FileImportDatabase" );
         Assert.Equal( "MessageBox Warning: The project is in use.", Journal.Last() );
      }

      [Fact]
      public void ImportsDoNothingWhenImportIsNotAllowed()
      {
         // Run clears the journal first, so the assertion sees only the FileImportEpanet run. That
         // run closes the backstage and records nothing more.
         Application.AllowImport = false;
         Run( "FileImportDatabase" );
         Run( "FileImportEpanet" );
         Assert.Equal( new[] { "Backstage closed" }, Journal );
      }

      [Fact]
      public void DatabaseImportLabelIsTheProductsTag()
      {
         // The first call builds the form for hmipHammer because no form exists yet. The next two
         // calls need NewForm, since Form returns the existing form whatever product it is given.
         // EpanetProduct gets an empty label key.
         Assert.Equal( "FileImportWaterGEMS", ( ( RibbonUICommand )Form( HmiProductBeta.hmipHammer ).RibbonCommandFactory.GetUICommand( "FileImportDatabase" ) ).LabelKey );
         Assert.Equal( "FileImportWaterCAD", ( ( RibbonUICommand )NewForm( HmiProductBeta.hmipWaterCAD ).RibbonCommandFactory.GetUICommand( "FileImportDatabase" ) ).LabelKey );
         Assert.Equal( string.Empty, ( ( RibbonUICommand )NewForm( HmiProducts.EpanetProduct ).RibbonCommandFactory.GetUICommand( "FileImportDatabase" ) ).LabelKey );
      }

      [Fact]
      public void EpanetImportReloadsTheDrawingAndResumesIt()
      {
         Run( "FileImportEpanet" );
         // The drawing control is suspended around the import and resumed last. In between come
         // the layout controller reload, the zoom to extents and the scenario list load.
         Assert.Equal( new[] { "Backstage closed", "DrawingControl Suspend", "ExecuteCommand FileImportEPANET", "ReloadLayoutController", "DrawingControl ZoomExtents", "LoadScenarioList 0", "DrawingControl Resume" }, Journal );
      }

      [Fact]
      public void EpanetImportThatThrowsIsShownAndResumesTheDrawing()
      {
         // When the import throws, the error is shown and the reload, zoom and list steps are
         // skipped. Resume is still recorded last.
         Application.SetAnswer( CommandType.FileImportEPANET, new InvalidOperationException( "Not an EPANET file." ) );
         MessageBoxLibrary.Answer( DialogResult.OK );
         Run( "FileImportEpanet" );
         Assert.Equal( new[] { "Backstage closed", "DrawingControl Suspend", "ExecuteCommand FileImportEPANET", "MessageBox Error: Not an EPANET file.", "DrawingControl Resume" }, Journal );
      }

      [Fact]
      public void ResultsImportNeedsAnOpenProjectAndGetsItsActionWhenRun()
      {
         ActionFactory actionFactory = Application.GetActionFactory<ActionFactory>();
         // The action factory is cleared while the command is created and restored before the
         // command runs. The command therefore has to fetch its action when it runs, not when it
         // is built.
         Application.SetActionFactory( null );
         IRibbonUICommand command = Form().RibbonCommandFactory.GetUICommand( "FileImportResults" );
         Application.SetActionFactory( actionFactory );
         // With no current project, CanExecute is false. OpenProject then sets a project and
         // CanExecute becomes true.
         Assert.False( command.CanExecute( null ) );
         OpenProject();
         Assert.True( command.CanExecute( null ) );
         Run( "FileImportResults" );
         Assert.Equal( new[] { "Backstage closed", "Action ImportResultFile null" }, Journal );
      }

      [Fact]
      public void EpanetExportRunsTheHostExport()
      {
         Run( "FileExportEpanet" );
         Assert.Equal( new[] { "Backstage closed", "ExecuteCommand EpanetFileExport" }, Journal );
      }

      [Fact]
      public void Version7ExportShowsTheDockingFormOnlyOnSuccess()
      {
         Run( "FileExportHammer7" );
         Assert.Equal( new[] { "Backstage closed", "ExecuteCommand HammerFileExport", "ShowDockingManager DockingForm" }, Journal );
         // The first run succeeds and shows the docking form. After HammerFileExport answers
         // false, the same command records only the export.
         Application.SetAnswer( CommandType.HammerFileExport, false );
         Run( "FileExportHammer7" );
         Assert.Equal( new[] { "Backstage closed", "ExecuteCommand HammerFileExport" }, Journal );
      }

      [Fact]
      public void ImportPageModelOffersTheImportCommands()
      {
         // Each Form() call returns the same form, so the model, the factory and the host all
         // belong to one window.
         WaterImportRibbonBackstageUserControlModel model = new WaterImportRibbonBackstageUserControlModel( Application, Form().ParentFormUIModel, Form(), Form().RibbonHost, Form().RibbonCommandFactory );
         Assert.Equal( "Import", model.Label );
         // Assert.Same shows that the page holds the factory's own command instance.
         Assert.Same( Form().RibbonCommandFactory.GetUICommand( "FileImportDatabase" ), model.ImportWaterGEMSCommand );
         Assert.Equal( new[] { "Database", "EPANET File", "Results" }, new[] { model.ImportWaterGEMSCommandLabel, model.ImportEpanetCommandLabel, model.ImportResultsCommandLabel } );
         Assert.True( model.SupportsResultsImport );
         Assert.Equal( new[] { "FileImportDatabase", "FileImportEpanet", "FileImportResults" }, model.AssociatedCommands.Select( c => c.Name ) );
         // The count confirms there is no command beyond the three named.
         Assert.Equal( 3, model.AssociatedCommands.Count );
      }

      [Fact]
      public void ImportPageModelHidesResultsForTheEpanetProduct()
      {
         WaterWPFRibbonParentForm form = Form( HmiProducts.EpanetProduct );
         // The results entry is hidden only because the form was built for EpanetProduct.
         Assert.False( new WaterImportRibbonBackstageUserControlModel( form.DomainApplicationModel, form.ParentFormUIModel, form, form.RibbonHost, form.RibbonCommandFactory ).SupportsResultsImport );
      }

      [Fact]
      public void ExportPageModelOffersTheExportCommands()
      {
         WaterExportRibbonBackstageUserControlModel model = new WaterExportRibbonBackstageUserControlModel( Application, Form().ParentFormUIModel, Form(), Form().RibbonHost, Form().RibbonCommandFactory );
         Assert.Equal( "Export", model.Label );
         Assert.Equal( new[] { "EPANET File", "Version 7 File" }, new[] { model.ExportEpanetCommandLabel, model.ExportHammer7CommandLabel } );
         Assert.Equal( new[] { "FileExportEpanet", "FileExportHammer7" }, model.AssociatedCommands.Select( c => c.Name ) );
         Assert.Equal( 2, model.AssociatedCommands.Count );
      }

      [Fact]
      public void DxfExportHandsTheChosenFileOn()
      {
         // Building the form clears the journal, and this happens before the answer is queued.
         // InvokeBackstageHandler does not go through Run, so nothing clears the journal after
         // that.
         Form();
         FileDialogWrapper.Answer( DialogResult.OK, "/data/network.dxf" );
         Form().InvokeBackstageHandler( "FileExportDXF_Click" );
         // The feature mark comes first, then the DXF dialog, then the export with the chosen
         // path.
         Assert.Equal( new[] { "FeatureTrackingMark " + FeatureTrackingGUIDs.FileExportDXF, "FileDialog Export to DXF | DXF (*.dxf)|*.dxf", "ExportDXF /data/network.dxf" }, Journal );
      }
   }
}
