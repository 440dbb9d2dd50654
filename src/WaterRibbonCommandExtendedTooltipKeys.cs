/*
 * Collects the string keys for the extended tooltips of water ribbon commands as public constants
 * in one struct. The struct holds no instance data, so it serves only as a scope for names, and
 * callers read members such as WaterRibbonCommandExtendedTooltipKeys.Components_ZonesExtTooltip.
 * Because every member is const, its value is copied into calling code at compile time. A changed
 * value therefore takes effect in another assembly only after that assembly is rebuilt.
 */
using Syrofen.Support.Library;
using Syrofen.Framework.Windows.Forms;
using Syrofen.Domain.ModelingObjects;
using Syrofen.Drawing.Domain;

namespace Syrofen.Water.UI.Integration
{
    /// <summary>
    /// Each value equals its own identifier except Analysis_FireFlowResultsExtTooltip, whose value
    /// is the string of another member. New members that follow this pattern keep the key readable
    /// from the name.
    /// </summary>
    public struct WaterRibbonCommandExtendedTooltipKeys
    {
        /// <summary>
        /// Most names follow a Prefix_ItemExtTooltip form, with a prefix such as Transient, Tools
        /// or Components before the underscore. Names with no underscore, such as
        /// AnalysisToolsExtTooltip, are exceptions.
        /// </summary>
        public const string Transient_TransientCalculationSummaryExtTooltip = "Transient_TransientCalculationSummaryExtTooltip";
        public const string View_ExternalCustomerMeterDataExtTooltip = "View_ExternalCustomerMeterDataExtTooltip";
        public const string Tools_SCADAConnectSimulatorExtTooltip = "Tools_SCADAConnectSimulatorExtTooltip";
        public const string Tools_SkelebratorExtTooltip = "Tools_SkelebratorExtTooltip";
        public const string Tools_AssignIsolationValvesToPipesExtTooltip = "Tools_AssignIsolationValvesToPipesExtTooltip";
        /// <summary>
        /// Distinct from Analysis_AlwaysComputeInitialConditionsExtTooltip below. The two differ in
        /// prefix and in the word Always, so they are separate keys.
        /// </summary>
        public const string Compute_ComputeInitialConditionsExtTooltip = "Compute_ComputeInitialConditionsExtTooltip";
        public const string Analysis_AlwaysComputeInitialConditionsExtTooltip = "Analysis_AlwaysComputeInitialConditionsExtTooltip";
        public const string Components_ControlsExtTooltip = "Components_ControlsExtTooltip";
        public const string Components_PatternsExtTooltip = "Components_PatternsExtTooltip";
        public const string Components_PumpDefinitionsExtTooltip = "Components_PumpDefinitionsExtTooltip";
        public const string Components_ZonesExtTooltip = "Components_ZonesExtTooltip";
        public const string Components_AlertsExtTooltip = "Components_AlertsExtTooltip";
        public const string Components_PDDExtTooltip = "Components_PDDExtTooltip";
        public const string Components_UnitDemandsExtTooltip = "Components_UnitDemandsExtTooltip";
        public const string Components_MinorLossExtTooltip = "Components_MinorLossExtTooltip";
        public const string Components_GPVHeadlossCurvesExtTooltip = "Components_GPVHeadlossCurvesExtTooltip";
        public const string Components_ConstituentsExtTooltip = "Components_ConstituentsExtTooltip";
        public const string Components_MSXSetupsExtTooltip = "Components_MSXSetupsExtTooltip";
        public const string Components_ValveCharacteristicsExtTooltip = "Components_ValveCharacteristicsExtTooltip";
        public const string Components_AirFlowCurvesExtTooltip = "Components_AirFlowCurvesExtTooltip";
        public const string Components_CheckValveDynamicCurvesExtTooltip = "Components_CheckValveDynamicCurvesExtTooltip";
        public const string Tools_UnitDemandControlCenterExtTooltip = "Tools_UnitDemandControlCenterExtTooltip";
        public const string Tools_DemandControlCenterExtTooltip = "Tools_DemandControlCenterExtTooltip";
        public const string Tools_BubbleGeneratorExtTooltip = "Tools_BubbleGeneratorExtTooltip";
        public const string Energy_EnergyManagementExtTooltip = "Energy_EnergyManagementExtTooltip";
        public const string Energy_ScenarioEnergyCostExtTooltip = "Energy_ScenarioEnergyCostExtTooltip";
        public const string Analysis_CriticalityExtTooltip = "Analysis_CriticalityExtTooltip";
        public const string Analysis_PressureZoneExtTooltip = "Analysis_PressureZoneExtTooltip";
        public const string Analysis_WaterQualityBatchRunExtTooltip = "Analysis_WaterQualityBatchRunExtTooltip";
        public const string Analysis_DistrictMeteredAreasExtTooltip = "Analysis_DistrictMeteredAreasExtTooltip";
        public const string Transient_TransientTimeStepViewerExtTooltip = "Transient_TransientTimeStepViewerExtTooltip";
        public const string Transient_ThematicViewerExtTooltip = "Transient_ThematicViewerExtTooltip";
        public const string Transient_HammerViewerExtTooltip = "Transient_HammerViewerExtTooltip";
        /// <summary>
        /// Unlike the FireFlow_ members around it, this key has no area prefix in either its name
        /// or its value.
        /// </summary>
        public const string FireFlowFlexTableExtTooltip = "FireFlowFlexTableExtTooltip";
        public const string Flushing_FlushingManagerExtTooltip = "Flushing_FlushingManagerExtTooltip";
        /// <summary>
        /// Likewise has no Flushing_ prefix, unlike its neighbours.
        /// </summary>
        public const string FlushingFlexTableExtTooltip = "FlushingFlexTableExtTooltip";
        public const string Flushing_FlushingAreaReportExtTooltip = "Flushing_FlushingAreaReportExtTooltip";
        public const string Flushing_FlushingResultsBrowserExtTooltip = "Flushing_FlushingResultsBrowserExtTooltip";
        public const string FireFlow_FireFlowReportExtTooltip = "FireFlow_FireFlowReportExtTooltip";
        /// <summary>
        /// Analysis_FireFlowResultsExtTooltip further down holds this same value, so the two names
        /// are interchangeable wherever the string is compared.
        /// </summary>
        public const string FireFlow_FireFlowResultsBrowserExtTooltip = "FireFlow_FireFlowResultsBrowserExtTooltip";
        public const string PipeRenewal_PipeRenewalPlannerExtTooltip = "PipeRenewal_PipeRenewalPlannerExtTooltip";
        public const string PipeRenewal_PipeBreakExtTooltip = "PipeRenewal_PipeBreakExtTooltip";
        public const string PipeRenewal_PipeBreakGroupsExtTooltip = "PipeRenewal_PipeBreakGroupsExtTooltip";
        public const string Darwin_CalibratorExtTooltip = "Darwin_CalibratorExtTooltip";
        public const string Darwin_DesignerExtTooltip = "Darwin_DesignerExtTooltip";
        public const string Darwin_SchedulerExtTooltip = "Darwin_SchedulerExtTooltip";
        public const string Tools_WaveSpeedCalculatorExtTooltip = "Tools_WaveSpeedCalculatorExtTooltip";
        public const string Tools_HammerInitialConditionsToolExtTooltip = "Tools_HammerInitialConditionsToolExtTooltip";
        public const string Report_DetailedReportExtTooltip = "Report_DetailedReportExtTooltip";
        public const string Report_OutputLogExtTooltip = "Report_OutputLogExtTooltip";
        public const string Report_VapourAirPoketExtTooltip = "Report_VapourAirPoketExtTooltip";
        public const string Report_ExtremePressureHeadsExtTooltip = "Report_ExtremePressureHeadsExtTooltip";
        public const string Analysis_DemandCenterExtTooltip = "Analysis_DemandCenterExtTooltip";
        /// <summary>
        /// Named with the Analysis_ prefix but holds the FireFlow_FireFlowResultsBrowserExtTooltip
        /// string, so it yields exactly the same key as that member. The two are separate
        /// constants, so changing one does not change the other.
        /// </summary>
        public const string Analysis_FireFlowResultsExtTooltip = "FireFlow_FireFlowResultsBrowserExtTooltip";
        public const string FireFlow_FireFlowConstraintsExtTooltip = "FireFlow_FireFlowConstraintsExtTooltip";
        public const string Analysis_DarwinExtTooltip = "Analysis_DarwinExtTooltip";
        public const string Analysis_EnergyCostExtTooltip = "Analysis_EnergyCostExtTooltip";
        /// <summary>
        /// Differs from Analysis_AnalysisToolsExtTooltip further down only by its prefix; they are
        /// two separate keys.
        /// </summary>
        public const string AnalysisToolsExtTooltip = "AnalysisToolsExtTooltip";
        public const string Analysis_ComponentToolsExtTooltip = "Analysis_ComponentToolsExtTooltip";
        public const string Tools_MoreExtTooltip = "Tools_MoreExtTooltip";
        /// <summary>
        /// AnalysisOutputLogExtTooltip and Report_OutputLogExtTooltip are separate keys. Likewise,
        /// AnalysisInitialConditionsCalculationSummaryExtTooltip is separate from
        /// Transient_TransientCalculationSummaryExtTooltip.
        /// </summary>
        public const string AnalysisOutputLogExtTooltip = "AnalysisOutputLogExtTooltip";
        public const string AnalysisInitialConditionsCalculationSummaryExtTooltip = "AnalysisInitialConditionsCalculationSummaryExtTooltip";
        public const string Analysis_AnalysisToolsExtTooltip = "Analysis_AnalysisToolsExtTooltip";
        public const string Components_WaterQualityExtTooltip = "Components_WaterQualityExtTooltip";
        public const string Components_LossesExtTooltip = "Components_LossesExtTooltip";
        /// <summary>
        /// Tools_MoreExtTooltip and Components_MoreExtTooltip share the More part but remain
        /// distinct strings.
        /// </summary>
        public const string Components_MoreExtTooltip = "Components_MoreExtTooltip";
        public const string Layout_TransientExtTooltip = "Layout_TransientExtTooltip";
        public const string Report_TransientExtTooltip = "Report_TransientExtTooltip";
        public const string Tools_AssignTapsToLinksExtTooltip = "Tools_AssignTapsToLinksExtTooltip";
        
        public const string Report_MenuItemPaletteValveExtTooltip = "Report_MenuItemPaletteValveExtTooltip";
        /// <summary>
        /// Here the underscore comes directly before ExtTooltip, so nothing follows the
        /// PaletteLayout prefix.
        /// </summary>
        public const string PaletteLayout_ExtTooltip = "PaletteLayout_ExtTooltip";
    }
}
