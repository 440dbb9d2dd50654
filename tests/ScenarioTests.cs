/*
 * Checks the scenario tooltips the form builds when the database import loads the scenario list.
 * It also checks the help keywords the docking panels receive once the form initializes them
 * lazily. AddScenario writes a scenario and its EpaNetEngine calculation options straight into the
 * project's data set. OpenProjectWithDurationsInHours registers a duration field stored in seconds
 * and shown in hours with one decimal. ImportDatabase answers the file dialog with OK, so the
 * import reaches the scenario list load.
 */
using System.Windows.Forms;
using Syrofen.Domain.ModelingObjects;
using Syrofen.Domain.ModelingObjects.Water;
using Syrofen.Drawing.Domain;
using Syrofen.ProjectWiseFacade;
using Syrofen.Support.Units;
using TD.SandDock;
using Xunit;

namespace Syrofen.Water.UI.Integration.Tests
{
   /// <summary>
   /// The scenario tooltips of the list the form loads after a database import, and the help of
   /// the docking panels after lazy initialization.
   /// </summary>
   public class ScenarioTests : Host
   {
      private void AddScenario( GraphicalDomainProjectBase project, int id, string label, EpaNetEngine_TimeAnalysisTypeEnum timeAnalysisType, EpaNetEngine_CalculationTypeEnum calculationType, double durationSeconds = 0 )
      {
         ScenarioManager scenarios = ( ( DomainDataSet )project.DomainDataSet ).ScenarioManager;
         CalculationOptionsManager options = scenarios.CalculationOptionsManager( "EpaNetEngine" );
         // Each scenario gets its own options record, numbered 100 plus its ID. For example,
         // scenario 1 uses options 101.
         int optionsID = 100 + id;
         scenarios.AddScenario( id, label ).SetCalculationOptionsID( "EpaNetEngine", optionsID );
         options.CalculationOptionsField( "TimeAnalysisType" ).SetValue( optionsID, timeAnalysisType );
         options.CalculationOptionsField( "CalculationType" ).SetValue( optionsID, calculationType );
         // The duration is in seconds and defaults to 0, which suits steady-state scenarios.
         options.CalculationOptionsField( "EpsType_Duration" ).SetValue( optionsID, durationSeconds );
      }

      private GraphicalDomainProjectBase OpenProjectWithDurationsInHours()
      {
         GraphicalDomainProjectBase project = OpenProject();
         UnitConversionManager units = UnitConversionManager.Current;
         ( ( DomainDataSet )project.DomainDataSet ).ScenarioManager.CalculationOptionsManager( "EpaNetEngine" ).AddCalculationOptionsField( "EpsType_Duration", new DomainField( units.IndexOf( "s" ), "Duration" ) );
         project.NumericPresentationManager[ "Duration" ] = new NumericFormatter( units.UnitAt( units.IndexOf( "hours" ) ), 1 );
         return ( project );
      }

      private void ImportDatabase()
      {
         // Cancel would stop the import at the dialog, before the scenario list load.
         FileDialogWrapper.Answer( DialogResult.OK, "/data/model.sqlite" );
         Run( "FileImportDatabase" );
      }

      [Fact]
      public void EpsTooltipShowsTheDurationInTheFormattersUnit()
      {
         AddScenario( OpenProjectWithDurationsInHours(), 1, "Base", EpaNetEngine_TimeAnalysisTypeEnum.EPS, EpaNetEngine_CalculationTypeEnum.AgeAnalysisType, 86400 );
         ImportDatabase();
         // Worked example: 86400 s divided by 3600 gives 24 hours, formatted with one decimal as
         // "24.0 hours". The tooltip lines are the label, the calculation type and the extended
         // period.
         Assert.Equal( "Base\nCalculation Type: Age\nExtended Period: 24.0 hours", Form().ScenarioTooltips[ 1 ] );
      }

      [Fact]
      public void SteadyStateTooltipHasNoDuration()
      {
         GraphicalDomainProjectBase project = OpenProjectWithDurationsInHours();
         AddScenario( project, 1, "Base", EpaNetEngine_TimeAnalysisTypeEnum.EPS, EpaNetEngine_CalculationTypeEnum.HydraulicsOnlyType, 86400 );
         AddScenario( project, 2, "Fire", EpaNetEngine_TimeAnalysisTypeEnum.SteadyState, EpaNetEngine_CalculationTypeEnum.FireFlowType );
         AddScenario( project, 3, "Demands", EpaNetEngine_TimeAnalysisTypeEnum.SteadyState, EpaNetEngine_CalculationTypeEnum.PressureDependentDemandType );
         ImportDatabase();
         // There is one tooltip for each scenario added.
         Assert.Equal( 3, Form().ScenarioTooltips.Count );
         Assert.Equal( "Base\nCalculation Type: Hydraulics Only\nExtended Period: 24.0 hours", Form().ScenarioTooltips[ 1 ] );
         Assert.Equal( "Fire\nCalculation Type: Fire Flow\nSteady State", Form().ScenarioTooltips[ 2 ] );
         // PressureDependentDemandType gives an empty calculation type text, but its line is still
         // present.
         Assert.Equal( "Demands\nCalculation Type: \nSteady State", Form().ScenarioTooltips[ 3 ] );
      }

      [Fact]
      public void ScenarioIDBelowOneHasAnEmptyTooltip()
      {
         AddScenario( OpenProjectWithDurationsInHours(), 0, "Default", EpaNetEngine_TimeAnalysisTypeEnum.EPS, EpaNetEngine_CalculationTypeEnum.AgeAnalysisType, 3600 );
         ImportDatabase();
         // Scenario 0 has an entry, but its tooltip is empty although its options were set.
         Assert.Equal( string.Empty, Form().ScenarioTooltips[ 0 ] );
      }

      [Fact]
      public void LazyInitializationGivesThePanelsTheirHelp()
      {
         // The local function searches every nested control for the panel name, takes the first
         // match and reads its help keyword.
         string Help( string panel ) => Form().HelpProvider.GetHelpKeyword( Form().Controls.Find( panel, true )[ 0 ] );

         // Before the first run, the panel has no help keyword.
         Assert.Null( Help( "dockControlHFC" ) );
         FileDialogWrapper.Answer( DialogResult.Cancel, string.Empty );
         // Even a cancelled import leaves the panels initialized with their help keywords.
         Run( "FileImportDatabase" );
         Assert.Equal( new[] { "9011", "9004", "9003", "9012", "FlushingResults" }, new[] { Help( "dockControlSystemHeadCurves" ), Help( "dockControlHFC" ), Help( "dockControlTotalizingFlowMeter" ), Help( "dockControlFireFlowNavigator" ), Help( "dockControlFlushingNavigator" ) } );
      }
   }
}
