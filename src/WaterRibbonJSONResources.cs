/*
 * Names the water ribbon's parts as string constants in three structs: groups of buttons within
 * tabs, individual buttons, and ribbon groups. WaterImportRibbonBackstageUserControlModel fetches
 * commands by these names through RibbonUICommandFactory.GetUICommand. None of the structs holds
 * instance data, so they act only as name scopes. Every member is const, so its value is compiled
 * into each caller. Identifier and value often match but not always, so code must rely on the
 * value, since that is what reaches the factory.
 */
using System.IO;
using System.Runtime.CompilerServices;

using Syrofen.Support.Library;
using Syrofen.Framework.Windows.Forms;
using Syrofen.Domain.ModelingObjects;
using Syrofen.Drawing.Domain;

namespace Syrofen.Water.UI.Integration
{
    /// <summary>
    /// Names the button groups inside ribbon tabs. For every member the value is identical to the
    /// identifier. Declaration order has no effect on any value, so the Report_ElementTables
    /// members can appear as 3, 2, 1, 0, 4, 7, with Layout_Other_Group2 among them.
    /// </summary>
    public struct WaterRibbonButtonGroupNames
    {
        /// <summary>
        /// The Home_ groups number without padding (Group1, not Group01). Home_AnalysisGroup runs
        /// from Group1 to Group5.
        /// </summary>
        public const string Home_AnalysisGroup_Group1 = "Home_AnalysisGroup_Group1";
        public const string Home_AnalysisGroup_Group2 = "Home_AnalysisGroup_Group2";
        public const string Home_AnalysisGroup_Group3 = "Home_AnalysisGroup_Group3";
        public const string Home_AnalysisGroup_Group4 = "Home_AnalysisGroup_Group4";
        public const string Home_AnalysisGroup_Group5 = "Home_AnalysisGroup_Group5";
        public const string Home_Tools_Group1 = "Home_Tools_Group1";
        public const string Home_Tools_Group2 = "Home_Tools_Group2";
        public const string Home_Tools_Group3 = "Home_Tools_Group3";

        public const string Home_Layout_Group1 = "Home_Layout_Group1";
        public const string Home_Layout_Group2 = "Home_Layout_Group2";

        /// <summary>
        /// Unlike the Home_ groups above, this series pads its numbers to two digits (Group01, not
        /// Group1). Its split-button member, SelectionSetSplit, is named by role rather than by
        /// number.
        /// </summary>
        public const string Analysis_AnalysisGroup1_Group01 = "Analysis_AnalysisGroup1_Group01";
        public const string Analysis_AnalysisGroup1_Group02 = "Analysis_AnalysisGroup1_Group02";
        public const string Analysis_AnalysisGroup1_Group03 = "Analysis_AnalysisGroup1_Group03";
        public const string Analysis_AnalysisGroup1_Group04 = "Analysis_AnalysisGroup1_Group04";
        public const string Analysis_AnalysisGroup1_Group05 = "Analysis_AnalysisGroup1_Group05";
        public const string Analysis_AnalysisGroup1_Group06 = "Analysis_AnalysisGroup1_Group06";
        public const string Analysis_AnalysisGroup1_Group07 = "Analysis_AnalysisGroup1_Group07";
        public const string Analysis_AnalysisGroup1_Group08 = "Analysis_AnalysisGroup1_Group08";
        public const string Analysis_AnalysisGroup1_SelectionSetSplit = "Analysis_AnalysisGroup1_SelectionSetSplit";
        public const string Analysis_AnalysisGroup1_Group09 = "Analysis_AnalysisGroup1_Group09";
        public const string Analysis_AnalysisGroup1_Group10 = "Analysis_AnalysisGroup1_Group10";
        public const string Analysis_AnalysisGroup1_Group11 = "Analysis_AnalysisGroup1_Group11";
        public const string Analysis_AnalysisGroup1_Group12 = "Analysis_AnalysisGroup1_Group12";
        public const string Analysis_AnalysisGroup1_Group14 = "Analysis_AnalysisGroup1_Group14";
        public const string Analysis_AnalysisGroup1_Group15 = "Analysis_AnalysisGroup1_Group15";

        /// <summary>
        /// Declared apart from Home_Layout_Group1 and Group2. Together with Home_Layout_Group7a
        /// below, these four are the only Home_Layout names in this struct.
        /// </summary>
        public const string Home_Layout_Group9 = "Home_Layout_Group9";

        public const string Report_ElementTables_Group3 = "Report_ElementTables_Group3";
        public const string Report_ElementTables_Group2 = "Report_ElementTables_Group2";
        public const string Report_ElementTables_Group1 = "Report_ElementTables_Group1";
        public const string Report_ElementTables_Group0 = "Report_ElementTables_Group0";
        public const string Report_ElementTables_Group4 = "Report_ElementTables_Group4";
        public const string Layout_Other_Group2 = "Layout_Other_Group2";
        public const string Report_ElementTables_Group7 = "Report_ElementTables_Group7";

        public const string Home_Layout_Group7a = "Home_Layout_Group7a";
        public const string Home_Components_Group1 = "Home_Components_Group1";
        public const string Home_Views_Group1 = "Home_Views_Group1";


        /// <summary>
        /// Separate from WaterRibbonGroupNames.Analysis_ComputeGroup, whose value is
        /// AnalysisComputeGroup, with no underscore and no number.
        /// </summary>
        public const string Analysis_ComputeGroup1 = "Analysis_ComputeGroup1";
        public const string Analysis_ComputeGroup2 = "Analysis_ComputeGroup2";
        

        /// <summary>
        /// These carry an underscore before Group plus a number, unlike
        /// WaterRibbonGroupNames.Components_CommonGroup and Components_OtherGroup, so the two
        /// structs share no components string.
        /// </summary>
        public const string Components_Common_Group1 = "Components_Common_Group1";
        public const string Components_Common_Group2 = "Components_Common_Group2";
        public const string Components_Common_Group3 = "Components_Common_Group3";
        public const string Components_Other_Group1 = "Components_Other_Group1";
        public const string Components_Other_Group2 = "Components_Other_Group2";

        /// <summary>
        /// Likewise distinct from View_DrawingGroup and View_ElementGroup in WaterRibbonGroupNames.
        /// </summary>
        public const string View_Drawing_Group1 = "View_Drawing_Group1";
        public const string View_Element_Group1 = "View_Element_Group1";
        public const string View_Element_Group2 = "View_Element_Group2";

        /// <summary>
        /// The Tools_ prefix is doubled in both name and value. Home_Tools_Group1 to Group3 above
        /// are different strings with the same numbers.
        /// </summary>
        public const string Tools_Tools_Group1 = "Tools_Tools_Group1";
        public const string Tools_Tools_Group2 = "Tools_Tools_Group2";
        public const string Tools_Tools_Group3 = "Tools_Tools_Group3";
    }

    /// <summary>
    /// Names individual ribbon commands. WaterImportRibbonBackstageUserControlModel passes
    /// FileImportDatabase, FileImportEpanet and FileImportResults to
    /// RibbonUICommandFactory.GetUICommand, so changing one of those values changes which command
    /// that page receives. Unlike the button-group struct, several values here differ from their
    /// identifiers in case, prefix or wording. One value is also shared by two identifiers.
    /// </summary>
    public struct WaterRibbonButtonNames
    {
        //******** File
        public const string FileImportWaterGEMS = "FileImportWaterGEMS";
        /// <summary>
        /// FileImportWaterGEMS, declared just above, is not what the import page asks for: its
        /// WaterGEMS command comes from FileImportDatabase. This EPANET name, by contrast, is
        /// passed as is.
        /// </summary>
        public const string FileImportEpanet = "FileImportEpanet";
        /// <summary>
        /// The value is FileExportEpanet, cased differently from the identifier. String equality in
        /// .NET is ordinal and case-sensitive by default, so only the value's casing matches.
        /// </summary>
        public const string FileExportEPANET = "FileExportEpanet";
        /// <summary>
        /// Same pattern: the value spells Hammer7 in lowercase after the H.
        /// </summary>
        public const string FileExportHAMMER7 = "FileExportHammer7";
        /// <summary>
        /// The import page's ImportWaterGEMSCommand is fetched under this name.
        /// </summary>
        public const string FileImportDatabase = "FileImportDatabase";
        public const string FileImportWaterCAD = "FileImportWaterCAD";
        /// <summary>
        /// Fetched as the import page's ImportResultsCommand. That page reports
        /// SupportsResultsImport separately, and it is false for the EPANET product.
        /// </summary>
        public const string FileImportResults = "FileImportResults";

        /// <summary>
        /// ComputeOther here and ComputeOtherButtonGroup in WaterRibbonGroupNames are different
        /// strings despite the shared stem.
        /// </summary>
        public const string ComputeOther = "ComputeOther";
        public const string AnalysisTTV = "AnalysisTTV";
        public const string AnalysisFireFlowNavigator = "AnalysisFireFlowNavigator";
        public const string AnalysisFlushingResultsNavigator = "AnalysisFlushingResultsNavigator";
        /// <summary>
        /// There are four HAMMER calculation-summary names: this one,
        /// Analysis_AnalysisHAMMERCalculationSummary, Home_AnalysisHAMMERCalculationSummary and
        /// AnalysisHAMMERCalculationSummaryShort. Each is a different string.
        /// </summary>
        public const string AnalysisHAMMERCalculationSummary = "AnalysisHAMMERCalculationSummary";
        public const string AnalysisHydrantFlowCurve = "AnalysisHydrantFlowCurve";
        public const string AnalysisPumpCombinations = "AnalysisPumpCombinations";

        //******** Analysis
        public const string Analysis_AnalysisCompute = "Analysis_AnalysisCompute";
        /// <summary>
        /// Analysis_AnalysisCompute, just above, and Analysis_Compute further down are different
        /// strings.
        /// </summary>
        public const string Analysis_AnalysisValidate = "Analysis_AnalysisValidate";
        public const string Analysis_UserNotifications = "Analysis_UserNotifications";
        public const string Analysis_AnalysisEPSResultsBrowser = "Analysis_AnalysisEPSResultsBrowser";
        public const string Analysis_Scenarios = "Analysis_Scenarios";
        public const string Analysis_Alternatives = "Analysis_Alternatives";
        public const string Analysis_CalculationOptions = "Analysis_CalculationOptions";
        /// <summary>
        /// AnalysisEnergyCost and Analysis_EnergyCost further down differ only by the underscore,
        /// so they are two separate keys.
        /// </summary>
        public const string AnalysisEnergyCost = "AnalysisEnergyCost";
        public const string AnalysisEnergyAggregation = "AnalysisEnergyAggregation";
        public const string AnalysisCriticality = "AnalysisCriticality";
        public const string AnalysisPressureZoneManager = "AnalysisPressureZoneManager";
        public const string AnalysisWaterQualityBatchRun = "AnalysisWaterQualityBatchRun";
        /// <summary>
        /// The value drops the Analysis prefix and is just DistrictMeteredAreas.
        /// </summary>
        public const string AnalysisDistrictMeteredAreas = "DistrictMeteredAreas";
        public const string AnalysisPipeAssetPlanner = "AnalysisPipeAssetPlanner";
        public const string AnalysisPipeBreak = "AnalysisPipeBreak";
        public const string ComponentsLogicalControls = "ComponentsLogicalControls";
        public const string AnalysisZones = "AnalysisZones";
        public const string ComponentsSCADASignal = "ComponentsSCADASignal";
        public const string ComponentsAlerts = "ComponentsAlerts";
        public const string AnalysisPatterns = "AnalysisPatterns";
        public const string AnalysisPressureDependentDemands = "AnalysisPressureDependentDemands";
        public const string AnalysisPumpCurveDefinitions = "AnalysisPumpCurveDefinitions";
        public const string ComponentsMinorLoss = "ComponentsMinorLoss";
        public const string AnalysisGpvHeadlossCurves = "AnalysisGpvHeadlossCurves";
        public const string AnalysisConstituents = "AnalysisConstituents";
        public const string ComponentsMSXSetup = "ComponentsMSXSetup";    
        public const string ComponentsValveCharacteristics = "ComponentsValveCharacteristics";    
        public const string ComponentsAirFlowCurves = "ComponentsAirFlowCurves";                  
        public const string ComponentsPipeBreakGroups = "ComponentsPipeBreakGroups";      
        public const string ComponentsCheckValveDynamicCurve = "ComponentsCheckValveDynamicCurve";      
        public const string AnalysisUnitDemands = "AnalysisUnitDemands";

        public const string ViewCustomerTable = "ViewCustomerTable";
        /// <summary>
        /// Both control-center values begin with a lowercase menu prefix that neither identifier
        /// has.
        /// </summary>
        public const string DemandControlCenter = "menuDemandControlCenter";
        public const string UnitDemandControlCenter = "menuUnitDemandControlCenter";
        public const string ToolsSkelebrator = "ToolsSkelebrator";
        public const string ToolsBubbleGenerator = "ToolsBubbleGenerator";
        /// <summary>
        /// SCADAConnectWater, Analysis_SCADAConnectWater and SCADAConnectSim are three separate
        /// strings.
        /// </summary>
        public const string SCADAConnectWater = "SCADAConnectWater";
        public const string ToolsAssignIsolationValvesToPipes = "ToolsAssignIsolationValvesToPipes";
        public const string Analysis_ToolsScenarioComparison = "Analysis_ToolsScenarioComparison";

        //****Flushing Items; 
        public const string AnalysisFlushingManager = "AnalysisFlushingManager";
        /// <summary>
        /// Its value is PaletteFlushing, the same string as the PaletteFlushing member below, so
        /// the two identifiers cannot be told apart once passed to the factory.
        /// </summary>
        public const string AnalysisFlushingAreaReport = "PaletteFlushing";
        /// <summary>
        /// Its value is PaletteFireFlowNode, which differs from MenuItemPaletteFireFlowNode below
        /// by the MenuItem prefix.
        /// </summary>
        public const string FireFlowReport = "PaletteFireFlowNode";

        //**** NEW DARWIN buttons
        public const string AnalysisCalibrator ="AnalysisCalibrator";
        public const string AnalysisDesigner = "AnalysisDesigner";
        public const string AnalysisScheduler = "AnalysisScheduler";
        /// <summary>
        /// Analysis_ViewFlexTables and Report_ViewFlexTables are distinct strings.
        /// </summary>
        public const string Analysis_ViewFlexTables = "Analysis_ViewFlexTables";
        public const string Report_ViewFlexTables = "Report_ViewFlexTables";
        public const string PaletteFlushing = "PaletteFlushing";
        public const string MenuItemPaletteFireFlowNode = "MenuItemPaletteFireFlowNode";
        public const string MenuItemPaletteFlushing = "MenuItemPaletteFlushing";
        public const string Analysis_ViewContours = "Analysis_ViewContours";

        public const string IdahoCalculationSummary = "IdahoCalculationSummary";

        /// <summary>
        /// Analysis_DemandCenter, Analysis_DemandCenter2, Home_DemandCenter and
        /// Components_DemandCenter are four distinct strings.
        /// </summary>
        public const string Analysis_DemandCenter = "Analysis_DemandCenter";
        public const string ViewFlexTablesPipe = "ViewFlexTablesPipe";
        public const string ViewFlexTablesJunctions = "ViewFlexTablesJunctions";
        public const string SCADAConnectSim = "SCADAConnectSim";

        // FireFlow
        public const string FireFlowResults = "FireFlowResults";
        public const string FireFlowConstraints = "FireFlowConstraints";

        public const string Flushing = "Flushing";
        

        
        public const string PipeRenewal = "PipeRenewal";

        public const string Analysis_Darwin = "Analysis_Darwin";

        public const string Analysis_EnergyCost = "Analysis_EnergyCost";
        public const string AnalysisTools = "AnalysisTools";

        // Transient
        public const string HomeFlexTablesTransient = "HomeFlexTablesTransient";
        /// <summary>
        /// HomeFlexTablesTransient, ViewFlexTablesTransient, ViewResultsFlexTableTransient and
        /// ReportFlexTablesTransient are four separate keys. The results name uses the singular
        /// FlexTable.
        /// </summary>
        public const string ViewFlexTablesTransient = "ViewFlexTablesTransient";
        public const string ViewResultsFlexTableTransient = "ViewResultsFlexTableTransient";
        public const string ReportFlexTablesTransient = "ReportFlexTablesTransient";
        public const string Analysis_DemandCenter2 = "Analysis_DemandCenter2";
        public const string Analysis_ComponentTools = "Analysis_ComponentTools";
        public const string Analysis_RefreshDrawing = "Analysis_RefreshDrawing";
        public const string Analysis_SCADAConnectWater = "Analysis_SCADAConnectWater";
        /// <summary>
        /// ToolsMore and Tools_ToolsMore further down differ by prefix and are separate strings.
        /// </summary>
        public const string ToolsMore = "ToolsMore";
        public const string SCADAFlexTable = "SCADAFlexTable";

        public const string Home_DemandCenter = "Home_DemandCenter";
        public const string Analysis_Compute = "Analysis_Compute";
        public const string Components_DemandCenter = "Components_DemandCenter";
        public const string Components_WaterQuality = "Components_WaterQuality";
        public const string Components_Losses = "Components_Losses";
        public const string Components_More = "Components_More";

        /// <summary>
        /// Has the same value as WaterRibbonGroupNames.Layout_Transient, so any lookup keyed only
        /// by the string cannot distinguish this button name from that group name.
        /// </summary>
        public const string Layout_Transient = "Layout_Transient";
        public const string Report_Transient = "Report_Transient";

        public const string Tools_ToolsMore = "Tools_ToolsMore";
        public const string ToolsAssignTapsToLinks = "ToolsAssignTapsToLinks";
        public const string LayoutGroup_Layout = "LayoutGroup_Layout";

        public const string Analysis_AnalysisHAMMERCalculationSummary = "Analysis_AnalysisHAMMERCalculationSummary";
        public const string Home_AnalysisHAMMERCalculationSummary = "Home_AnalysisHAMMERCalculationSummary";
        public const string AnalysisHAMMERCalculationSummaryShort= "AnalysisHAMMERCalculationSummaryShort";

        public const string ViewCustomizations_Short = "ViewCustomizations_Short";

        public const string AnalysisFireFlowButton = "AnalysisFireFlowButton";
    }

    /// <summary>
    /// Names ribbon groups and the button groups within them. Several values drop part of their
    /// identifier: Home_ComputeGroup holds HomeComputeGroup, Analysis_ComputeGroup holds
    /// AnalysisComputeGroup, and Home_ComputeButtonGroup holds ComputeButtonGroup. The identifier's
    /// text is therefore not a reliable guide to the key.
    /// </summary>
    public struct WaterRibbonGroupNames
    {
        public const string Home_ComputeGroup = "HomeComputeGroup";

        public const string Analysis_ComputeGroup = "AnalysisComputeGroup";

        public const string Home_ComputeButtonGroup = "ComputeButtonGroup";
        
        public const string ComputeOtherButtonGroup = "ComputeOtherButtonGroup";
        public const string IdahoViewGroup = "IdahoViewGroup";

        /// <summary>
        /// These continue a series whose first member, ComputeButtonGroup1, is declared under the
        /// Home Compute heading near the end of the struct. None of them equals
        /// Home_ComputeButtonGroup's value, ComputeButtonGroup.
        /// </summary>
        public const string ComputeButtonGroup2 = "ComputeButtonGroup2";
        public const string ComputeButtonGroup3 = "ComputeButtonGroup3";
        public const string ComputeButtonGroup4 = "ComputeButtonGroup4";
        public const string ComputeButtonGroup5 = "ComputeButtonGroup5";
        public const string ComputeButtonGroup6 = "ComputeButtonGroup6";

        // Components
        public const string ComponentsGroup = "ComponentsGroup";
        /// <summary>
        /// ComponentsGroup and ComponentsButtonGroup1 to 5 carry no underscore, unlike
        /// Components_CommonGroup, Components_Library and Components_OtherGroup later in the
        /// struct.
        /// </summary>
        public const string ComponentsButtonGroup1 = "ComponentsButtonGroup1";
        public const string ComponentsButtonGroup2 = "ComponentsButtonGroup2";
        public const string ComponentsButtonGroup3 = "ComponentsButtonGroup3";
        public const string ComponentsButtonGroup4 = "ComponentsButtonGroup4";
        public const string ComponentsButtonGroup5 = "ComponentsButtonGroup5";

        /// <summary>
        /// Analysis_ToolsGroup and Analysis_ToolsButtonGroup are separate keys, and both differ
        /// from the AnalysisTools button name.
        /// </summary>
        public const string Analysis_ToolsGroup = "Analysis_ToolsGroup";
        public const string EnergyGroup = "EnergyGroup";
        public const string EnergyButtonGroup = "EnergyButtonGroup";

        public const string Analysis_ToolsButtonGroup = "Analysis_ToolsButtonGroup";

        /// <summary>
        /// AnalysisGroup, AnalysisGroup2, AnalysisGroup2a and AnalysisGroup3 to 6 are declared
        /// apart but form one name series. The 2a suffix makes a string of its own.
        /// </summary>
        public const string AnalysisGroup = "AnalysisGroup";
        public const string AnalysisButtonGroup1 = "AnalysisButtonGroup1";
        public const string AnalysisButtonGroup2 = "AnalysisButtonGroup2";
 
        public const string FlushingGroup = "FlushingGroup";
        public const string FlushingButtonGroup = "FlushingButtonGroup";

        public const string FireFlowGroup = "FireFlowGroup";
        public const string FireFlowButtonGroup = "FireFlowButtonGroup";


        public const string PipeRenewalGroup = "PipeRenewalGroup";
        public const string PipeRenewalButtonGroup = "PipeRenewalButtonGroup";

        public const string DarwinGroup = "DarwinGroup";
        public const string DarwinButtonGroup = "DarwinButtonGroup";

        public const string ResultsGroup = "ResultsGroup";
        public const string ResultsButtonGroup = "ResultsButtonGroup";
        
        // Home
        public const string LayoutButtonGroup0 = "LayoutButtonGroup0";
        /// <summary>
        /// LayoutButtonGroup0 to 5 continue with LayoutButtonGroup6, 2a, 2b and 0a further down,
        /// and each suffix gives a distinct string.
        /// </summary>
        public const string LayoutButtonGroup1 = "LayoutButtonGroup1";
        public const string LayoutButtonGroup2 = "LayoutButtonGroup2";
        public const string LayoutButtonGroup3 = "LayoutButtonGroup3";
        public const string LayoutButtonGroup4 = "LayoutButtonGroup4";
        public const string LayoutButtonGroup5 = "LayoutButtonGroup5";

        /// <summary>
        /// The SelectByElement node group is NodeGroup, while SelectByAttribute and ElementTables
        /// use NodesGroup. The valve groups likewise vary between ValvesGroup and ValveGroup, so
        /// each name must be matched exactly as written.
        /// </summary>
        public const string SelectByElement_PipeGroup= "SelectByElement_PipeGroup";
        public const string SelectByElement_NodeGroup = "SelectByElement_NodeGroup";
        public const string SelectByElement_ValvesGroup = "SelectByElement_ValvesGroup";
        public const string SelectByElement_HAMMERGroup = "SelectByElement_HAMMERGroup";
        public const string SelectByElement_OtherGroup = "SelectByElement_OtherGroup";

        public const string SelectByAttribute_PipeGroup = "SelectByAttribute_PipeGroup";
        public const string SelectByAttribute_NodesGroup = "SelectByAttribute_NodesGroup";
        public const string SelectByAttribute_HAMMERGroup = "SelectByAttribute_HAMMERGroup";
        public const string SelectByAttribute_ValvesGroup = "SelectByAttribute_ValvesGroup";
        public const string SelectByAttribute_OtherGroup = "SelectByAttribute_OtherGroup";

        /// <summary>
        /// FlexTablesButtonGroup is a group name, distinct from the flex-table button names in
        /// WaterRibbonButtonNames.
        /// </summary>
        public const string FlexTablesButtonGroup = "FlexTablesButtonGroup";

        public const string ElementTables_PipeGroup = "ElementTables_PipeGroup";
        public const string ElementTables_NodesGroup = "ElementTables_NodesGroup";
        public const string ElementTables_ValveGroup = "ElementTables_ValveGroup";
        public const string ElementTables_HAMMERGroup = "ElementTables_HAMMERGroup";
        public const string ElementTables_OtherGroup = "ElementTables_OtherGroup";
        /// <summary>
        /// ElementTables_FireFlushingGroup is the only ElementTables group with no counterpart
        /// among the SelectByElement or SelectByAttribute names.
        /// </summary>
        public const string ElementTables_FireFlushingGroup = "ElementTables_FireFlushingGroup";

        public const string LayoutButtonGroup6 = "LayoutButtonGroup6";


        public const string AnalysisGroup2 = "AnalysisGroup2";
        public const string AnalysisGroup2a = "AnalysisGroup2a";
        public const string AnalysisGroup3 = "AnalysisGroup3";
        public const string AnalysisGroup4 = "AnalysisGroup4";
        public const string AnalysisGroup5 = "AnalysisGroup5";
        public const string AnalysisGroup6 = "AnalysisGroup6";
        /// <summary>
        /// SCADAGroup is a group name and does not equal any SCADA button name, such as
        /// SCADAFlexTable.
        /// </summary>
        public const string SCADAGroup = "SCADAGroup";


        public const string LayoutButtonGroup2a = "LayoutButtonGroup2a";
        public const string LayoutButtonGroup2b = "LayoutButtonGroup2b";
        public const string Layout_Valves = "Layout_Valves";
        public const string Layout_TransientGroup = "Layout_TransientGroup";
        public const string LayoutButtonGroup0a = "LayoutButtonGroup0a";

        //Home Compute
        public const string ComputeButtonGroup1 = "ComputeButtonGroup1";

        /// <summary>
        /// Unlike its neighbours, Components_Library has no Group suffix.
        /// </summary>
        public const string Components_CommonGroup = "Components_CommonGroup";
        public const string Components_Library = "Components_Library";
        public const string Components_OtherGroup = "Components_OtherGroup";
        /// <summary>
        /// View_SurfaceGroup has no counterpart in the button-group struct, which defines only
        /// View_Drawing and View_Element groups.
        /// </summary>
        public const string View_DrawingGroup = "View_DrawingGroup";
        public const string View_ElementGroup = "View_ElementGroup";
        public const string View_SurfaceGroup = "View_SurfaceGroup";
        /// <summary>
        /// Shares its value with WaterRibbonButtonNames.Layout_Transient, so the two are told apart
        /// only by the struct the code names.
        /// </summary>
        public const string Layout_Transient = "Layout_Transient";

        /// <summary>
        /// The only name in this struct with a Review prefix.
        /// </summary>
        public const string WaterReviewTab_ReviewGroup = "WaterReviewTab_ReviewGroup";

    }
}
