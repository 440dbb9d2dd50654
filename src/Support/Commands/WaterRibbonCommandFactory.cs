/*
 * Builds the ribbon commands for the water products on top of RibbonUICommandFactoryBase. The
 * CreateCommand override takes a command name, and one switch maps each known name to a private
 * builder. Any name the switch does not list goes back to the base implementation along with its
 * context. Each builder wraps an inner command object in a ribbon command that carries the name
 * and its display keys. The inner object can be a RibbonCommand keyed by CommandType, a
 * drop-down-only holder, a docking-view opener, an action wrapper or a backstage file command. The
 * builders share no fields of their own; they read the parent form model, parent form, ribbon
 * services and drawing delegate only through the base properties.
 */
using Syrofen.Domain;
using Syrofen.Drawing.Control.Application;
using Syrofen.Drawing.Control.Support.Actions;
using Syrofen.Drawing.Domain;
using Syrofen.Drawing.UI.Integration.Support.Commands;
using Syrofen.Drawing.UI.Integration.Support.Commands.Backstage;
using Syrofen.Drawing.UI.Integration.Support.Commands.Drawing;
using Syrofen.Drawing.UI.Integration.Support.Commands.Library;
using Syrofen.Drawing.UI.Integration.Support.Commands.Reports;
using Syrofen.Drawing.UI.Integration.Support.Commands.View;
using Syrofen.Framework.Application;
using Syrofen.Framework.Manager;
using Syrofen.Framework.UI.Integration;
using Syrofen.Framework.Windows.Forms.Application;
using Syrofen.Framework.Windows.Forms.Forms;
using Syrofen.WaterProduct.Support.Actions;
using Syrofen.Water.UI.Integration.Support.Commands.Analysis;
using Syrofen.Water.UI.Integration.Support.Commands.Backstage;
using Syrofen.Water.UI.Integration.Support.Commands.Library;
using Syrofen.Water.UI.Integration.Support.Actions;

namespace Syrofen.Water.UI.Integration.Support.Commands;

/// <summary>
/// Factory for the water ribbon. Every builder returns a new instance on each call, so repeated
/// requests for one name never share a command object.
/// </summary>
public class WaterRibbonCommandFactory : RibbonUICommandFactoryBase
{
	/// <summary>
	/// Keeps no state of its own. All four dependencies go straight to the base constructor, and
	/// every builder below reads them back through base.ParentFormUIModel, base.ParentForm,
	/// base.RibbonServices and base.DrawingControlDelegate.
	/// </summary>
	public WaterRibbonCommandFactory(SyrofenParentFormUIModelBase parentFormUIModel, DrawingControlDelegate drawingControlDelegate, IParentFormEx parentForm, IRibbonServices ribbonServices)
		: base(parentFormUIModel, drawingControlDelegate, parentForm, ribbonServices)
	{
	}

	/// <summary>
	/// Supplies the water-specific command library in place of the base one.
	/// </summary>
	protected override CommandLibrary NewCommandLibrary()
	{
		return new WaterCommandLibrary();
	}

	/// <summary>
	/// Routes a command name to its builder. Matching uses exact, case-sensitive string comparison,
	/// so "AnalysisPatterns" is handled here but "analysispatterns" falls through to the base. The
	/// context array is forwarded only on that fallback; none of the local builders read it.
	/// </summary>
	protected override IRibbonUICommand CreateCommand(string commandName, params object[] context)
	{
		// Some entries build near-identical commands under different names. "Flushing" and
		// "AnalysisFlushingManager" both create a FlushingManagerCommand for CommandType.Flushing.
		// "PipeRenewal" and "AnalysisPipeAssetPlanner" both target CommandType.PipeRenewalPlanner.
		// "PaletteFlushing" and "MenuItemPaletteFlushing" both wrap the FlushingArea element
		// table, but in different wrapper types. Renaming or removing one name therefore leaves
		// the other in place.
		return commandName switch
		{
			"Analysis_DemandCenter" => CreateDemandCenterCommand(), 
			"menuDemandControlCenter" => CreateDemandControlCenterCommand(), 
			"menuUnitDemandControlCenter" => CreateUnitDemandControlCenterCommand(), 
			"AnalysisPatterns" => CreatePatternsCommand(), 
			"AnalysisPumpCurveDefinitions" => CreatePumpDefinitionsCommand(), 
			"AnalysisPumpCombinations" => CreatePumpCombinationsCommand(), 
			"ComponentsLogicalControls" => CreateLogicalControlsCommand(), 
			"ViewCustomerTable" => CreateCustomerExternalTableCommand(), 
			"SCADAConnectSim" => CreateSCADAConnectSimCommand(), 
			"ComponentsSCADASignal" => CreateSCADASignalCommand(), 
			"ComponentsAlerts" => CreateAlertsCommand(), 
			"ToolsSkelebrator" => CreateSkelebratorCommand(), 
			"ToolsBubbleGenerator" => CreateBubbleGeneratorCommand(), 
			"ToolsMore" => CreateMoreToolsCommand(), 
			"ToolsAssignIsolationValvesToPipes" => CreateAssignIsoValvesToPipesCommand(), 
			"MenuItemPaletteFireFlowNode" => CreateFireFlowFlexTableCommand(), 
			"MenuItemPaletteFlushing" => CreateFlushingFlexTableCommand(), 
			"FireFlowConstraints" => CreateFireFlowConstraintsCommand(), 
			"FireFlowResults" => CreateFireFlowResultsCommand(), 
			"PaletteFireFlowNode" => CreateFireFlowReportCommand(), 
			"Flushing" => CreateFlushingCommand(), 
			"AnalysisFlushingManager" => CreateFlushingManagerCommand(), 
			"AnalysisFlushingResultsNavigator" => CreateFlushingResultsNavigatorCommand(), 
			"PaletteFlushing" => CreateFlushingAreaReportCommand(), 
			"PipeRenewal" => CreatePipeRenewalCommand(), 
			"AnalysisPipeAssetPlanner" => CreatePipeAssetPlannerCommand(), 
			"ComponentsPipeBreakGroups" => CreatePipeBreakGroupsCommand(), 
			"AnalysisPipeBreak" => CreatePipeBreakCommand(), 
			"Analysis_Darwin" => CreateDarwinCommand(), 
			"AnalysisCalibrator" => CreateDarwinCalibratorCommand(), 
			"AnalysisDesigner" => CreateDarwinDesignerCommand(), 
			"AnalysisScheduler" => CreateDarwinSchedulerCommand(), 
			"Analysis_EnergyCost" => CreateEnergyCostCommand(), 
			"AnalysisEnergyCost" => CreateAnalysisEnergyCostCommand(), 
			"AnalysisEnergyAggregation" => CreateEnergyAggregationCommand(), 
			"AnalysisPressureZoneManager" => CreatePressureZoneManagerCommand(), 
			"AnalysisCriticality" => CreateCriticalityCommand(), 
			"AnalysisTools" => CreateAnalysisToolsCommand(), 
			"AnalysisHydrantFlowCurve" => CreateHydrantFlowCurveCommand(), 
			"AnalysisWaterQualityBatchRun" => CreateWaterQualityBatchRunCommand(), 
			"DistrictMeteredAreas" => CreateDistrictMeteredAreasRunCommand(), 
			"Analysis_ComponentTools" => CreateComponentToolsCommand(), 
			"AnalysisZones" => CreateZonesCommand(), 
			"AnalysisPressureDependentDemands" => CreatePDDCommand(), 
			"AnalysisUnitDemands" => CreateUnitDemandsCommand(), 
			"ComponentsMinorLoss" => CreateMinorLossCommand(), 
			"AnalysisGpvHeadlossCurves" => CreateGPVHeadlossCurvesCommand(), 
			"AnalysisConstituents" => CreateConstituentsCommand(), 
			"ComponentsMSXSetup" => CreateMSXSetupCommand(), 
			"ComponentsValveCharacteristics" => CreateValveCharacteristicsCommand(), 
			"ComponentsAirFlowCurves" => CreateAirFlowCurvescommand(), 
			"ComponentsCheckValveDynamicCurve" => CreateCheckValveDynamicCurvesCommand(), 
			"FileExportEpanet" => CreateExportEPANETCommand(), 
			"FileExportHammer7" => CreateExportHAMMER7Command(), 
			"FileImportDatabase" => CreateImportDatabaseCommand(), 
			"FileImportEpanet" => CreateImportEPANETCommand(), 
			"FileImportResults" => CreateImportResultsCommand(), 
			"Components_WaterQuality" => CreateWaterQualityCommon(), 
			"Components_Losses" => CreateLossCommand(), 
			"Components_More" => CreateMoreComponentsCommand(), 
			"Layout_Transient" => CreateLayoutTransientCommand(), 
			"Report_Transient" => CreateTransientElementTableCommand(), 
			"ToolsAssignTapsToLinks" => CreateAssignTapsToLinksCommand(), 
			"PaletteLayout" => CreateLayoutCommand(), 
			"MenuItemPaletteValve" => CreateValvesCommand(), 
			"CONNECTExportHDF" => CreateCONNECTHDFExportCommand(), 
			_ => base.CreateCommand(commandName, context), 
		};
	}

	protected override IRibbonUICommand CreateHelpCommand()
	{
		// Only WaterGEMS, WaterCAD and HAMMER get a help command. Any other product value,
		// hmipOpenFlows included, returns null. All three cases use a NullCommand tagged
		// "FileHelp" as the inner command and pass this factory as the last argument.
		return base.ParentFormUIModel.ApplicationModel.Description.HmiProduct switch
		{
			Syrofen.Support.Support.HmiProductBeta.hmipWaterGems => new WaterGEMSHelpUICommand(new NullCommand(base.ParentFormUIModel, "FileHelp"), "FileHelp", "FileHelp", "FileHelp", "FileHelp", "help", base.ParentFormUIModel, base.ParentForm, base.RibbonServices, this), 
			Syrofen.Support.Support.HmiProductBeta.hmipWaterCAD => new WaterCADHelpUICommand(new NullCommand(base.ParentFormUIModel, "FileHelp"), "FileHelp", "FileHelp", "FileHelp", "FileHelp", "help", base.ParentFormUIModel, base.ParentForm, base.RibbonServices, this), 
			Syrofen.Support.Support.HmiProductBeta.hmipHammer => new HAMMERHelpUICommand(new NullCommand(base.ParentFormUIModel, "FileHelp"), "FileHelp", "FileHelp", "FileHelp", "FileHelp", "help", base.ParentFormUIModel, base.ParentForm, base.RibbonServices, this), 
			_ => null, 
		};
	}

	/// <summary>
	/// The Import entry sits on a NullCommand tagged "FileImport", whereas Export in the next
	/// method uses a BackstageItemCommand. Keep that difference in mind when aligning the two.
	/// </summary>
	protected override IRibbonUICommand CreateImportCommand()
	{
		return new ImportUICommand(new NullCommand(base.ParentFormUIModel, "FileImport"), "FileImport", "FileImport", "FileImport", "FileImport", "import", base.ParentFormUIModel, base.ParentForm, base.RibbonServices, this);
	}

	/// <summary>
	/// Builds the export entry with a backstage item as its inner command and passes this factory
	/// in, as the import and help entries do.
	/// </summary>
	protected override IRibbonUICommand CreateExportCommand()
	{
		return new ExportUICommand(new BackstageItemCommand(base.ParentFormUIModel, "FileExport"), "FileExport", "FileExport", "FileExport", "FileExport", "export", base.ParentFormUIModel, base.ParentForm, base.RibbonServices, this);
	}

	/// <summary>
	/// Opens the FlowTotals docking view and records the totalizing-flow-meter feature GUID. It is
	/// bound to RibbonHotKey.Alt4; the other hot keys in this class are Alt5 for hydrant flow
	/// curves and Alt7 for pump combinations, so pick a free key when adding another.
	/// </summary>
	protected override IRibbonUICommand CreateTotalizingFlowMeterCommand()
	{
		return new RibbonUICommand(new OpenDockingViewCommand(base.ParentFormUIModel, DockingManagerType.FlowTotals, FeatureTrackingGUIDs.AnalysisTotalizingFlowMeters), "AnalysisTotalizingFlowMeters", "AnalysisTotalizingFlowMeters", "AnalysisTotalizingFlowMeters", "Analysis_TotalizingFlowMetersExtTooltip", "totalizingflowmeter", string.Empty, RibbonHotKey.Alt4);
	}

	/// <summary>
	/// A drop-down-only command groups other entries rather than running a CommandType. Its inner
	/// command is keyed by the same name as the ribbon entry.
	/// </summary>
	private IRibbonUICommand CreateDemandCenterCommand()
	{
		return new RibbonUICommand(new RibbonDropDownOnlyCommand(base.ParentFormUIModel, "Analysis_DemandCenter"), "Analysis_DemandCenter", "Analysis_DemandCenter", "Analysis_DemandCenter", "Analysis_DemandCenterExtTooltip", "demandcontrolcenter", "controlcenter32");
	}

	/// <summary>
	/// Opens the demand control center through CommandType.DemandControlCenter. It uses a Tools_
	/// tooltip key even though its name begins with "menu".
	/// </summary>
	private IRibbonUICommand CreateDemandControlCenterCommand()
	{
		return new RibbonUICommand(new RibbonCommand("menuDemandControlCenter", base.ParentFormUIModel, CommandType.DemandControlCenter), "menuDemandControlCenter", "menuDemandControlCenter", "menuDemandControlCenter", "Tools_DemandControlCenterExtTooltip", "demandcontrolcenter", string.Empty);
	}

	/// <summary>
	/// Same shape as the demand control center entry, but it targets
	/// CommandType.UnitDemandControlCenter.
	/// </summary>
	private IRibbonUICommand CreateUnitDemandControlCenterCommand()
	{
		return new RibbonUICommand(new RibbonCommand("menuUnitDemandControlCenter", base.ParentFormUIModel, CommandType.UnitDemandControlCenter), "menuUnitDemandControlCenter", "menuUnitDemandControlCenter", "menuUnitDemandControlCenter", "Tools_UnitDemandControlCenterExtTooltip", "unitdemandcontrolcenter", string.Empty);
	}

	/// <summary>
	/// Uses the dedicated FireFlowConstraintsCommand rather than a plain RibbonCommand. Unlike most
	/// builders, it passes only the first image key, "alternatives".
	/// </summary>
	private IRibbonUICommand CreateFireFlowConstraintsCommand()
	{
		return new RibbonUICommand(new FireFlowConstraintsCommand("FireFlowConstraints", base.ParentFormUIModel, CommandType.FireFlowConstraintsTable), "FireFlowConstraints", "FireFlowConstraints", "FireFlowConstraints", "FireFlow_FireFlowConstraintsExtTooltip", "alternatives");
	}

	/// <summary>
	/// Opens the FireFlowResults docking view and tags its use with the fire-flow results-browser
	/// feature GUID.
	/// </summary>
	private IRibbonUICommand CreateFireFlowResultsCommand()
	{
		return new RibbonUICommand(new OpenDockingViewCommand(base.ParentFormUIModel, DockingManagerType.FireFlowResults, FeatureTrackingGUIDs.AnalysisFFResultsBrowser), "FireFlowResults", "FireFlowResults", "FireFlowResults", "FireFlow_FireFlowResultsBrowserExtTooltip", "fireflow", "fireflow32");
	}

	/// <summary>
	/// The "PaletteFireFlowNode" name opens the fire-flow node report through a RibbonCommand with
	/// an extra false argument. The separate "MenuItemPaletteFireFlowNode" entry builds an element
	/// table and reuses "PaletteFireFlowNode" as its display keys.
	/// </summary>
	private IRibbonUICommand CreateFireFlowReportCommand()
	{
		return new RibbonUICommand(new RibbonCommand("PaletteFireFlowNode", base.ParentFormUIModel, CommandType.FireFlowNodeReport, false), "PaletteFireFlowNode", "PaletteFireFlowNode", "PaletteFireFlowNode", "FireFlow_FireFlowReportExtTooltip", "fireflowreport", "fireflow32");
	}

	/// <summary>
	/// Identical to CreateFlushingManagerCommand apart from the name passed to the inner command
	/// and the ribbon entry. Both reach CommandType.Flushing.
	/// </summary>
	private IRibbonUICommand CreateFlushingCommand()
	{
		return new RibbonUICommand(new FlushingManagerCommand("Flushing", base.ParentFormUIModel, CommandType.Flushing), "Flushing", "Flushing", "Flushing", "Flushing_FlushingManagerExtTooltip", "flushing", "flushing32");
	}

	/// <summary>
	/// Second route to the flushing manager, registered under the Analysis tab name.
	/// </summary>
	private IRibbonUICommand CreateFlushingManagerCommand()
	{
		return new RibbonUICommand(new FlushingManagerCommand("AnalysisFlushingManager", base.ParentFormUIModel, CommandType.Flushing), "AnalysisFlushingManager", "AnalysisFlushingManager", "AnalysisFlushingManager", "Flushing_FlushingManagerExtTooltip", "flushing", "flushing32");
	}

	/// <summary>
	/// Opens the FlushingResults docking view and records the flushing results-browser feature
	/// GUID. No large image key is given.
	/// </summary>
	private IRibbonUICommand CreateFlushingResultsNavigatorCommand()
	{
		return new RibbonUICommand(new OpenDockingViewCommand(base.ParentFormUIModel, DockingManagerType.FlushingResults, FeatureTrackingGUIDs.AnalysisFlushingResultsBrowser), "AnalysisFlushingResultsNavigator", "AnalysisFlushingResultsNavigator", "AnalysisFlushingResultsNavigator", "Flushing_FlushingResultsBrowserExtTooltip", "flushingresultsbrowser", string.Empty);
	}

	/// <summary>
	/// Uses an ElementTableCommand on the FlushingArea flex table inside a plain RibbonUICommand.
	/// CreateFlushingFlexTableCommand wraps the same table in an ElementTableRibbonUICommand
	/// instead.
	/// </summary>
	private IRibbonUICommand CreateFlushingAreaReportCommand()
	{
		return new RibbonUICommand(new ElementTableCommand(base.ParentFormUIModel, FlexTableIDType.FlushingArea), "PaletteFlushing", "PaletteFlushing", "PaletteFlushing", "Flushing_FlushingAreaReportExtTooltip", "flushingarea", string.Empty);
	}

	/// <summary>
	/// Shares CommandType.PipeRenewalPlanner, the tooltip key and both images with
	/// CreatePipeAssetPlannerCommand; only the name differs.
	/// </summary>
	private IRibbonUICommand CreatePipeRenewalCommand()
	{
		return new RibbonUICommand(new RibbonCommand("PipeRenewal", base.ParentFormUIModel, CommandType.PipeRenewalPlanner), "PipeRenewal", "PipeRenewal", "PipeRenewal", "PipeRenewal_PipeRenewalPlannerExtTooltip", "pipeasset", "pipeasset32");
	}

	/// <summary>
	/// Analysis-tab alias of the pipe renewal planner.
	/// </summary>
	private IRibbonUICommand CreatePipeAssetPlannerCommand()
	{
		return new RibbonUICommand(new RibbonCommand("AnalysisPipeAssetPlanner", base.ParentFormUIModel, CommandType.PipeRenewalPlanner), "AnalysisPipeAssetPlanner", "AnalysisPipeAssetPlanner", "AnalysisPipeAssetPlanner", "PipeRenewal_PipeRenewalPlannerExtTooltip", "pipeasset", "pipeasset32");
	}

	/// <summary>
	/// Opens pipe break groups through CommandType.PipeBreakGroups.
	/// </summary>
	private IRibbonUICommand CreatePipeBreakGroupsCommand()
	{
		return new RibbonUICommand(new RibbonCommand("ComponentsPipeBreakGroups", base.ParentFormUIModel, CommandType.PipeBreakGroups), "ComponentsPipeBreakGroups", "ComponentsPipeBreakGroups", "ComponentsPipeBreakGroups", "PipeRenewal_PipeBreakGroupsExtTooltip", "pipebreakgroup", string.Empty);
	}

	/// <summary>
	/// Runs CommandType.PipeBreakAnalysis. Its large image key is "PipeBreak32", capitalised unlike
	/// most other image keys here.
	/// </summary>
	private IRibbonUICommand CreatePipeBreakCommand()
	{
		return new RibbonUICommand(new RibbonCommand("AnalysisPipeBreak", base.ParentFormUIModel, CommandType.PipeBreakAnalysis), "AnalysisPipeBreak", "AnalysisPipeBreak", "AnalysisPipeBreak", "PipeRenewal_PipeBreakExtTooltip", "pipebreak", "PipeBreak32");
	}

	/// <summary>
	/// Drop-down holder for the three Darwin entries that follow. It passes an empty small image
	/// key and only "darwin32".
	/// </summary>
	private IRibbonUICommand CreateDarwinCommand()
	{
		return new RibbonUICommand(new RibbonDropDownOnlyCommand(base.ParentFormUIModel, "Analysis_Darwin"), "Analysis_Darwin", "Analysis_Darwin", "Analysis_Darwin", "Analysis_DarwinExtTooltip", string.Empty, "darwin32");
	}

	/// <summary>
	/// The Darwin calibrator, designer and scheduler builders differ only in their name,
	/// CommandType, tooltip key and small image key.
	/// </summary>
	private IRibbonUICommand CreateDarwinCalibratorCommand()
	{
		return new RibbonUICommand(new RibbonCommand("AnalysisCalibrator", base.ParentFormUIModel, CommandType.DarwinCalibrator), "AnalysisCalibrator", "AnalysisCalibrator", "AnalysisCalibrator", "Darwin_CalibratorExtTooltip", "darwincalibrator", string.Empty);
	}

	private IRibbonUICommand CreateDarwinDesignerCommand()
	{
		return new RibbonUICommand(new RibbonCommand("AnalysisDesigner", base.ParentFormUIModel, CommandType.DarwinDesigner), "AnalysisDesigner", "AnalysisDesigner", "AnalysisDesigner", "Darwin_DesignerExtTooltip", "darwindesigner", string.Empty);
	}

	private IRibbonUICommand CreateDarwinSchedulerCommand()
	{
		return new RibbonUICommand(new RibbonCommand("AnalysisScheduler", base.ParentFormUIModel, CommandType.DarwinScheduler), "AnalysisScheduler", "AnalysisScheduler", "AnalysisScheduler", "Darwin_SchedulerExtTooltip", "darwinscheduler", string.Empty);
	}

	/// <summary>
	/// Drop-down holder that shares its tooltip key and both image keys with the
	/// "AnalysisEnergyCost" command built next.
	/// </summary>
	private IRibbonUICommand CreateEnergyCostCommand()
	{
		return new RibbonUICommand(new RibbonDropDownOnlyCommand(base.ParentFormUIModel, "Analysis_EnergyCost"), "Analysis_EnergyCost", "Analysis_EnergyCost", "Analysis_EnergyCost", "Analysis_EnergyCostExtTooltip", "energycosts", "energycost32");
	}

	/// <summary>
	/// Runs CommandType.EnergyCost. Note that "Analysis_EnergyCost" with an underscore is the
	/// drop-down and "AnalysisEnergyCost" without one is this command.
	/// </summary>
	private IRibbonUICommand CreateAnalysisEnergyCostCommand()
	{
		return new RibbonUICommand(new RibbonCommand("AnalysisEnergyCost", base.ParentFormUIModel, CommandType.EnergyCost), "AnalysisEnergyCost", "AnalysisEnergyCost", "AnalysisEnergyCost", "Analysis_EnergyCostExtTooltip", "energycosts", "energycost32");
	}

	/// <summary>
	/// Runs CommandType.ScenarioEnergyCostAggregation under an Energy_ tooltip key.
	/// </summary>
	private IRibbonUICommand CreateEnergyAggregationCommand()
	{
		return new RibbonUICommand(new RibbonCommand("AnalysisEnergyAggregation", base.ParentFormUIModel, CommandType.ScenarioEnergyCostAggregation), "AnalysisEnergyAggregation", "AnalysisEnergyAggregation", "AnalysisEnergyAggregation", "Energy_ScenarioEnergyCostExtTooltip", "energyaggregation", string.Empty);
	}

	/// <summary>
	/// The pressure zone manager entry maps to CommandType.PressureZoneBuilder.
	/// </summary>
	private IRibbonUICommand CreatePressureZoneManagerCommand()
	{
		return new RibbonUICommand(new RibbonCommand("AnalysisPressureZoneManager", base.ParentFormUIModel, CommandType.PressureZoneBuilder), "AnalysisPressureZoneManager", "AnalysisPressureZoneManager", "AnalysisPressureZoneManager", "Analysis_PressureZoneExtTooltip", "pressurezonebuilder", string.Empty);
	}

	private IRibbonUICommand CreateCriticalityCommand()
	{
		return new RibbonUICommand(new RibbonCommand("AnalysisCriticality", base.ParentFormUIModel, CommandType.Criticality), "AnalysisCriticality", "AnalysisCriticality", "AnalysisCriticality", "Analysis_CriticalityExtTooltip", "criticality", string.Empty);
	}

	/// <summary>
	/// Uses MoreViewsCommand instead of a drop-down holder, and its small image key is "more".
	/// </summary>
	private IRibbonUICommand CreateAnalysisToolsCommand()
	{
		return new RibbonUICommand(new MoreViewsCommand(base.ParentFormUIModel, "AnalysisTools"), "AnalysisTools", "AnalysisTools", "AnalysisTools", "AnalysisToolsExtTooltip", "more", "analysistools32");
	}

	/// <summary>
	/// Opens the FlushingHydrantTest docking view for hydrant flow curves, with hot key Alt5.
	/// </summary>
	private IRibbonUICommand CreateHydrantFlowCurveCommand()
	{
		return new RibbonUICommand(new OpenDockingViewCommand(base.ParentFormUIModel, DockingManagerType.FlushingHydrantTest, FeatureTrackingGUIDs.AnalysisHydrantFlowCurves), "AnalysisHydrantFlowCurve", "AnalysisHydrantFlowCurve", "AnalysisHydrantFlowCurve", "Analysis_HydrantFlowCurvesExtTooltip", "hydrantflowcurve", string.Empty, RibbonHotKey.Alt5);
	}

	private IRibbonUICommand CreateWaterQualityBatchRunCommand()
	{
		return new RibbonUICommand(new RibbonCommand("AnalysisWaterQualityBatchRun", base.ParentFormUIModel, CommandType.WaterQualityBatchRunSetup), "AnalysisWaterQualityBatchRun", "AnalysisWaterQualityBatchRun", "AnalysisWaterQualityBatchRun", "Analysis_WaterQualityBatchRunExtTooltip", "waterqualitybatchrun", string.Empty);
	}

	/// <summary>
	/// The "DistrictMeteredAreas" entry runs CommandType.GraphicalDMARun.
	/// </summary>
	private IRibbonUICommand CreateDistrictMeteredAreasRunCommand()
	{
		return new RibbonUICommand(new RibbonCommand("DistrictMeteredAreas", base.ParentFormUIModel, CommandType.GraphicalDMARun), "DistrictMeteredAreas", "DistrictMeteredAreas", "DistrictMeteredAreas", "Analysis_DistrictMeteredAreasExtTooltip", "dma", string.Empty);
	}

	private IRibbonUICommand CreatePatternsCommand()
	{
		return new RibbonUICommand(new RibbonCommand("AnalysisPatterns", base.ParentFormUIModel, CommandType.Patterns), "AnalysisPatterns", "AnalysisPatterns", "AnalysisPatterns", "Components_PatternsExtTooltip", "pattern", string.Empty);
	}

	private IRibbonUICommand CreatePumpDefinitionsCommand()
	{
		return new RibbonUICommand(new RibbonCommand("AnalysisPumpCurveDefinitions", base.ParentFormUIModel, CommandType.PumpCurveDefinitions), "AnalysisPumpCurveDefinitions", "AnalysisPumpCurveDefinitions", "AnalysisPumpCurveDefinitions", "Components_PumpDefinitionsExtTooltip", "pumpcurve", string.Empty);
	}

	/// <summary>
	/// Opens the PumpCombinations docking view rather than a dialog command, and binds
	/// RibbonHotKey.Alt7.
	/// </summary>
	private IRibbonUICommand CreatePumpCombinationsCommand()
	{
		return new RibbonUICommand(new OpenDockingViewCommand(base.ParentFormUIModel, DockingManagerType.PumpCombinations, FeatureTrackingGUIDs.AnalysisCombPumpCurves), "AnalysisPumpCombinations", "AnalysisPumpCombinations", "AnalysisPumpCombinations", "Analysis_PumpCombinationCurvesExtTooltip", "combinationpumpcurves", string.Empty, RibbonHotKey.Alt7);
	}

	private IRibbonUICommand CreateLogicalControlsCommand()
	{
		return new RibbonUICommand(new RibbonCommand("ComponentsLogicalControls", base.ParentFormUIModel, CommandType.LogicalControl), "ComponentsLogicalControls", "ComponentsLogicalControls", "ComponentsLogicalControls", "Components_ControlsExtTooltip", "logicalcontrol", string.Empty);
	}

	/// <summary>
	/// Fetches the customer-table action from GraphicalActionFactory when this builder runs, not
	/// when the button is pressed. The action factory must therefore be registered on the
	/// application model before the command is created.
	/// </summary>
	private IRibbonUICommand CreateCustomerExternalTableCommand()
	{
		return new RibbonUICommand(new RibbonActionCommand<bool>(base.ParentFormUIModel, "ViewCustomerTable", base.ParentFormUIModel.ApplicationModel.GetActionFactory<GraphicalActionFactory>().GetCustomerTableAction()), "ViewCustomerTable", "ViewCustomerTable", "ViewCustomerTable", "View_ExternalCustomerMeterDataExtTooltip", "customerexternaldatatable", string.Empty);
	}

	/// <summary>
	/// Runs CommandType.SCADASignal with the large image key "Signal32".
	/// </summary>
	private IRibbonUICommand CreateSCADASignalCommand()
	{
		return new RibbonUICommand(new RibbonCommand("ComponentsSCADASignal", base.ParentFormUIModel, CommandType.SCADASignal), "ComponentsSCADASignal", "ComponentsSCADASignal", "ComponentsSCADASignal", "Components_SCADASignalsExtTooltip", "scadasignal", "Signal32");
	}

	private IRibbonUICommand CreateAlertsCommand()
	{
		return new RibbonUICommand(new RibbonCommand("ComponentsAlerts", base.ParentFormUIModel, CommandType.Alerts), "ComponentsAlerts", "ComponentsAlerts", "ComponentsAlerts", "Components_AlertsExtTooltip", "alerts", string.Empty);
	}

	/// <summary>
	/// Drop-down holder for component tools. It has an empty small image key and
	/// "componenttools32".
	/// </summary>
	private IRibbonUICommand CreateComponentToolsCommand()
	{
		return new RibbonUICommand(new RibbonDropDownOnlyCommand(base.ParentFormUIModel, "Analysis_ComponentTools"), "Analysis_ComponentTools", "Analysis_ComponentTools", "Analysis_ComponentTools", "Analysis_ComponentToolsExtTooltip", string.Empty, "componenttools32");
	}

	private IRibbonUICommand CreateZonesCommand()
	{
		return new RibbonUICommand(new RibbonCommand("AnalysisZones", base.ParentFormUIModel, CommandType.Zones), "AnalysisZones", "AnalysisZones", "AnalysisZones", "Components_ZonesExtTooltip", "zones", "zones32");
	}

	/// <summary>
	/// The name says pressure-dependent demands; the inner command uses
	/// CommandType.PressureDependentDemands.
	/// </summary>
	private IRibbonUICommand CreatePDDCommand()
	{
		return new RibbonUICommand(new RibbonCommand("AnalysisPressureDependentDemands", base.ParentFormUIModel, CommandType.PressureDependentDemands), "AnalysisPressureDependentDemands", "AnalysisPressureDependentDemands", "AnalysisPressureDependentDemands", "Components_PDDExtTooltip", "pddcurve", string.Empty);
	}

	private IRibbonUICommand CreateUnitDemandsCommand()
	{
		return new RibbonUICommand(new RibbonCommand("AnalysisUnitDemands", base.ParentFormUIModel, CommandType.UnitDemands), "AnalysisUnitDemands", "AnalysisUnitDemands", "AnalysisUnitDemands", "Components_UnitDemandsExtTooltip", "unitdemand", string.Empty);
	}

	private IRibbonUICommand CreateMinorLossCommand()
	{
		return new RibbonUICommand(new RibbonCommand("ComponentsMinorLoss", base.ParentFormUIModel, CommandType.MinorLoss), "ComponentsMinorLoss", "ComponentsMinorLoss", "ComponentsMinorLoss", "Components_MinorLossExtTooltip", "minorloss", string.Empty);
	}

	private IRibbonUICommand CreateGPVHeadlossCurvesCommand()
	{
		return new RibbonUICommand(new RibbonCommand("AnalysisGpvHeadlossCurves", base.ParentFormUIModel, CommandType.GPVHeadlossCurves), "AnalysisGpvHeadlossCurves", "AnalysisGpvHeadlossCurves", "AnalysisGpvHeadlossCurves", "Components_GPVHeadlossCurvesExtTooltip", "gpvcurve", string.Empty);
	}

	private IRibbonUICommand CreateConstituentsCommand()
	{
		return new RibbonUICommand(new RibbonCommand("AnalysisConstituents", base.ParentFormUIModel, CommandType.Constituents), "AnalysisConstituents", "AnalysisConstituents", "AnalysisConstituents", "Components_ConstituentsExtTooltip", "constituent", string.Empty);
	}

	private IRibbonUICommand CreateMSXSetupCommand()
	{
		return new RibbonUICommand(new RibbonCommand("ComponentsMSXSetup", base.ParentFormUIModel, CommandType.MultispeciesSetup), "ComponentsMSXSetup", "ComponentsMSXSetup", "ComponentsMSXSetup", "Components_MSXSetupsExtTooltip", "multispecies", string.Empty);
	}

	private IRibbonUICommand CreateValveCharacteristicsCommand()
	{
		return new RibbonUICommand(new RibbonCommand("ComponentsValveCharacteristics", base.ParentFormUIModel, CommandType.ValveCharacteristics), "ComponentsValveCharacteristics", "ComponentsValveCharacteristics", "ComponentsValveCharacteristics", "Components_ValveCharacteristicsExtTooltip", "valvecharacteristics", string.Empty);
	}

	/// <summary>
	/// Reuses the "gpvcurve" small image key, as the GPV headloss and check-valve dynamic curve
	/// builders do.
	/// </summary>
	private IRibbonUICommand CreateAirFlowCurvescommand()
	{
		return new RibbonUICommand(new RibbonCommand("ComponentsAirFlowCurves", base.ParentFormUIModel, CommandType.AirFlowCurves), "ComponentsAirFlowCurves", "ComponentsAirFlowCurves", "ComponentsAirFlowCurves", "Components_AirFlowCurvesExtTooltip", "gpvcurve", string.Empty);
	}

	/// <summary>
	/// Unlike the other builders this one is public, so code outside the factory can create the
	/// same command without going through CreateCommand.
	/// </summary>
	public IRibbonUICommand CreateCheckValveDynamicCurvesCommand()
	{
		return new RibbonUICommand(new RibbonCommand("ComponentsCheckValveDynamicCurve", base.ParentFormUIModel, CommandType.CheckValveDynamicCurves), "ComponentsCheckValveDynamicCurve", "ComponentsCheckValveDynamicCurve", "ComponentsCheckValveDynamicCurve", "Components_CheckValveDynamicCurvesExtTooltip", "gpvcurve", string.Empty);
	}

	/// <summary>
	/// The water quality, losses and more-components drop-downs use the overload with a single
	/// image key.
	/// </summary>
	private IRibbonUICommand CreateWaterQualityCommon()
	{
		return new RibbonUICommand(new RibbonDropDownOnlyCommand(base.ParentFormUIModel, "Components_WaterQuality"), "Components_WaterQuality", "Components_WaterQuality", "Components_WaterQuality", "Components_WaterQualityExtTooltip", "waterquality");
	}

	private IRibbonUICommand CreateLossCommand()
	{
		return new RibbonUICommand(new RibbonDropDownOnlyCommand(base.ParentFormUIModel, "Components_Losses"), "Components_Losses", "Components_Losses", "Components_Losses", "Components_LossesExtTooltip", "losses");
	}

	private IRibbonUICommand CreateMoreComponentsCommand()
	{
		return new RibbonUICommand(new RibbonDropDownOnlyCommand(base.ParentFormUIModel, "Components_More"), "Components_More", "Components_More", "Components_More", "Components_MoreExtTooltip", "more");
	}

	/// <summary>
	/// The entry name stays "SCADAConnectSim", but the next two keys are "SCADAConnectWater".
	/// Lookups by name and lookups by display key therefore use different strings.
	/// </summary>
	private IRibbonUICommand CreateSCADAConnectSimCommand()
	{
		return new RibbonUICommand(new RibbonCommand("SCADAConnectSim", base.ParentFormUIModel, CommandType.SCADAConnectSimulator), "SCADAConnectSim", "SCADAConnectWater", "SCADAConnectWater", "Tools_SCADAConnectSimulatorExtTooltip", "controlroom", "controlroom32");
	}

	private IRibbonUICommand CreateSkelebratorCommand()
	{
		return new RibbonUICommand(new RibbonCommand("ToolsSkelebrator", base.ParentFormUIModel, CommandType.Skelebrator), "ToolsSkelebrator", "ToolsSkelebrator", "ToolsSkelebrator", "Tools_SkelebratorExtTooltip", "skelebrator", string.Empty);
	}

	private IRibbonUICommand CreateBubbleGeneratorCommand()
	{
		// Takes the bubble generator action from WaterProductActionFactory immediately at build
		// time. It uses a different string layout from its neighbours: the tooltip key sits in the
		// fourth argument and all remaining keys are empty.
		return new RibbonUICommand(new RibbonActionCommand<bool>(base.ParentFormUIModel, "ToolsBubbleGenerator", base.ParentFormUIModel.ApplicationModel.GetActionFactory<WaterProductActionFactory>().GetBubbleGeneratorAction()), "ToolsBubbleGenerator", "ToolsBubbleGenerator", "Tools_BubbleGeneratorExtTooltip", string.Empty, string.Empty, string.Empty);
	}

	private IRibbonUICommand CreateMoreToolsCommand()
	{
		return new RibbonUICommand(new RibbonDropDownOnlyCommand(base.ParentFormUIModel, "ToolsMore"), "ToolsMore", "ToolsMore", "ToolsMore", "Tools_MoreExtTooltip", "more", string.Empty);
	}

	private IRibbonUICommand CreateAssignIsoValvesToPipesCommand()
	{
		// Runs CommandType.AssignIsolationValvestoPipes; that member name is spelled with a
		// lowercase "to", unlike the ribbon name.
		return new RibbonUICommand(new RibbonCommand("ToolsAssignIsolationValvesToPipes", base.ParentFormUIModel, CommandType.AssignIsolationValvestoPipes), "ToolsAssignIsolationValvesToPipes", "ToolsAssignIsolationValvesToPipes", "ToolsAssignIsolationValvesToPipes", "Tools_AssignIsolationValvesToPipesExtTooltip", "isovalvetopipe", string.Empty);
	}

	private IRibbonUICommand CreateAssignTapsToLinksCommand()
	{
		// Runs CommandType.AssignTaptoLink under the plural ribbon name "ToolsAssignTapsToLinks".
		return new RibbonUICommand(new RibbonCommand("ToolsAssignTapsToLinks", base.ParentFormUIModel, CommandType.AssignTaptoLink), "ToolsAssignTapsToLinks", "ToolsAssignTapsToLinks", "ToolsAssignTapsToLinks", "Tools_AssignTapsToLinksExtTooltip", "assigntapstolinks", string.Empty);
	}

	private IRibbonUICommand CreateFireFlowFlexTableCommand()
	{
		// Builds an ElementTableRibbonUICommand over the PalletAnalysisFireFlowNode domain element
		// type, passing false to the element table command. Its own name is
		// "MenuItemPaletteFireFlowNode", while the three display keys that follow reuse
		// "PaletteFireFlowNode".
		return new ElementTableRibbonUICommand(new ElementTableCommand(base.ParentFormUIModel, DomainElementType.PalletAnalysisFireFlowNode, false), "MenuItemPaletteFireFlowNode", "PaletteFireFlowNode", "PaletteFireFlowNode", "PaletteFireFlowNode", "fireflow", "fireflow32");
	}

	private IRibbonUICommand CreateFlushingFlexTableCommand()
	{
		// Same FlushingArea table as CreateFlushingAreaReportCommand, but wrapped in an
		// ElementTableRibbonUICommand and keyed "MenuItemPaletteFlushing".
		return new ElementTableRibbonUICommand(new ElementTableCommand(base.ParentFormUIModel, FlexTableIDType.FlushingArea), "MenuItemPaletteFlushing", "PaletteFlushing", "PaletteFlushing", "PaletteFlushing", "flushing", "flushing32");
	}

	private IRibbonUICommand CreateTransientElementTableCommand()
	{
		// The "Report_Transient" entry is a drop-down holder rather than a table command, with
		// only the "transienttable32" image.
		return new RibbonUICommand(new RibbonDropDownOnlyCommand(base.ParentFormUIModel, "Report_Transient"), "Report_Transient", "Report_Transient", "Report_Transient", "Report_TransientExtTooltip", string.Empty, "transienttable32");
	}

	private IRibbonUICommand CreateExportEPANETCommand()
	{
		// The EPANET export runs synchronously (runSynchronous: true), whereas the HAMMER 7 export
		// and the database import below pass false. All three set makeActive to true.
		RibbonUICommand ribbonUICommand = new RibbonUICommand(new RibbonBackstageCommand("FileExportEpanet", base.ParentFormUIModel, CommandType.EpanetFileExport, makeActive: true, runSynchronous: true, base.RibbonServices), "FileExportEpanet", "FileExportEpanet", "FileExportEpanet", string.Empty, string.Empty, string.Empty);
		// SetDispatcherElement is a RibbonUICommand member, so the command is kept in a typed
		// local rather than returned directly. Every file import and export builder here repeats
		// this step with the ribbon services' dispatcher element.
		ribbonUICommand.SetDispatcherElement(base.RibbonServices.DispatcherElement);
		return ribbonUICommand;
	}

	private IRibbonUICommand CreateExportHAMMER7Command()
	{
		// Uses its own ExportHAMMER7Command type, which, unlike the EPANET export, takes no name
		// string.
		RibbonUICommand ribbonUICommand = new RibbonUICommand(new ExportHAMMER7Command(base.ParentFormUIModel, CommandType.HammerFileExport, makeActive: true, runSynchronous: false, base.RibbonServices), "FileExportHammer7", "FileExportHammer7", "FileExportHammer7", string.Empty, string.Empty, string.Empty);
		ribbonUICommand.SetDispatcherElement(base.RibbonServices.DispatcherElement);
		return ribbonUICommand;
	}

	private IRibbonUICommand CreateImportDatabaseCommand()
	{
		string tag = string.Empty;
		switch (base.ParentFormUIModel.ApplicationModel.Description.HmiProduct)
		{
		// WaterGEMS, HAMMER and OpenFlows share one import key. The inner command uses
		// CommandType.WaterCADFileImport for every product.
		case Syrofen.Support.Support.HmiProductBeta.hmipWaterGems:
		case Syrofen.Support.Support.HmiProductBeta.hmipHammer:
		case Syrofen.Support.Support.HmiProductBeta.hmipOpenFlows:
			tag = "FileImportWaterGEMS";
			break;
		case Syrofen.Support.Support.HmiProductBeta.hmipWaterCAD:
			tag = "FileImportWaterCAD";
			break;
		}
		// The entry name remains "FileImportDatabase" for every product; only the two display keys
		// take the tag. This command also receives the parent form, which the export commands do
		// not.
		RibbonUICommand ribbonUICommand = new RibbonUICommand(new ImportDatabaseCommand("FileImportDatabase", base.ParentFormUIModel, CommandType.WaterCADFileImport, makeActive: true, runSynchronous: false, base.RibbonServices, base.ParentForm), "FileImportDatabase", tag, tag, string.Empty, string.Empty, string.Empty);
		ribbonUICommand.SetDispatcherElement(base.RibbonServices.DispatcherElement);
		return ribbonUICommand;
	}

	private IRibbonUICommand CreateImportEPANETCommand()
	{
		// Uses the RibbonUICommand overload with five strings, one fewer than the other import
		// builders.
		RibbonUICommand ribbonUICommand = new RibbonUICommand(new ImportEPANETCommand(base.ParentFormUIModel, base.RibbonServices, base.ParentForm), "FileImportEpanet", "FileImportEpanet", "FileImportEpanet", string.Empty, string.Empty);
		ribbonUICommand.SetDispatcherElement(base.RibbonServices.DispatcherElement);
		return ribbonUICommand;
	}

	private IRibbonUICommand CreateImportResultsCommand()
	{
		// The action factory call sits inside a lambda, so GetIdahoImportResultFileAction(null)
		// runs only when ImportResultsCommand invokes the delegate, not when this builder runs.
		// Each invocation asks the factory again.
		RibbonUICommand ribbonUICommand = new RibbonUICommand(new ImportResultsCommand(base.ParentFormUIModel, () => base.ParentFormUIModel.ApplicationModel.GetActionFactory<WaterProductActionFactory>().GetIdahoImportResultFileAction(null), base.RibbonServices), "FileImportResults", "FileImportResults", "FileImportResults", string.Empty, string.Empty, string.Empty);
		ribbonUICommand.SetDispatcherElement(base.RibbonServices.DispatcherElement);
		return ribbonUICommand;
	}

	private IRibbonUICommand CreateLayoutTransientCommand()
	{
		return new RibbonUICommand(new RibbonDropDownOnlyCommand(base.ParentFormUIModel, "Layout_Transient"), "Layout_Transient", "Layout_Transient", "Layout_Transient", "Layout_TransientExtTooltip", "transienttable16", "transient32");
	}

	private IRibbonUICommand CreateLayoutCommand()
	{
		// Casts ParentFormUIModel to GraphicalParentFormUIModelBase, so a model of any other type
		// throws InvalidCastException here. The toggle button receives the layout controller's
		// drawing tool manager and the base LayoutCommands. Its inner DrawingToolCommand is keyed
		// "PalettePressurePipe" and uses the drawing control delegate.
		return new DrawingToolToggleButtonRibbonUICommand(((GraphicalParentFormUIModelBase)base.ParentFormUIModel).LayoutController.DrawingToolManager, base.LayoutCommands, new DrawingToolCommand(base.ParentFormUIModel, "PalettePressurePipe", FeatureTrackingGUIDs.ToolsLayoutPressurePipe, base.DrawingControlDelegate), "PaletteLayout", "LayoutGroup_Layout", "LayoutGroup_Layout", "PaletteLayout_ExtTooltip", "layout", "layout32");
	}

	private IRibbonUICommand CreateValvesCommand()
	{
		// Drop-down holder for valves; its tooltip key carries a Report_ prefix.
		return new RibbonUICommand(new RibbonDropDownOnlyCommand(base.ParentFormUIModel, "MenuItemPaletteValve"), "MenuItemPaletteValve", "MenuItemPaletteValve", "MenuItemPaletteValve", "Report_MenuItemPaletteValveExtTooltip", string.Empty, "valvetable32");
	}

	/// <summary>
	/// Protected virtual, so a derived factory can replace the HDF export while the switch in
	/// CreateCommand still dispatches to the override.
	/// </summary>
	protected virtual IRibbonUICommand CreateCONNECTHDFExportCommand()
	{
		// Gets the action from WaterUIActionFactory when the command is built, in the same eager
		// way as the customer table and bubble generator builders.
		return new RibbonUICommand(new RibbonActionCommand<bool>(base.ParentFormUIModel, "CONNECTExportHDF", base.ParentFormUIModel.ApplicationModel.GetActionFactory<WaterUIActionFactory>().CONNECTExportHDF()), "CONNECTExportHDF", "CONNECTExportHDF", "CONNECTExportHDF", "CONNECTExportHDFExtTooltip", "openflowsviewer", "openflowsviewer32");
	}
}
