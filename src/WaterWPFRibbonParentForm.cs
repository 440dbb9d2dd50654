/*
 * Builds the water-network main window on top of the graphical ribbon form. It fills the Home,
 * Analysis, Components, View, Layout and Report tabs, plus the select-by-element and
 * select-by-attribute menus, through RibbonBuilder, looking up each command by a string key in
 * RibbonCommandFactory. It also wires file import, export and compute handlers to commands run on
 * the parent form UI model. The constructor subscribes to the UI model's notification and
 * properties events and hands this window's handle to the application model, so both typed model
 * properties must resolve to the water product model types. Imports pass a permission check and
 * lazy initialization before a command runs, and reload the scenario list on success. Compute
 * requests are queued with BeginInvoke and run through ExecuteSpecificCalculationEngine, which
 * shows errors and restores the drawing control afterwards.
 */
using System;
using System.Data;
using System.Drawing;
using TD.SandDock;
using System.IO;
using System.Globalization;
using System.Windows.Forms;

using Syrofen.Drawing.UI.Integration.Forms;
using Syrofen.Drawing.Control.Application;
using Syrofen.ProjectWiseFacade;
using Syrofen.Support.Support;
using Syrofen.Drawing;
using Syrofen.Drawing.UI.Integration.Support.Commands;
using Syrofen.Domain;
using Syrofen.Domain.DataExchange.HDFExport;
using Syrofen.Framework.Application;
using Syrofen.Framework.Windows.Forms.Forms;
using Syrofen.Framework.Support;
using Syrofen.Water.Forms.Application;
using Syrofen.Drawing.Domain;
using Syrofen.Domain.ModelingObjects.Water;
using Syrofen.Support.Units;
using Syrofen.Framework.Windows.Forms;
using Syrofen.Support.User;
using Syrofen.Framework.Application.DataExchange;
using Syrofen.Water.UI.Integration.Support.Commands;
using Syrofen.Framework.Support.Actions;
using Telerik.Windows.Controls;
using Syrofen.Framework.UI.Integration;

namespace Syrofen.Water.UI.Integration
{
	/// <summary>
	/// Supplies the water-specific pieces that the base ribbon form asks for through overrides:
	/// ribbon group contents, dock proxies, help topics, scenario tooltips and the ribbon command
	/// factory. The class declares no fields of its own. All state is reached through the base
	/// ParentFormModel and ParentFormUIModel, and the two private Idaho properties near the end
	/// cast those to the water product types.
	/// </summary>
	public class WaterWPFRibbonParentForm : GraphicalDrawingRibbonParentForm
	{
		#region Constructors and destructor

		/// <summary>
		/// Does no setup at all: no model event subscriptions, no window owner and no panel
		/// reordering. Only the two-argument constructor below does those, so a form built this way
		/// never answers ShowUserNotifications or ShowPropertiesWindow.
		/// </summary>
		public WaterWPFRibbonParentForm()
		{
		}

		/// <summary>
		/// The body dereferences IdahoParentFormUIModel and IdahoParentFormModel right away. Both
		/// must therefore already be water product model types when the base constructor returns.
		/// If either is not, the as-cast in the property yields null and construction fails with
		/// NullReferenceException.
		/// </summary>
		public WaterWPFRibbonParentForm(GraphicalParentFormUIModelBase parentFormUIModel, Syrofen.Drawing.UI.Integration.Application.GraphicalDrawingRibbonParentFormModelBase graphicalRibbonParentFormModel) : base(parentFormUIModel, graphicalRibbonParentFormModel)
		{
			// Raising ShowUserNotifications or ShowPropertiesWindow on the UI model opens the
			// matching docked panel through the two handlers at the end of the class. Each handler
			// runs a docking-manager action from the parent model's action factory.
			IdahoParentFormUIModel.ShowUserNotifications += IdahoParentFormUIModel_ShowUserNotifications;
            IdahoParentFormUIModel.ShowPropertiesWindow += IdahoParentFormUIModel_ShowPropertiesWindow;
			ProcessAnimationForm.DefaultIconResourceName = "IdahoIcon";

			// Moves the filler panel to child index 0 of ApplicationUIContainer (see the
			// InitializePanelFiller override). This happens before the owner handle is set and
			// before the ControlAdded hook is installed.
			InitializePanelFiller();
			// Reading Handle makes Windows Forms create the native window if it does not exist
			// yet. The application model therefore receives a real handle value even though the
			// form has not been shown; it is stored as an int.
			IdahoParentFormModel.IdahoApplicationModel.WindowOwner = Handle.ToInt32();
			HookControlAddedEvent();
		}
        #endregion

        #region File Menu
        /// <summary>
        /// Imports a database file that the user picks, in this order: permission check, wait
        /// cursor, lazy initialization, file dialog, then the generic import command. A cancelled
        /// dialog ends the method with nothing else done. A false command result calls
        /// SetupForm(false), and a true result reloads the scenario list. Only ProjectException is
        /// caught here, and it is shown as a warning; any other exception leaves the method.
        /// </summary>
        public void ImportDatabase()
        {
            // When the UI model disallows imports, the method returns before the cursor changes or
            // any initialization runs.
            if (!IdahoParentFormUIModel.GetAllowImport())
            {
                return;
            }

            // The busy cursor is set before DoLazyInitialization, so the user sees it during that
            // work and while the dialog is being prepared.
            Cursor.Current = Cursors.WaitCursor;
            // Initialization runs before the dialog opens, so it happens even if the user then
            // cancels.
            DoLazyInitialization(true);

            string fileName;
            // fileName is string.Empty unless the result is OK, so the result is tested before the
            // name is used.
            DialogResult res = ImportDatabaseFilename(out fileName);

            if (res == DialogResult.OK)
            {
                try
                {
                    // ExecuteCommand returns object, and the result is unboxed to bool.
                    // FileImportGeneric must therefore return a boxed bool. Null or another type
                    // throws here (NullReferenceException or InvalidCastException), and neither is
                    // caught by the ProjectException handler below.
                    if ((bool)ParentFormUIModel.ExecuteCommand(CommandType.FileImportGeneric, fileName) == false)
                    {
                        SetupForm(false);
                    }
                    else
                    {
                        // Only a true result refreshes the scenario list, so the list is rebuilt
                        // after the import command has finished.
                        LoadScenarioList();
                    }
                }
                catch (ProjectException ex)
                {
                    // A ProjectException message is shown as a warning and the method ends. In
                    // this case SetupForm is not called and the scenario list is not reloaded.
                    ShowWarning(ex.Message);
                }
            }
        }

        /// <summary>
        /// Shows an open-file dialog limited to the current database format and returns the dialog
        /// result. The chosen local path comes back through fileName. fileName is string.Empty for
        /// every result other than OK, so callers must check the returned DialogResult and not the
        /// string.
        /// </summary>
        private DialogResult ImportDatabaseFilename(out string fileName)
        {
            DialogResult res = DialogResult.Cancel;

            // The wrapper is disposed when the using block ends, which is why
            // FileProxy.LocalFileName is read inside the block and not after it.
            using (OpenFileWrapper openFileDlg = new OpenFileWrapper())
            {
                // The open type is forced and the dialog is marked as having no associated
                // project; both flags are set before any filter or title is applied.
                openFileDlg.ForceSpecificOpenType();
                openFileDlg.HasAProjectAssociated = false;
                // The check flags ask the dialog to reject names whose file or folder does not
                // exist, so the caller does not repeat those checks.
                openFileDlg.CheckFileExists = true;
                openFileDlg.CheckPathExists = true;

                // defaultExt has no leading period; it is used both as the dialog's DefaultExt and
                // to build the "*." pattern below.
                string defaultExt = DomainApplicationModel.GetCurrentDatabaseFileExtension();
                string filter;

                // Access connections take a ready-made filter from the model, which may list more
                // than one pattern. Every other connection type gets a single pattern for the
                // current extension. Example: for a non-Access connection with a current extension
                // of "abc", filter becomes "*.abc".
                if (DomainApplicationModel.GetDataSourceConnectionType() == ConnectionType.Access)
                {
                    filter = DomainApplicationModel.GetDatabaseFileExtensionsFilter();
                }
                else
                {
                    filter = "*." + defaultExt;
                }

                openFileDlg.DefaultExt = defaultExt;
                // The filter string is the localized description, formatted with the application
                // name, followed by " (pattern)|pattern". Continuing the example, " (*.abc)|*.abc"
                // is appended. The part before the bar is what the user sees, and the part after
                // it is the pattern the dialog matches. InvariantCulture keeps this formatting
                // independent of the user's locale.
                openFileDlg.Filter = TextManager.Current["DatabaseImportFilter", ParentFormModel.ApplicationDescription.ApplicationName] + String.Format(CultureInfo.InvariantCulture, " ({0})|{0}", filter);
                openFileDlg.ShowReadOnly = false;
                openFileDlg.Title = TextManager.Current["SelectDatabaseFileToImportDialogTitle"];
                // ShowPrompt is shown with this form as owner, and its result becomes the method's
                // return value.
                res = openFileDlg.ShowPrompt(this, false);

                if (res == DialogResult.OK)
                {
                    fileName = openFileDlg.FileProxy.LocalFileName;
                }
                else
                {
                    fileName = string.Empty;
                }
            }

            return res;
        }

        /// <summary>
        /// Runs the EPANET import command and, on a true result, reloads the layout controller,
        /// zooms to the full drawing and refreshes the scenario list. The drawing control is cached
        /// and suspended for the whole import, and it is resumed in the finally block, so a failed
        /// import still resumes it. Every exception raised inside the try is shown to the user and
        /// none escapes.
        /// </summary>
        public void ImportEpanet(string fileName)
        {
            // Same permission gate as ImportDatabase. Returning here skips lazy initialization and
            // leaves the drawing control unsuspended.
            if (!IdahoParentFormUIModel.GetAllowImport())
            {
                return;
            }

            DoLazyInitialization(true);
            // OnBeforeImport sits outside the try. If suspending the drawing control throws,
            // OnAfterImport does not run and the exception reaches the caller.
            OnBeforeImport();

            try
            {
                // The command result is unboxed to bool, and true is the only case that reloads
                // anything. A false result skips straight to the finally block.
                if ((bool)ParentFormUIModel.ExecuteCommand(CommandType.FileImportEPANET, null) == true)
                {
                    // The layout controller is reloaded before ZoomExtents, so the zoom is
                    // computed on the reloaded layout and not on the pre-import one. The scenario
                    // list is refreshed last.
                    IdahoParentFormModel.ReloadLayoutController(new NullProgressIndicator());
                    DrawingControl.ZoomExtents();
                    LoadScenarioList();
                }
            }
            catch (Exception ex)
            {
                // This catch takes every exception type, unlike ImportDatabase, which catches only
                // ProjectException. The finally block still resumes the drawing control
                // afterwards.
                ShowException(ex);
            }
            finally
            {
                OnAfterImport();
            }
        }

        /// <summary>
        /// Paired with OnAfterImport. ImportEpanet calls this once before the try, and the matching
        /// resume runs in finally once the try has been entered.
        /// </summary>
        private void OnBeforeImport()
        {
            CreateAndSuspendCachedDrawingControl();
        }

        /// <summary>
        /// Must follow every successful CreateAndSuspendCachedDrawingControl call, or the drawing
        /// control stays suspended.
        /// </summary>
        private void OnAfterImport()
        {
            ResumeAndClearDrawingControlCache();
        }

        #endregion
        
        /// <summary>
        /// The same project file filter comes back for every extension argument. It is taken from
        /// the form model's application description each time it is asked for.
        /// </summary>
        protected override string FileFilter(string asExtensionNoPeriod)
        {
            return FormModel.ApplicationDescription.ProjectFileFilter;
        }

        #region Overridden methods

        /// <summary>
        /// Opens the NotificationManager docking manager through an action from the parent model's
        /// action factory, passing the AnalysisUserNotifications tracking id. The
        /// ShowUserNotifications event handler at the end of the class calls this override, so the
        /// event and any base caller share one path.
        /// </summary>
        protected override void DisplayUserNotifications()
        {
            ParentFormModel.GetActionFactory<ActionFactory>().GetShowDockingManagerAction(Syrofen.Framework.Application.FeatureTrackingGUIDs.AnalysisUserNotifications, DockingManagerType.NotificationManager).Execute();
        }

        /// <summary>
        /// Builds a scenario tooltip from three parts: the scenario label, the localized name of
        /// its calculation type and, for EPS runs only, the formatted run duration with its unit
        /// label. All values are read from the EpaNetEngine calculation-options record that the
        /// scenario points to. IDs below 1, including zero and negatives, return an empty string
        /// before any data is read.
        /// </summary>
        protected override string GenerateScenarioTooltip(int scenarioID)
        {
            if (scenarioID < 1)
            {
                return string.Empty;
            }

            // The current project must be an IDomainProject. The as-cast gives null for any other
            // type, and the DomainDataSet access then throws.
            IDomainDataSet domainDataSet = (IdahoParentFormModel.CurrentProject as IDomainProject).DomainDataSet;
            string scenarioLabel = (string)domainDataSet.ScenarioManager.ModelingElementField("Label").GetValue(scenarioID);
            // A scenario refers to a calculation-options record by id. That id, calcOptionID and
            // not scenarioID, is the row key for every options field read below.
            int calcOptionID = ((IScenario)domainDataSet.ScenarioManager.Element(scenarioID)).CalculationOptionsID("EpaNetEngine");
            IField timeType = domainDataSet.ScenarioManager
                .CalculationOptionsManager("EpaNetEngine").CalculationOptionsField("TimeAnalysisType");
            IField calcType = domainDataSet.ScenarioManager
                .CalculationOptionsManager("EpaNetEngine").CalculationOptionsField("CalculationType");
            // The stored values are cast straight to the two enums. A value that matches no named
            // member still casts, and in the switch it falls to the default branch.
            EpaNetEngine_TimeAnalysisTypeEnum timeAnalysisType = (EpaNetEngine_TimeAnalysisTypeEnum)timeType.GetValue(calcOptionID);
            EpaNetEngine_CalculationTypeEnum calculationType = (EpaNetEngine_CalculationTypeEnum)calcType.GetValue(calcOptionID);

            string calculationTypeLabel = string.Empty;
            // Maps each of the six named calculation types to its localized label key. Any other
            // value keeps the empty label, which is still passed into the tooltip text.
            switch (calculationType)
            {
                case EpaNetEngine_CalculationTypeEnum.AgeAnalysisType:
                    calculationTypeLabel = TextManager.Current["calculationtype_ageanalysistype"];
                    break;
                case EpaNetEngine_CalculationTypeEnum.ConstituentAnalysisType:
                    calculationTypeLabel = TextManager.Current["calculationtype_constituentanalysistype"];
                    break;
                case EpaNetEngine_CalculationTypeEnum.FireFlowType:
                    calculationTypeLabel = TextManager.Current["calculationtype_fireflowtype"];
                    break;
                case EpaNetEngine_CalculationTypeEnum.HydraulicsOnlyType:
                    calculationTypeLabel = TextManager.Current["calculationtype_hydraulicsonlytype"];
                    break;
                case EpaNetEngine_CalculationTypeEnum.TraceAnalysisType:
                    calculationTypeLabel = TextManager.Current["calculationtype_traceanalysistype"];
                    break;
                case EpaNetEngine_CalculationTypeEnum.FlushingType:
                    calculationTypeLabel = TextManager.Current["calculationtype_flushingtype"];
                    break;
                default:
                    break;
            }

            string runDuration = string.Empty;
            // Only EPS time analysis adds a duration and uses the three-argument EPS text. Every
            // other time analysis type falls through to the two-argument steady-state text.
            if (timeAnalysisType == EpaNetEngine_TimeAnalysisTypeEnum.EPS)
            {
                // The duration field is used as IUnitizedField for its working unit and double
                // value, and as IDomainField for its formatter name, so it must implement both
                // interfaces.
                var duration = domainDataSet.ScenarioManager.CalculationOptionsManager("EpaNetEngine").CalculationOptionsField("EpsType_Duration") as IUnitizedField;
                string DurationFormatter = (duration as IDomainField).FieldType.NumericFormatterName;
                // The formatter is looked up by name in the current project's numeric presentation
                // manager, so the name stored in the field type must exist there.
                NumericFormatter DurationFormatterObject = IdahoParentFormModel.CurrentProject.NumericPresentationManager[DurationFormatter];
                // The stored value is passed together with the unit it is held in (the field's
                // working unit) and formatted by that formatter; the display unit's label is then
                // appended after a space. Example: if the formatter returns "24" and its display
                // unit label is "hours", runDuration becomes "24 hours" and fills the third slot
                // of ScenarioToolTipEPS.
                runDuration = DurationFormatterObject.StringFromDoubleUnit(duration.GetDoubleValue(calcOptionID), UnitConversionManager.Current.UnitAt(duration.WorkingUnitIndex));
                runDuration = runDuration + " " + DurationFormatterObject.DisplayUnit.Label;
                return TextManager.Current["ScenarioToolTipEPS", scenarioLabel, calculationTypeLabel, runDuration];
            }
            return TextManager.Current["ScenarioToolTipSS", scenarioLabel, calculationTypeLabel];
        }

        /// <summary>
        /// The base docking managers are set up first. Then each of the six water-specific dock
        /// controls is bound to its UI-model proxy with a key and a help topic id, which are passed
        /// on as given.
        /// </summary>
        protected override void InitializeDockingManagers()
        {
            base.InitializeDockingManagers();
            InitializeProxyControl(IdahoParentFormUIModel.SystemHeadCurveProxy, dockControlSystemHeadCurves, "systemheadcurve", "9011");
            InitializeProxyControl(IdahoParentFormUIModel.HydrantFlowCurveProxy, dockControlHFC, "hydrantflowcurve", "9004");
            InitializeProxyControl(IdahoParentFormUIModel.TotalizingFlowMeterProxy, dockControlTotalizingFlowMeter, "totalizingflowmeter", "9003");
            InitializeProxyControl(IdahoParentFormUIModel.FireFlowNavigatorProxy, dockControlFireFlowNavigator, "fireflow", "9012");
            InitializeProxyControl(IdahoParentFormUIModel.FlushingNavigatorProxy, dockControlFlushingNavigator, "flushingresultsbrowser", "9103");
            InitializeProxyControl(IdahoParentFormUIModel.CombinationPumpCurveProxy, dockControlCombinationPumpCurves, "systemheadcurve", "55001");
        }

        /// <summary>
        /// Registers help for five dock controls, but only when the base call returns false; the
        /// method returns true on both paths. The flushing dock's help topic is the FlushingResults
        /// table name and not a numeric string like the other four.
        /// </summary>
        protected override bool LazyInitializeDockingManagerHelp()
        {
            if (!base.LazyInitializeDockingManagerHelp())
            {
                LazySetDockControlHelp(dockControlSystemHeadCurves, "9011");
                LazySetDockControlHelp(dockControlHFC, "9004");
                LazySetDockControlHelp(dockControlTotalizingFlowMeter, "9003");
                LazySetDockControlHelp(dockControlFireFlowNavigator, "9012");
                LazySetDockControlHelp(dockControlFlushingNavigator, DomainTableNames.FlushingResults);
                return true;
            }
            return true;
        }
        #endregion overridden methods

        #region Calculation Methods

        /// <summary>
        /// Runs one calculation command on the UI model, passing the keyboard modifier keys held at
        /// the moment this method runs, and then marks the drawing as needing a refresh. Only
        /// commands accepted by ShouldUpdateStatusBar update the status bar. Any exception is shown
        /// and not rethrown. The drawing control is restored in finally whenever a document is
        /// active, whether the command succeeded or not.
        /// </summary>
        protected void ExecuteSpecificCalculationEngine(CommandType commandType)
        {
            try
            {
                // Control.ModifierKeys is read now, not when the user clicked. For a call queued
                // through BeginInvoke, the keys held when the queued call runs are the ones
                // passed.
                IdahoParentFormUIModel.ExecuteCommand(commandType, Control.ModifierKeys);
                // Reached only when ExecuteCommand returns normally. A throwing command skips both
                // the refresh flag and the status-bar update.
                SetRefreshNeeded(true);
                if (ShouldUpdateStatusBar(commandType))
                {
                    UpdateStatusBar(StatusbarUpdateType.ProjectLoaded, string.Empty);
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
            finally
            {
                // ActiveDocument guards Restore, so with no document open the drawing control is
                // left alone even after a failure.
                if (ActiveDocument != null)
                {
                    DrawingControl.Restore();
                }
            }
        }

        /// <summary>
        /// Virtual so a derived form can widen the set. Here only AnalysisCompute qualifies, so
        /// other engine commands passed to ExecuteSpecificCalculationEngine leave the status bar as
        /// it was.
        /// </summary>
        protected virtual bool ShouldUpdateStatusBar(CommandType commandType)
        {
            return commandType == CommandType.AnalysisCompute;
        }

        /// <summary>
        /// Fixed to AnalysisCompute. AnalysisCompute_Click queues it through
        /// ExecuteCalculationEngineDelegate.
        /// </summary>
        private void ExecuteCalculationEngine()
        {
            ExecuteSpecificCalculationEngine(CommandType.AnalysisCompute);
        }

        #endregion

        #region Home Menu Item Methods

        /// <summary>
        /// The compute button is a split button named AnalysisComputeSplit. The name lets the next
        /// two calls fill its drop-down with the plain compute command and the batch compute
        /// command, so compute is reachable both from the button face and from the list.
        /// </summary>
        protected override void Home_AddAnalysisGroup_ComputeButton(Syrofen.Framework.UI.Integration.RadRibbonButtonGroup group1)
        {
            RibbonBuilder.AddButtonToButtonGroup(group1, RibbonCommandFactory.GetUICommand("AnalysisCompute"), ButtonSize.Large, ButtonStyle.Min, "AnalysisComputeSplit");
            RibbonBuilder.AddMenuItemToDropDownButton("AnalysisComputeSplit", RibbonCommandFactory.GetUICommand("AnalysisCompute"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("AnalysisComputeSplit", RibbonCommandFactory.GetUICommand("AnalysisBatchCompute"), false);
        }

        /// <summary>
        /// Second Home analysis group: validate, results browser, calculation summary,
        /// notifications and alerts as small text buttons. Three of them take an extra, shorter
        /// caption from TextManager.
        /// </summary>
        protected override void Home_AddAnalysisGroup_ButtonGroup2(Syrofen.Framework.UI.Integration.RadRibbonButtonGroup group2)
        {
            RibbonBuilder.AddButtonToButtonGroup(group2, RibbonCommandFactory.GetUICommand("AnalysisValidate"), ButtonSize.Small, ButtonStyle.Text);
            RibbonBuilder.AddButtonToButtonGroup(group2, RibbonCommandFactory.GetUICommand("AnalysisEPSResultsBrowser"), TextManager.Current["AnalysisEPSResultsBrowserShort"], ButtonSize.Small, ButtonStyle.Text);
            RibbonBuilder.AddButtonToButtonGroup(group2, RibbonCommandFactory.GetUICommand("AnalysisCalculationSummary"), TextManager.Current["AnalysisCalculationSummaryShort"], ButtonSize.Small, ButtonStyle.Text);
            RibbonBuilder.AddButtonToButtonGroup(group2, RibbonCommandFactory.GetUICommand("AnalysisUserNotifications"), TextManager.Current["AnalysisUserNotificationsShort"], ButtonSize.Small, ButtonStyle.Text);
            RibbonBuilder.AddButtonToButtonGroup(group2, RibbonCommandFactory.GetUICommand("ComponentsAlerts"), ButtonSize.Small, ButtonStyle.Text);
        }

        /// <summary>
        /// The Home layout group holds a single large toggle for the palette layout command, in its
        /// own named button group.
        /// </summary>
        protected override void Home_AddLayoutGroupButton(RadRibbonGroup layoutGroup)
        {
            var layoutGroup1 = RibbonBuilder.AddButtonGroupToRibbonGroup(layoutGroup, "Home_Layout_Group1");
            RibbonBuilder.AddButtonToButtonGroup(layoutGroup1, RibbonCommandFactory.GetUICommand("PaletteLayout"), ButtonSize.Large, ButtonStyle.Toggle);
        }

        /// <summary>
        /// A demand-center drop-down with two menu items, then three small text buttons.
        /// Components_AddComponentButtons builds the same row on the Components tab but names its
        /// drop-down Components_DemandCenter, so each tab's menu items attach to their own button.
        /// </summary>
        protected override void Home_CommonComponentsGroupImpl(RadRibbonGroup componentsGroup)
        {
            var componentsGroup1 = RibbonBuilder.AddButtonGroupToRibbonGroup(componentsGroup, "Home_Components_Group1");
            RibbonBuilder.AddButtonToButtonGroup(componentsGroup1, RibbonCommandFactory.GetUICommand("Analysis_DemandCenter"), ButtonSize.Large, ButtonStyle.DropDown, "Home_DemandCenter");
            RibbonBuilder.AddMenuItemToDropDownButton("Home_DemandCenter", RibbonCommandFactory.GetUICommand("menuDemandControlCenter"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("Home_DemandCenter", RibbonCommandFactory.GetUICommand("menuUnitDemandControlCenter"), false);
            RibbonBuilder.AddButtonToButtonGroup(componentsGroup1, RibbonCommandFactory.GetUICommand("AnalysisPatterns"), ButtonSize.Small, ButtonStyle.Text);
            RibbonBuilder.AddButtonToButtonGroup(componentsGroup1, RibbonCommandFactory.GetUICommand("AnalysisPumpCurveDefinitions"), ButtonSize.Small, ButtonStyle.Text);
            RibbonBuilder.AddButtonToButtonGroup(componentsGroup1, RibbonCommandFactory.GetUICommand("ComponentsLogicalControls"), ButtonSize.Small, ButtonStyle.Text);
        }

        protected override void Home_AddCommonViewsGroup(RadRibbonTab homeTab)
        {
            // Creates the Home views group and keeps its handle; the button group below is added
            // to that object, not looked up by name.
            var viewsGroup = RibbonBuilder.AddRibbonGroupToTab(homeTab, "CommonViewGroup", TextManager.Current["CommonViewGroup"], "icons");
            var viewsGroup1 = RibbonBuilder.AddButtonGroupToRibbonGroup(viewsGroup, "Home_Views_Group1");
            RibbonBuilder.AddButtonToButtonGroup(viewsGroup1, RibbonCommandFactory.GetUICommand("ViewGraphs"), ButtonSize.Large, ButtonStyle.Text);
            // ViewFlexTablesSplit is both this split button's name and the key that
            // AddFlexTableDropDownMenuItems checks, so its transient submenu is created as
            // HomeFlexTablesTransient.
            RibbonBuilder.AddButtonToButtonGroup(viewsGroup1, RibbonCommandFactory.GetUICommand("ViewFlexTables"), ButtonSize.Large, ButtonStyle.Min, "ViewFlexTablesSplit");
            RibbonBuilder.AddMenuItemToDropDownButton("ViewFlexTablesSplit", RibbonCommandFactory.GetUICommand("ViewFlexTables"), true);
            AddFlexTableDropDownMenuItems("ViewFlexTablesSplit");
            // Selection sets, queries and network navigator share one small split button. The
            // selection-sets command appears both on its face and as the first list item.
            RibbonBuilder.AddButtonToButtonGroup(viewsGroup1, RibbonCommandFactory.GetUICommand("ViewSelectionSets"), ButtonSize.Small, ButtonStyle.Min, "ViewSelectionSetsSplit");
            RibbonBuilder.AddMenuItemToDropDownButton("ViewSelectionSetsSplit", RibbonCommandFactory.GetUICommand("ViewSelectionSets"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("ViewSelectionSetsSplit", RibbonCommandFactory.GetUICommand("ViewQueries"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("ViewSelectionSetsSplit", RibbonCommandFactory.GetUICommand("ViewNetworkNavigator"), false);
            RibbonBuilder.AddButtonToButtonGroup(viewsGroup1, RibbonCommandFactory.GetUICommand("ViewProperties"), ButtonSize.Small, ButtonStyle.Text);
            // The refresh button uses the short caption and a split list with the refresh command
            // plus the auto-refresh option, which is added as a checked menu item.
            RibbonBuilder.AddButtonToButtonGroup(viewsGroup1, RibbonCommandFactory.GetUICommand("ViewRefreshDrawing"), TextManager.Current["ViewRefreshDrawingShort"], ButtonSize.Small, ButtonStyle.Min, "ViewRefreshDrawingSplit");
            RibbonBuilder.AddMenuItemToDropDownButton("ViewRefreshDrawingSplit", RibbonCommandFactory.GetUICommand("ViewRefreshDrawing"), true);
            RibbonBuilder.AddCheckedMenuItemToDropDownButton("ViewRefreshDrawingSplit", RibbonCommandFactory.GetUICommand("ViewAutoRefresh"), false);
        }

        /// <summary>
        /// Fills a flex-table drop-down with one item per element type and then a transient submenu
        /// of eleven more items. The drop-down name chooses the submenu's own key, so the same item
        /// list can be built under several drop-downs, each with its own submenu. The element order
        /// here matches the select-by lists further down up to the spot-elevation item.
        /// </summary>
        protected override void AddFlexTableDropDownMenuItems(string menuButtonName)
        {
            RibbonBuilder.AddMenuItemToDropDownButton(menuButtonName, RibbonCommandFactory.GetUICommand("MenuItemPalettePressurePipe"), false);
            RibbonBuilder.AddMenuItemToDropDownButton(menuButtonName, RibbonCommandFactory.GetUICommand("MenuItemPaletteLateralLink"), true);
            RibbonBuilder.AddMenuItemToDropDownButton(menuButtonName, RibbonCommandFactory.GetUICommand("MenuItemPalettePressureJunction"), false);
            RibbonBuilder.AddMenuItemToDropDownButton(menuButtonName, RibbonCommandFactory.GetUICommand("MenuItemPaletteHydrant"), false);
            RibbonBuilder.AddMenuItemToDropDownButton(menuButtonName, RibbonCommandFactory.GetUICommand("MenuItemPaletteTank"), false);
            RibbonBuilder.AddMenuItemToDropDownButton(menuButtonName, RibbonCommandFactory.GetUICommand("MenuItemPaletteReservoir"), true);
            RibbonBuilder.AddMenuItemToDropDownButton(menuButtonName, RibbonCommandFactory.GetUICommand("MenuItemPaletteTapNode"), false);
            RibbonBuilder.AddMenuItemToDropDownButton(menuButtonName, RibbonCommandFactory.GetUICommand("MenuItemPaletteCustomerNode"), true);
            RibbonBuilder.AddMenuItemToDropDownButton(menuButtonName, RibbonCommandFactory.GetUICommand("MenuItemPalettePump"), false);
            RibbonBuilder.AddMenuItemToDropDownButton(menuButtonName, RibbonCommandFactory.GetUICommand("MenuItemPaletteVariableSpeedPumpBattery"), false);
            RibbonBuilder.AddMenuItemToDropDownButton(menuButtonName, RibbonCommandFactory.GetUICommand("MenuItemPalettePumpStation"), true);
            RibbonBuilder.AddMenuItemToDropDownButton(menuButtonName, RibbonCommandFactory.GetUICommand("MenuItemPaletteScadaElement"), true);
            RibbonBuilder.AddMenuItemToDropDownButton(menuButtonName, RibbonCommandFactory.GetUICommand("MenuItemPalettePressureReducingValve"), false);
            RibbonBuilder.AddMenuItemToDropDownButton(menuButtonName, RibbonCommandFactory.GetUICommand("MenuItemPalettePressureSustainingValve"), false);
            RibbonBuilder.AddMenuItemToDropDownButton(menuButtonName, RibbonCommandFactory.GetUICommand("MenuItemPalettePressureBreakerValve"), false);
            RibbonBuilder.AddMenuItemToDropDownButton(menuButtonName, RibbonCommandFactory.GetUICommand("MenuItemPaletteFlowControlValve"), false);
            RibbonBuilder.AddMenuItemToDropDownButton(menuButtonName, RibbonCommandFactory.GetUICommand("MenuItemPaletteThrottleControlValve"), false);
            RibbonBuilder.AddMenuItemToDropDownButton(menuButtonName, RibbonCommandFactory.GetUICommand("MenuItemPaletteGeneralPurposeValve"), true);
            RibbonBuilder.AddMenuItemToDropDownButton(menuButtonName, RibbonCommandFactory.GetUICommand("MenuItemPaletteIsolationValve"), false);
            RibbonBuilder.AddMenuItemToDropDownButton(menuButtonName, RibbonCommandFactory.GetUICommand("MenuItemPaletteSpotElevation"), true);

            string transientMenuName = string.Empty;
            // Each of the four recognised drop-down names gets its own transient submenu key, and
            // all four callers in this class pass one of them. transientMenuName then tells the
            // AddMenuItemToMenuItem calls below where to nest.
            if (menuButtonName == "ViewFlexTablesSplit")
            {
                RibbonBuilder.AddMenuItemToDropDownButton(menuButtonName, RibbonCommandFactory.GetUICommand("Layout_Transient"), false, "HomeFlexTablesTransient");
                transientMenuName = "HomeFlexTablesTransient";
            }
            if (menuButtonName == "Analysis_ViewFlexTables")
            {
                RibbonBuilder.AddMenuItemToDropDownButton(menuButtonName, RibbonCommandFactory.GetUICommand("Layout_Transient"), false, "ViewFlexTablesTransient");
                transientMenuName = "ViewFlexTablesTransient";
            }
            if (menuButtonName == "View_Results_FlexTables")
            {
                RibbonBuilder.AddMenuItemToDropDownButton(menuButtonName, RibbonCommandFactory.GetUICommand("Layout_Transient"), false, "ViewResultsFlexTableTransient");
                transientMenuName = "ViewResultsFlexTableTransient";
            }
            if (menuButtonName == "Report_ViewFlexTables")
            {
                RibbonBuilder.AddMenuItemToDropDownButton(menuButtonName, RibbonCommandFactory.GetUICommand("Layout_Transient"), false, "ReportFlexTablesTransient");
                transientMenuName = "ReportFlexTablesTransient";
            }

            // These calls use AddMenuItemToMenuItem, so the eleven transient element items nest
            // one level below the Layout_Transient item added above instead of sitting directly in
            // the drop-down.
            RibbonBuilder.AddMenuItemToMenuItem(transientMenuName, RibbonCommandFactory.GetUICommand("MenuItemPaletteAirValve"), true);
            RibbonBuilder.AddMenuItemToMenuItem(transientMenuName, RibbonCommandFactory.GetUICommand("MenuItemPaletteHydropneumaticTank"), false);
            RibbonBuilder.AddMenuItemToMenuItem(transientMenuName, RibbonCommandFactory.GetUICommand("MenuItemPaletteSurgeTank"), true);
            RibbonBuilder.AddMenuItemToMenuItem(transientMenuName, RibbonCommandFactory.GetUICommand("MenuItemPaletteDischargeToAtmosphere"), false);
            RibbonBuilder.AddMenuItemToMenuItem(transientMenuName, RibbonCommandFactory.GetUICommand("MenuItemPaletteHammerCheckValve"), false);
            RibbonBuilder.AddMenuItemToMenuItem(transientMenuName, RibbonCommandFactory.GetUICommand("MenuItemPaletteSavSrv"), false);
            RibbonBuilder.AddMenuItemToMenuItem(transientMenuName, RibbonCommandFactory.GetUICommand("MenuItemPaletteValveWithLinearAreaChange"), true);
            RibbonBuilder.AddMenuItemToMenuItem(transientMenuName, RibbonCommandFactory.GetUICommand("MenuItemPaletteOrificeBetweenPipes"), false);
            RibbonBuilder.AddMenuItemToMenuItem(transientMenuName, RibbonCommandFactory.GetUICommand("MenuItemPaletteTurbine"), false);
            RibbonBuilder.AddMenuItemToMenuItem(transientMenuName, RibbonCommandFactory.GetUICommand("MenuItemPaletteRuptureDisk"), false);
            RibbonBuilder.AddMenuItemToMenuItem(transientMenuName, RibbonCommandFactory.GetUICommand("MenuItemPalettePeriodic"), false);
        }

        #endregion

        #region Run Analysis Menu Item Method

        /// <summary>
        /// The Analysis tab's compute group combines, in one button group, what Home splits across
        /// two. The compute split is named Analysis_Compute so it stays separate from the Home
        /// tab's AnalysisComputeSplit.
        /// </summary>
        protected override void Analysis_AddComputeGroup(RadRibbonGroup computeGroup)
        {
            var newAnalysisGroup = RibbonBuilder.AddButtonGroupToRibbonGroup(computeGroup, "Analysis_ComputeGroup1", true);
            RibbonBuilder.AddButtonToButtonGroup(newAnalysisGroup, RibbonCommandFactory.GetUICommand("AnalysisCompute"), ButtonSize.Large, ButtonStyle.Min, "Analysis_Compute");
            RibbonBuilder.AddMenuItemToDropDownButton("Analysis_Compute", RibbonCommandFactory.GetUICommand("AnalysisCompute"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("Analysis_Compute", RibbonCommandFactory.GetUICommand("AnalysisBatchCompute"), false);

            RibbonBuilder.AddButtonToButtonGroup(newAnalysisGroup, RibbonCommandFactory.GetUICommand("AnalysisValidate"), ButtonSize.Small, ButtonStyle.Text);
            RibbonBuilder.AddButtonToButtonGroup(newAnalysisGroup, RibbonCommandFactory.GetUICommand("AnalysisEPSResultsBrowser"), TextManager.Current["AnalysisEPSResultsBrowserShort"], ButtonSize.Small, ButtonStyle.Text);
            RibbonBuilder.AddButtonToButtonGroup(newAnalysisGroup, RibbonCommandFactory.GetUICommand("AnalysisCalculationSummary"), TextManager.Current["AnalysisCalculationSummaryShort"], ButtonSize.Small, ButtonStyle.Text);
            RibbonBuilder.AddButtonToButtonGroup(newAnalysisGroup, RibbonCommandFactory.GetUICommand("AnalysisUserNotifications"), TextManager.Current["AnalysisUserNotificationsShort"], ButtonSize.Small, ButtonStyle.Text);
            RibbonBuilder.AddButtonToButtonGroup(newAnalysisGroup, RibbonCommandFactory.GetUICommand("ComponentsAlerts"), ButtonSize.Small, ButtonStyle.Text);
        }

        /// <summary>
        /// Three button groups: fire flow; flushing with pipe break, Darwin and energy; and a tools
        /// group. HmiProduct decides the pipe-break layout and whether the scheduler item appears.
        /// </summary>
        protected override void Analysis_AddAnalysisToolsGroupImpl(RadRibbonGroup analysisGroup)
        {
            var analysisToolsGroup = RibbonBuilder.AddButtonGroupToRibbonGroup(analysisGroup, "Analysis_AnalysisGroup1_Group01");
            // The fire-flow split button shows the AnalysisFireFlowButton caption and lists
            // results, the fire-flow node palette command and constraints.
            RibbonBuilder.AddButtonToButtonGroup(analysisToolsGroup, RibbonCommandFactory.GetUICommand("FireFlowResults"), TextManager.Current["AnalysisFireFlowButton"], ButtonSize.Large, ButtonStyle.Min, "FireFlowResults");
            RibbonBuilder.AddMenuItemToDropDownButton("FireFlowResults", RibbonCommandFactory.GetUICommand("FireFlowResults"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("FireFlowResults", RibbonCommandFactory.GetUICommand("PaletteFireFlowNode"), true);
            RibbonBuilder.AddMenuItemToDropDownButton("FireFlowResults", RibbonCommandFactory.GetUICommand("FireFlowConstraints"), false);

            var flushingGroup = RibbonBuilder.AddButtonGroupToRibbonGroup(analysisGroup, "Analysis_AnalysisGroup1_Group02", true);
            RibbonBuilder.AddButtonToButtonGroup(flushingGroup, RibbonCommandFactory.GetUICommand("AnalysisFlushingManager"), ButtonSize.Large, ButtonStyle.Min, "Flushing");
            RibbonBuilder.AddMenuItemToDropDownButton("Flushing", RibbonCommandFactory.GetUICommand("AnalysisFlushingManager"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("Flushing", RibbonCommandFactory.GetUICommand("PaletteFlushing"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("Flushing", RibbonCommandFactory.GetUICommand("AnalysisFlushingResultsNavigator"), false);
            // HmiProduct 6 gets a large PipeRenewal split button holding the asset planner and
            // both pipe-break commands. Any other value gets only the two pipe-break commands, as
            // small text buttons, with no asset planner.
            if (FormModel.ApplicationDescription.HmiProduct == 6)
            {
                RibbonBuilder.AddButtonToButtonGroup(flushingGroup, RibbonCommandFactory.GetUICommand("AnalysisPipeAssetPlanner"), ButtonSize.Large, ButtonStyle.Min, "PipeRenewal");
                RibbonBuilder.AddMenuItemToDropDownButton("PipeRenewal", RibbonCommandFactory.GetUICommand("AnalysisPipeAssetPlanner"), false);
                RibbonBuilder.AddMenuItemToDropDownButton("PipeRenewal", RibbonCommandFactory.GetUICommand("ComponentsPipeBreakGroups"), false);
                RibbonBuilder.AddMenuItemToDropDownButton("PipeRenewal", RibbonCommandFactory.GetUICommand("AnalysisPipeBreak"), false);
            }
            else
            {
                RibbonBuilder.AddButtonToButtonGroup(flushingGroup, RibbonCommandFactory.GetUICommand("ComponentsPipeBreakGroups"), ButtonSize.Small, ButtonStyle.Text);
                RibbonBuilder.AddButtonToButtonGroup(flushingGroup, RibbonCommandFactory.GetUICommand("AnalysisPipeBreak"), ButtonSize.Small, ButtonStyle.Text);
            }

            // The Darwin drop-down always lists calibrator and designer. The scheduler item is
            // added only when HmiProduct is 6.
            RibbonBuilder.AddButtonToButtonGroup(flushingGroup, RibbonCommandFactory.GetUICommand("Analysis_Darwin"), ButtonSize.Large, ButtonStyle.DropDown, "Analysis_Darwin");
            RibbonBuilder.AddMenuItemToDropDownButton("Analysis_Darwin", RibbonCommandFactory.GetUICommand("AnalysisCalibrator"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("Analysis_Darwin", RibbonCommandFactory.GetUICommand("AnalysisDesigner"), false);
            if (FormModel.ApplicationDescription.HmiProduct == 6)
            {
                RibbonBuilder.AddMenuItemToDropDownButton("Analysis_Darwin", RibbonCommandFactory.GetUICommand("AnalysisScheduler"), false);
            }

            // Energy cost and energy aggregation share one large drop-down, added for every
            // product value.
            RibbonBuilder.AddButtonToButtonGroup(flushingGroup, RibbonCommandFactory.GetUICommand("Analysis_EnergyCost"), ButtonSize.Large, ButtonStyle.DropDown, "Analysis_EnergyCost");
            RibbonBuilder.AddMenuItemToDropDownButton("Analysis_EnergyCost", RibbonCommandFactory.GetUICommand("AnalysisEnergyCost"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("Analysis_EnergyCost", RibbonCommandFactory.GetUICommand("AnalysisEnergyAggregation"), false);

            // The third group adds pressure zones and criticality as small buttons, then a small
            // AnalysisTools drop-down with seven tool commands.
            var analysisGroup3 = RibbonBuilder.AddButtonGroupToRibbonGroup(analysisGroup, "Analysis_AnalysisGroup1_Group03", true);
            RibbonBuilder.AddButtonToButtonGroup(analysisGroup3, RibbonCommandFactory.GetUICommand("AnalysisPressureZoneManager"), ButtonSize.Small, ButtonStyle.Text);
            RibbonBuilder.AddButtonToButtonGroup(analysisGroup3, RibbonCommandFactory.GetUICommand("AnalysisCriticality"), ButtonSize.Small, ButtonStyle.Text);
            RibbonBuilder.AddButtonToButtonGroup(analysisGroup3, RibbonCommandFactory.GetUICommand("AnalysisTools"), ButtonSize.Small, ButtonStyle.DropDown, "AnalysisTools");
            RibbonBuilder.AddMenuItemToDropDownButton("AnalysisTools", RibbonCommandFactory.GetUICommand("AnalysisTotalizingFlowMeters"), true);
            RibbonBuilder.AddMenuItemToDropDownButton("AnalysisTools", RibbonCommandFactory.GetUICommand("AnalysisHydrantFlowCurve"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("AnalysisTools", RibbonCommandFactory.GetUICommand("AnalysisSystemHeadCurve"), true);
            RibbonBuilder.AddMenuItemToDropDownButton("AnalysisTools", RibbonCommandFactory.GetUICommand("AnalysisPumpCombinations"), true);
            RibbonBuilder.AddMenuItemToDropDownButton("AnalysisTools", RibbonCommandFactory.GetUICommand("AnalysisPostCalculationProcessor"), true);
            RibbonBuilder.AddMenuItemToDropDownButton("AnalysisTools", RibbonCommandFactory.GetUICommand("AnalysisWaterQualityBatchRun"), true);
            RibbonBuilder.AddMenuItemToDropDownButton("AnalysisTools", RibbonCommandFactory.GetUICommand("DistrictMeteredAreas"), false);
        }

        /// <summary>
        /// Four button groups on the Analysis tab's views group. The flex-table split is named
        /// Analysis_ViewFlexTables, which gives it the ViewFlexTablesTransient submenu.
        /// </summary>
        protected override void Analysis_AddAnalysisViewsGroup(RadRibbonGroup resultsGroup)
        {
            var resultsGroup1 = RibbonBuilder.AddButtonGroupToRibbonGroup(resultsGroup, "Analysis_AnalysisGroup1_Group06");
            RibbonBuilder.AddButtonToButtonGroup(resultsGroup1, RibbonCommandFactory.GetUICommand("ViewGraphs"), ButtonSize.Large, ButtonStyle.Text);
            RibbonBuilder.AddButtonToButtonGroup(resultsGroup1, RibbonCommandFactory.GetUICommand("ViewFlexTables"), ButtonSize.Large, ButtonStyle.Min, "Analysis_ViewFlexTables");
            RibbonBuilder.AddMenuItemToDropDownButton("Analysis_ViewFlexTables", RibbonCommandFactory.GetUICommand("ViewFlexTables"), true);
            AddFlexTableDropDownMenuItems("Analysis_ViewFlexTables");

            var resultsGroup2 = RibbonBuilder.AddButtonGroupToRibbonGroup(resultsGroup, "Analysis_AnalysisGroup1_Group07", true);
            RibbonBuilder.AddButtonToButtonGroup(resultsGroup2, RibbonCommandFactory.GetUICommand("ViewProperties"), ButtonSize.Large, ButtonStyle.Text);
 
            var resultsGroup3 = RibbonBuilder.AddButtonGroupToRibbonGroup(resultsGroup, "Analysis_AnalysisGroup1_Group08", true);
            RibbonBuilder.AddButtonToButtonGroup(resultsGroup3, RibbonCommandFactory.GetUICommand("ViewSelectionSets"), ButtonSize.Small, ButtonStyle.Text);
            RibbonBuilder.AddButtonToButtonGroup(resultsGroup3, RibbonCommandFactory.GetUICommand("ViewQueries"), ButtonSize.Small, ButtonStyle.Text);
            RibbonBuilder.AddButtonToButtonGroup(resultsGroup3, RibbonCommandFactory.GetUICommand("ViewNetworkNavigator"), TextManager.Current["ViewNetworkNavigatorShort"], ButtonSize.Small, ButtonStyle.Text);

            var resultsGroup4 = RibbonBuilder.AddButtonGroupToRibbonGroup(resultsGroup, "Analysis_AnalysisGroup1_Group09", true);
            RibbonBuilder.AddButtonToButtonGroup(resultsGroup4, RibbonCommandFactory.GetUICommand("ViewContours"), ButtonSize.Small, ButtonStyle.Text);
            // The refresh split here is named Analysis_ViewRefreshDrawing, separate from the Home
            // and View tab refresh splits that hold the same two items.
            RibbonBuilder.AddButtonToButtonGroup(resultsGroup4, RibbonCommandFactory.GetUICommand("ViewRefreshDrawing"), TextManager.Current["ViewRefreshDrawingShort"], ButtonSize.Small, ButtonStyle.Min, "Analysis_ViewRefreshDrawing");
            RibbonBuilder.AddMenuItemToDropDownButton("Analysis_ViewRefreshDrawing", RibbonCommandFactory.GetUICommand("ViewRefreshDrawing"), true);
            RibbonBuilder.AddCheckedMenuItemToDropDownButton("Analysis_ViewRefreshDrawing", RibbonCommandFactory.GetUICommand("ViewAutoRefresh"), false);
        }

        /// <summary>
        /// HmiProduct 6 or 19 gets a large SCADAConnectSim split button with four items; the last
        /// is the SCADA element flex-table command with a relabelled header. Any other value gets
        /// only the SCADA signal command as a small text button.
        /// </summary>
        protected override void Analysis_AddSCADAGroup_ProductButtonsImpl(RadRibbonGroup scadaGRoup)
        {
            var analysisGroup13 = RibbonBuilder.AddButtonGroupToRibbonGroup(scadaGRoup, "Analysis_AnalysisGroup1_Group14");
            if (FormModel.ApplicationDescription.HmiProduct == 6 || FormModel.ApplicationDescription.HmiProduct == 19)
            {
                RibbonBuilder.AddButtonToButtonGroup(analysisGroup13, RibbonCommandFactory.GetUICommand("SCADAConnectSim"), ButtonSize.Large, ButtonStyle.Min, "Analysis_SCADAConnectWater");
                RibbonBuilder.AddMenuItemToDropDownButton("Analysis_SCADAConnectWater", RibbonCommandFactory.GetUICommand("SCADAConnectSim"), false);
                RibbonBuilder.AddMenuItemToDropDownButton("Analysis_SCADAConnectWater", RibbonCommandFactory.GetUICommand("ComponentsSCADASignal"), false);
                RibbonBuilder.AddMenuItemToDropDownButton("Analysis_SCADAConnectWater", RibbonCommandFactory.GetUICommand("ComponentsAlerts"), false);
                // The created item is cast to the WPF HeaderedItemsControl so that its Header can
                // be replaced. The cast throws if the builder returns another type.
                var SCADAMenuItem = (System.Windows.Controls.HeaderedItemsControl)RibbonBuilder.AddMenuItemToDropDownButton("Analysis_SCADAConnectWater", RibbonCommandFactory.GetUICommand("MenuItemPaletteScadaElement"), false);
                // The header text is the SCADAFlexTable string passed through FixString.
                SCADAMenuItem.Header = FixString(TextManager.Current["SCADAFlexTable"]);
            }
            else
            {
                RibbonBuilder.AddButtonToButtonGroup(analysisGroup13, RibbonCommandFactory.GetUICommand("ComponentsSCADASignal"), ButtonSize.Small, ButtonStyle.Text);
            }
        }

        /// <summary>
        /// Builds three Components tab groups: common components, libraries, and other. Within the
        /// other group, HmiProduct 10 leaves out the water-quality drop-down and the field-data
        /// button group; the losses and more drop-downs are added for every value.
        /// </summary>
        protected override void Components_AddComponentButtons(RadRibbonTab componentsTab)
        {
            var componentsGroup = RibbonBuilder.AddRibbonGroupToTab(componentsTab, "Components_CommonGroup", TextManager.Current["Components_CommonGroup"], "demandcontrolcenter");
            var componentsGroup1 = RibbonBuilder.AddButtonGroupToRibbonGroup(componentsGroup, "Components_Common_Group1");
            RibbonBuilder.AddButtonToButtonGroup(componentsGroup1, RibbonCommandFactory.GetUICommand("Analysis_DemandCenter"), ButtonSize.Large, ButtonStyle.DropDown, "Components_DemandCenter");
            RibbonBuilder.AddMenuItemToDropDownButton("Components_DemandCenter", RibbonCommandFactory.GetUICommand("menuDemandControlCenter"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("Components_DemandCenter", RibbonCommandFactory.GetUICommand("menuUnitDemandControlCenter"), false);
            RibbonBuilder.AddButtonToButtonGroup(componentsGroup1, RibbonCommandFactory.GetUICommand("AnalysisPatterns"), ButtonSize.Small, ButtonStyle.Text);
            RibbonBuilder.AddButtonToButtonGroup(componentsGroup1, RibbonCommandFactory.GetUICommand("AnalysisPumpCurveDefinitions"), ButtonSize.Small, ButtonStyle.Text);
            RibbonBuilder.AddButtonToButtonGroup(componentsGroup1, RibbonCommandFactory.GetUICommand("ComponentsLogicalControls"), ButtonSize.Small, ButtonStyle.Text);

            // The zones button gets its own button group, placed after the demand-center row.
            var componentsGroup2 = RibbonBuilder.AddButtonGroupToRibbonGroup(componentsGroup, "Components_Common_Group2", true);
            RibbonBuilder.AddButtonToButtonGroup(componentsGroup2, RibbonCommandFactory.GetUICommand("AnalysisZones"), ButtonSize.Large, ButtonStyle.Text);

            var libraryGroup = RibbonBuilder.AddRibbonGroupToTab(componentsTab, "Components_Library", TextManager.Current["Components_Library"], "engineeringlibraries");
            var libraryGroup1 = RibbonBuilder.AddButtonGroupToRibbonGroup(libraryGroup, "Components_Common_Group3");
            RibbonBuilder.AddButtonToButtonGroup(libraryGroup1, RibbonCommandFactory.GetUICommand("ComponentsEngineeringLibrary"), ButtonSize.Large, ButtonStyle.Text);
            RibbonBuilder.AddButtonToButtonGroup(libraryGroup1, RibbonCommandFactory.GetUICommand("ViewPrototypes"), ButtonSize.Large, ButtonStyle.Text);
            
            var otherGroup = RibbonBuilder.AddRibbonGroupToTab(componentsTab, "Components_OtherGroup", TextManager.Current["Components_OtherGroup"], "more");
            var otherGroup1 = RibbonBuilder.AddButtonGroupToRibbonGroup(otherGroup, "Components_Other_Group1");
            if (ParentFormModel.ApplicationDescription.HmiProduct != 10)
            {
                RibbonBuilder.AddButtonToButtonGroup(otherGroup1, RibbonCommandFactory.GetUICommand("Components_WaterQuality"), ButtonSize.Small, ButtonStyle.DropDown, "Components_WaterQuality");
                RibbonBuilder.AddMenuItemToDropDownButton("Components_WaterQuality", RibbonCommandFactory.GetUICommand("AnalysisConstituents"), false);
                RibbonBuilder.AddMenuItemToDropDownButton("Components_WaterQuality", RibbonCommandFactory.GetUICommand("ComponentsMSXSetup"), false);
            }

            // Minor loss and GPV headloss curves share the Components_Losses drop-down.
            RibbonBuilder.AddButtonToButtonGroup(otherGroup1, RibbonCommandFactory.GetUICommand("Components_Losses"), ButtonSize.Small, ButtonStyle.DropDown, "Components_Losses");
            RibbonBuilder.AddMenuItemToDropDownButton("Components_Losses", RibbonCommandFactory.GetUICommand("ComponentsMinorLoss"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("Components_Losses", RibbonCommandFactory.GetUICommand("AnalysisGpvHeadlossCurves"), false);
            // Components_More gathers five curve and demand definitions into one drop-down.
            RibbonBuilder.AddButtonToButtonGroup(otherGroup1, RibbonCommandFactory.GetUICommand("Components_More"), ButtonSize.Small, ButtonStyle.DropDown, "Components_More");
            RibbonBuilder.AddMenuItemToDropDownButton("Components_More", RibbonCommandFactory.GetUICommand("AnalysisPressureDependentDemands"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("Components_More", RibbonCommandFactory.GetUICommand("AnalysisUnitDemands"), true);
            RibbonBuilder.AddMenuItemToDropDownButton("Components_More", RibbonCommandFactory.GetUICommand("ComponentsValveCharacteristics"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("Components_More", RibbonCommandFactory.GetUICommand("ComponentsAirFlowCurves"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("Components_More", RibbonCommandFactory.GetUICommand("ComponentsCheckValveDynamicCurve"), false);
            // Same HmiProduct 10 test as the water-quality drop-down above, so both parts are
            // present or absent together.
            if (ParentFormModel.ApplicationDescription.HmiProduct != 10)
            {
                var otherGroup2 = RibbonBuilder.AddButtonGroupToRibbonGroup(otherGroup, "Components_Other_Group2", true);
                // Field Data Acquisition
                RibbonBuilder.AddButtonToButtonGroup(otherGroup2, RibbonCommandFactory.GetUICommand("ComponentsTimeSeriesFieldData"), ButtonSize.Large, ButtonStyle.Text);
            }
        }

        #endregion

        #region View Menu Item Methods

        /// <summary>
        /// Builds the View tab from five groups in a fixed call order. The drawing, element and
        /// surface groups are defined in this class.
        /// </summary>
        protected override void View_AddViewTabGroups(RadRibbonTab viewTab)
        {
            View_AddZoomGroup(viewTab);
            View_AddDrawingGroup(viewTab);
            View_AddElementGroup(viewTab);
            View_AddSelectionGroup(viewTab);
            View_AddSurfaceViewsGroup(viewTab);
        }

        /// <summary>
        /// Element symbology and background layers are small buttons with short captions. A refresh
        /// split named View_DrawingViews_Refresh holds refresh and the checked auto-refresh item.
        /// </summary>
        private void View_AddDrawingGroup(RadRibbonTab viewTab)
        {
            var viewDrawingGroup = RibbonBuilder.AddRibbonGroupToTab(viewTab, "View_DrawingGroup", TextManager.Current["View_DrawingGroup"], "elementsymbology");
            var viewDrawingGroup1 = RibbonBuilder.AddButtonGroupToRibbonGroup(viewDrawingGroup, "View_Drawing_Group1");
            RibbonBuilder.AddButtonToButtonGroup(viewDrawingGroup1, RibbonCommandFactory.GetUICommand("ViewElementSymbology"), TextManager.Current["ViewElementSymbologyShort"], ButtonSize.Small, ButtonStyle.Text);
            RibbonBuilder.AddButtonToButtonGroup(viewDrawingGroup1, RibbonCommandFactory.GetUICommand("ViewBackgroundLayers"), TextManager.Current["ViewBackgroundLayersShort"], ButtonSize.Small, ButtonStyle.Text);
            RibbonBuilder.AddButtonToButtonGroup(viewDrawingGroup1, RibbonCommandFactory.GetUICommand("ViewRefreshDrawing"), TextManager.Current["ViewRefreshDrawingShort"], ButtonSize.Small, ButtonStyle.Min, "View_DrawingViews_Refresh");
            RibbonBuilder.AddMenuItemToDropDownButton("View_DrawingViews_Refresh", RibbonCommandFactory.GetUICommand("ViewRefreshDrawing"), true);
            RibbonBuilder.AddCheckedMenuItemToDropDownButton("View_DrawingViews_Refresh", RibbonCommandFactory.GetUICommand("ViewAutoRefresh"), false);
        }

        /// <summary>
        /// Graphs and profiles appear exactly once whatever the HmiProduct value. For any value but
        /// 10 they are large buttons in the first row; for 10 they are small buttons at the end of
        /// the second row.
        /// </summary>
        private void View_AddElementGroup(RadRibbonTab viewTab)
        {
            var viewElementGroup = RibbonBuilder.AddRibbonGroupToTab(viewTab, "View_ElementGroup", TextManager.Current["View_ElementGroup"], "graph");
            var viewElementGroup1 = RibbonBuilder.AddButtonGroupToRibbonGroup(viewElementGroup, "View_Element_Group1");
            if (FormModel.ApplicationDescription.HmiProduct != 10)
            {
                RibbonBuilder.AddButtonToButtonGroup(viewElementGroup1, RibbonCommandFactory.GetUICommand("ViewGraphs"), ButtonSize.Large, ButtonStyle.Text);
                RibbonBuilder.AddButtonToButtonGroup(viewElementGroup1, RibbonCommandFactory.GetUICommand("ViewProfiles"), ButtonSize.Large, ButtonStyle.Text);
            }
            // View_Results_FlexTables is one of the four names that AddFlexTableDropDownMenuItems
            // recognises, so this drop-down gets the ViewResultsFlexTableTransient submenu.
            RibbonBuilder.AddButtonToButtonGroup(viewElementGroup1, RibbonCommandFactory.GetUICommand("ViewFlexTables"), ButtonSize.Large, ButtonStyle.Min, "View_Results_FlexTables");
            AddFlexTableDropDownMenuItems("View_Results_FlexTables");
            RibbonBuilder.AddButtonToButtonGroup(viewElementGroup1, RibbonCommandFactory.GetUICommand("ViewCustomerTable"), TextManager.Current["ViewCustomerTableShort"], ButtonSize.Small, ButtonStyle.Text);

            var viewElementGroup2 = RibbonBuilder.AddButtonGroupToRibbonGroup(viewElementGroup, "View_Element_Group2", true);
            // A properties split button named ViewProperties lists properties and customizations.
            RibbonBuilder.AddButtonToButtonGroup(viewElementGroup2, RibbonCommandFactory.GetUICommand("ViewProperties"), ButtonSize.Large, ButtonStyle.Min, "ViewProperties");
            RibbonBuilder.AddMenuItemToDropDownButton("ViewProperties", RibbonCommandFactory.GetUICommand("ViewProperties"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("ViewProperties", RibbonCommandFactory.GetUICommand("ViewCustomizations"), false);
            // Quick graph is added only when the graphical UI model reports support for it.
            if (GraphicalParentFormUIModel.SupportsQuickGraph == true)
            {
                RibbonBuilder.AddButtonToButtonGroup(viewElementGroup2, RibbonCommandFactory.GetUICommand("ViewQuickGraph"), ButtonSize.Small, ButtonStyle.Text);
            }
            RibbonBuilder.AddButtonToButtonGroup(viewElementGroup2, RibbonCommandFactory.GetUICommand("ViewPrototypes"), ButtonSize.Small, ButtonStyle.Text);
            if (FormModel.ApplicationDescription.HmiProduct == 10)
            {
                RibbonBuilder.AddButtonToButtonGroup(viewElementGroup2, RibbonCommandFactory.GetUICommand("ViewGraphs"), ButtonSize.Small, ButtonStyle.Text);
                RibbonBuilder.AddButtonToButtonGroup(viewElementGroup2, RibbonCommandFactory.GetUICommand("ViewProfiles"), ButtonSize.Small, ButtonStyle.Text);
            }
        }

        /// <summary>
        /// Creates the surface group without keeping the returned object, then adds a button group
        /// by the group's name. The name "View_SurfaceGroup" must be identical in both calls for
        /// the contours button to land in this group.
        /// </summary>
        protected override void View_AddSurfaceViewsGroup(RadRibbonTab viewTab)
        {
            RibbonBuilder.AddRibbonGroupToTab(viewTab, "View_SurfaceGroup", TextManager.Current["View_SurfaceGroup"], "contours");
            var viewSurfaceGroup1 = RibbonBuilder.AddButtonGroupToRibbonGroup("View_SurfaceGroup", "View_Surface_Group1");
            RibbonBuilder.AddButtonToButtonGroup(viewSurfaceGroup1, RibbonCommandFactory.GetUICommand("ViewContours"), ButtonSize.Small, ButtonStyle.Text);
        }

        #endregion

        #region Layout Menu Item Methods

        /// <summary>
        /// The pressure-pipe split button lists pipe and lateral link palette commands.
        /// </summary>
        protected override void Layout_AddLinkGroup(RadRibbonTab layoutTab)
        {
            var layoutGroup = RibbonBuilder.AddRibbonGroupToTab(layoutTab, "Layout_Links", TextManager.Current["Layout_Links"], "layout");
            var layoutGroup1 = RibbonBuilder.AddButtonGroupToRibbonGroup(layoutGroup, "LayoutButtonGroup1");
            RibbonBuilder.AddButtonToButtonGroup(layoutGroup1, RibbonCommandFactory.GetUICommand("PalettePressurePipe"), ButtonSize.Large, ButtonStyle.Min, "PalettePressurePipe");
            RibbonBuilder.AddMenuItemToDropDownButton("PalettePressurePipe", RibbonCommandFactory.GetUICommand("PalettePressurePipe"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("PalettePressurePipe", RibbonCommandFactory.GetUICommand("PaletteLateralLink"), false);
        }

        /// <summary>
        /// The pressure junction is the large toggle. Tank, reservoir, hydrant, customer node and
        /// tap node follow as small toggles.
        /// </summary>
        protected override void Layout_AddNodeGroup(RadRibbonTab layoutTab)
        {
            var layoutGroup = RibbonBuilder.AddRibbonGroupToTab(layoutTab, "Layout_Nodes", TextManager.Current["Layout_Nodes"], "pressurejunction");
            var layoutGroup1 = RibbonBuilder.AddButtonGroupToRibbonGroup(layoutGroup, "LayoutButtonGroup2");
            RibbonBuilder.AddButtonToButtonGroup(layoutGroup1, RibbonCommandFactory.GetUICommand("PalettePressureJunction"), ButtonSize.Large, ButtonStyle.Toggle);
            RibbonBuilder.AddButtonToButtonGroup(layoutGroup1, RibbonCommandFactory.GetUICommand("PaletteTank"), ButtonSize.Small, ButtonStyle.Toggle);
            RibbonBuilder.AddButtonToButtonGroup(layoutGroup1, RibbonCommandFactory.GetUICommand("PaletteReservoir"), ButtonSize.Small, ButtonStyle.Toggle);
            RibbonBuilder.AddButtonToButtonGroup(layoutGroup1, RibbonCommandFactory.GetUICommand("PaletteHydrant"), ButtonSize.Small, ButtonStyle.Toggle);
            RibbonBuilder.AddButtonToButtonGroup(layoutGroup1, RibbonCommandFactory.GetUICommand("PaletteCustomerNode"), ButtonSize.Small, ButtonStyle.Toggle);
            RibbonBuilder.AddButtonToButtonGroup(layoutGroup1, RibbonCommandFactory.GetUICommand("PaletteTapNode"), ButtonSize.Small, ButtonStyle.Toggle);
        }

        /// <summary>
        /// The variable speed pump battery button takes its short caption through FixString. Pump
        /// and pump station use their command captions.
        /// </summary>
        protected override void Layout_AddPumpGroup(RadRibbonTab layoutTab)
        {
            var layoutGroup = RibbonBuilder.AddRibbonGroupToTab(layoutTab, "Layout_Pumps", TextManager.Current["Layout_Pumps"], "pump");
            var layoutGroup1 = RibbonBuilder.AddButtonGroupToRibbonGroup(layoutGroup, "LayoutButtonGroup2a");
            RibbonBuilder.AddButtonToButtonGroup(layoutGroup1, RibbonCommandFactory.GetUICommand("PalettePump"), ButtonSize.Small, ButtonStyle.Toggle);
            RibbonBuilder.AddButtonToButtonGroup(layoutGroup1, RibbonCommandFactory.GetUICommand("PalettePumpStation"), ButtonSize.Small, ButtonStyle.Toggle);
            RibbonBuilder.AddButtonToButtonGroup(layoutGroup1, RibbonCommandFactory.GetUICommand("PaletteVariableSpeedPumpBattery"), FixString(TextManager.Current["PaletteVariableSpeedPumpBatteryShort"]), ButtonSize.Small, ButtonStyle.Toggle);
        }

        /// <summary>
        /// Six small toggles, one per control valve type, in one button group.
        /// </summary>
        protected override void Layout_AddValveGroup(RadRibbonTab layoutTab)
        {
            var layoutGroup = RibbonBuilder.AddRibbonGroupToTab(layoutTab, "Layout_Valves", TextManager.Current["Layout_Valves"], "prv");
            var layoutGroup1 = RibbonBuilder.AddButtonGroupToRibbonGroup(layoutGroup, "LayoutButtonGroup3");
            RibbonBuilder.AddButtonToButtonGroup(layoutGroup1, RibbonCommandFactory.GetUICommand("PalettePressureReducingValve"), ButtonSize.Small, ButtonStyle.Toggle);
            RibbonBuilder.AddButtonToButtonGroup(layoutGroup1, RibbonCommandFactory.GetUICommand("PalettePressureSustainingValve"), ButtonSize.Small, ButtonStyle.Toggle);
            RibbonBuilder.AddButtonToButtonGroup(layoutGroup1, RibbonCommandFactory.GetUICommand("PalettePressureBreakerValve"), ButtonSize.Small, ButtonStyle.Toggle);
            RibbonBuilder.AddButtonToButtonGroup(layoutGroup1, RibbonCommandFactory.GetUICommand("PaletteFlowControlValve"), ButtonSize.Small, ButtonStyle.Toggle);
            RibbonBuilder.AddButtonToButtonGroup(layoutGroup1, RibbonCommandFactory.GetUICommand("PaletteThrottleControlValve"), ButtonSize.Small, ButtonStyle.Toggle);
            RibbonBuilder.AddButtonToButtonGroup(layoutGroup1, RibbonCommandFactory.GetUICommand("PaletteGeneralPurposeValve"), ButtonSize.Small, ButtonStyle.Toggle);
        }

        /// <summary>
        /// The SCADA element is the large toggle. Isolation valve and spot elevation are small
        /// toggles in a second button group.
        /// </summary>
        protected override void Layout_AddOtherGroup(RadRibbonTab layoutTab)
        {
            var layoutGroup = RibbonBuilder.AddRibbonGroupToTab(layoutTab, "Layout_Other", TextManager.Current["Layout_Other"], "isolationvalve");
            var layoutGroup1 = RibbonBuilder.AddButtonGroupToRibbonGroup(layoutGroup, "LayoutButtonGroup5");
            RibbonBuilder.AddButtonToButtonGroup(layoutGroup1, RibbonCommandFactory.GetUICommand("PaletteScadaElement"), ButtonSize.Large, ButtonStyle.Toggle);

            var layoutGroup2 = RibbonBuilder.AddButtonGroupToRibbonGroup(layoutGroup, "Layout_Other_Group2", true);
            RibbonBuilder.AddButtonToButtonGroup(layoutGroup2, RibbonCommandFactory.GetUICommand("PaletteIsolationValve"), ButtonSize.Small, ButtonStyle.Toggle);
            RibbonBuilder.AddButtonToButtonGroup(layoutGroup2, RibbonCommandFactory.GetUICommand("PaletteSpotElevation"), ButtonSize.Small, ButtonStyle.Toggle);
        }

        /// <summary>
        /// The same eleven transient element types as the flex-table submenu, but as Palette
        /// commands in a Layout_Transient drop-down and not as MenuItemPalette commands.
        /// </summary>
        protected override void Layout_AddTransientGroup(RadRibbonTab layoutTab)
        {
            var layoutGroup = RibbonBuilder.AddRibbonGroupToTab(layoutTab, "Layout_TransientGroup", TextManager.Current["Layout_TransientGroup"], "airvalve");
            var layoutGroup1 = RibbonBuilder.AddButtonGroupToRibbonGroup(layoutGroup, "LayoutButtonGroup4");
            RibbonBuilder.AddButtonToButtonGroup(layoutGroup1, RibbonCommandFactory.GetUICommand("Layout_Transient"), ButtonSize.Large, ButtonStyle.DropDown, "Layout_Transient");
            RibbonBuilder.AddMenuItemToDropDownButton("Layout_Transient", RibbonCommandFactory.GetUICommand("PaletteAirValve"), true);
            RibbonBuilder.AddMenuItemToDropDownButton("Layout_Transient", RibbonCommandFactory.GetUICommand("PaletteHydropneumaticTank"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("Layout_Transient", RibbonCommandFactory.GetUICommand("PaletteSurgeTank"), true);
            RibbonBuilder.AddMenuItemToDropDownButton("Layout_Transient", RibbonCommandFactory.GetUICommand("PaletteDischargeToAtmosphere"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("Layout_Transient", RibbonCommandFactory.GetUICommand("PaletteHammerCheckValve"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("Layout_Transient", RibbonCommandFactory.GetUICommand("PaletteSavSrv"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("Layout_Transient", RibbonCommandFactory.GetUICommand("PaletteValveWithLinearAreaChange"), true);
            RibbonBuilder.AddMenuItemToDropDownButton("Layout_Transient", RibbonCommandFactory.GetUICommand("PaletteOrificeBetweenPipes"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("Layout_Transient", RibbonCommandFactory.GetUICommand("PaletteTurbine"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("Layout_Transient", RibbonCommandFactory.GetUICommand("PaletteRuptureDisk"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("Layout_Transient", RibbonCommandFactory.GetUICommand("PalettePeriodic"), false);
        }

        #endregion overridden methods

        #region Selection Menu Item Methods

        /// <summary>
        /// Lists the regular element types and then the transient types flat in one drop-down,
        /// using SBE commands. No submenu is used, unlike the flex-table list.
        /// </summary>
        protected override void AddProductSelectByElementButtons(string menuButtonName)
        {
            RibbonBuilder.AddMenuItemToDropDownButton(menuButtonName, RibbonCommandFactory.GetUICommand("SBEPalettePressurePipe"), false);
            RibbonBuilder.AddMenuItemToDropDownButton(menuButtonName, RibbonCommandFactory.GetUICommand("SBEPaletteLateralLink"), true);
            RibbonBuilder.AddMenuItemToDropDownButton(menuButtonName, RibbonCommandFactory.GetUICommand("SBEPalettePressureJunction"), false);
            RibbonBuilder.AddMenuItemToDropDownButton(menuButtonName, RibbonCommandFactory.GetUICommand("SBEPaletteHydrant"), false);
            RibbonBuilder.AddMenuItemToDropDownButton(menuButtonName, RibbonCommandFactory.GetUICommand("SBEPaletteTank"), false);
            RibbonBuilder.AddMenuItemToDropDownButton(menuButtonName, RibbonCommandFactory.GetUICommand("SBEPaletteReservoir"), false);
            RibbonBuilder.AddMenuItemToDropDownButton(menuButtonName, RibbonCommandFactory.GetUICommand("SBEPaletteTapNode"), false);
            RibbonBuilder.AddMenuItemToDropDownButton(menuButtonName, RibbonCommandFactory.GetUICommand("SBEPaletteCustomerNode"), true);
            RibbonBuilder.AddMenuItemToDropDownButton(menuButtonName, RibbonCommandFactory.GetUICommand("SBEPalettePump"), false);
            RibbonBuilder.AddMenuItemToDropDownButton(menuButtonName, RibbonCommandFactory.GetUICommand("SBEPalettePumpStation"), false);
            RibbonBuilder.AddMenuItemToDropDownButton(menuButtonName, RibbonCommandFactory.GetUICommand("SBEPaletteVariableSpeedPumpBattery"), true);
            RibbonBuilder.AddMenuItemToDropDownButton(menuButtonName, RibbonCommandFactory.GetUICommand("SBEPaletteScadaElement"), true);
            RibbonBuilder.AddMenuItemToDropDownButton(menuButtonName, RibbonCommandFactory.GetUICommand("SBEPalettePressureReducingValve"), false);
            RibbonBuilder.AddMenuItemToDropDownButton(menuButtonName, RibbonCommandFactory.GetUICommand("SBEPalettePressureSustainingValve"), false);
            RibbonBuilder.AddMenuItemToDropDownButton(menuButtonName, RibbonCommandFactory.GetUICommand("SBEPalettePressureBreakerValve"), false);
            RibbonBuilder.AddMenuItemToDropDownButton(menuButtonName, RibbonCommandFactory.GetUICommand("SBEPaletteFlowControlValve"), false);
            RibbonBuilder.AddMenuItemToDropDownButton(menuButtonName, RibbonCommandFactory.GetUICommand("SBEPaletteThrottleControlValve"), false);
            RibbonBuilder.AddMenuItemToDropDownButton(menuButtonName, RibbonCommandFactory.GetUICommand("SBEPaletteGeneralPurposeValve"), true);
            RibbonBuilder.AddMenuItemToDropDownButton(menuButtonName, RibbonCommandFactory.GetUICommand("SBEPaletteIsolationValve"), true);
            RibbonBuilder.AddMenuItemToDropDownButton(menuButtonName, RibbonCommandFactory.GetUICommand("SBEPaletteSpotElevation"), true);
            RibbonBuilder.AddMenuItemToDropDownButton(menuButtonName, RibbonCommandFactory.GetUICommand("SBEPaletteTurbine"), false);
            RibbonBuilder.AddMenuItemToDropDownButton(menuButtonName, RibbonCommandFactory.GetUICommand("SBEPalettePeriodic"), false);
            RibbonBuilder.AddMenuItemToDropDownButton(menuButtonName, RibbonCommandFactory.GetUICommand("SBEPaletteAirValve"), false);
            RibbonBuilder.AddMenuItemToDropDownButton(menuButtonName, RibbonCommandFactory.GetUICommand("SBEPaletteHydropneumaticTank"), false);
            RibbonBuilder.AddMenuItemToDropDownButton(menuButtonName, RibbonCommandFactory.GetUICommand("SBEPaletteSavSrv"), false);
            RibbonBuilder.AddMenuItemToDropDownButton(menuButtonName, RibbonCommandFactory.GetUICommand("SBEPaletteHammerCheckValve"), false);
            RibbonBuilder.AddMenuItemToDropDownButton(menuButtonName, RibbonCommandFactory.GetUICommand("SBEPaletteRuptureDisk"), false);
            RibbonBuilder.AddMenuItemToDropDownButton(menuButtonName, RibbonCommandFactory.GetUICommand("SBEPaletteDischargeToAtmosphere"), false);
            RibbonBuilder.AddMenuItemToDropDownButton(menuButtonName, RibbonCommandFactory.GetUICommand("SBEPaletteOrificeBetweenPipes"), false);
            RibbonBuilder.AddMenuItemToDropDownButton(menuButtonName, RibbonCommandFactory.GetUICommand("SBEPaletteValveWithLinearAreaChange"), false);
            RibbonBuilder.AddMenuItemToDropDownButton(menuButtonName, RibbonCommandFactory.GetUICommand("SBEPaletteSurgeTank"), false);
        }

        /// <summary>
        /// Same element order as the select-by-element list, using SBA commands. Every item goes
        /// into the drop-down named EditSelectByAttribute.
        /// </summary>
        protected override void AddProductSelectByAttributeButtons(string buttonName)
        {
            RibbonBuilder.AddMenuItemToDropDownButton("EditSelectByAttribute", RibbonCommandFactory.GetUICommand("SBAPalettePressurePipe"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("EditSelectByAttribute", RibbonCommandFactory.GetUICommand("SBAPaletteLateralLink"), true);
            RibbonBuilder.AddMenuItemToDropDownButton("EditSelectByAttribute", RibbonCommandFactory.GetUICommand("SBAPalettePressureJunction"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("EditSelectByAttribute", RibbonCommandFactory.GetUICommand("SBAPaletteHydrant"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("EditSelectByAttribute", RibbonCommandFactory.GetUICommand("SBAPaletteTank"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("EditSelectByAttribute", RibbonCommandFactory.GetUICommand("SBAPaletteReservoir"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("EditSelectByAttribute", RibbonCommandFactory.GetUICommand("SBAPaletteTapNode"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("EditSelectByAttribute", RibbonCommandFactory.GetUICommand("SBAPaletteCustomerNode"), true);
            RibbonBuilder.AddMenuItemToDropDownButton("EditSelectByAttribute", RibbonCommandFactory.GetUICommand("SBAPalettePump"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("EditSelectByAttribute", RibbonCommandFactory.GetUICommand("SBAPalettePumpStation"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("EditSelectByAttribute", RibbonCommandFactory.GetUICommand("SBAPaletteVariableSpeedPumpBattery"), true);
            RibbonBuilder.AddMenuItemToDropDownButton("EditSelectByAttribute", RibbonCommandFactory.GetUICommand("SBAPaletteScadaElement"), true);
            RibbonBuilder.AddMenuItemToDropDownButton("EditSelectByAttribute", RibbonCommandFactory.GetUICommand("SBAPalettePressureReducingValve"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("EditSelectByAttribute", RibbonCommandFactory.GetUICommand("SBAPalettePressureSustainingValve"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("EditSelectByAttribute", RibbonCommandFactory.GetUICommand("SBAPalettePressureBreakerValve"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("EditSelectByAttribute", RibbonCommandFactory.GetUICommand("SBAPaletteFlowControlValve"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("EditSelectByAttribute", RibbonCommandFactory.GetUICommand("SBAPaletteThrottleControlValve"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("EditSelectByAttribute", RibbonCommandFactory.GetUICommand("SBAPaletteGeneralPurposeValve"), true);
            RibbonBuilder.AddMenuItemToDropDownButton("EditSelectByAttribute", RibbonCommandFactory.GetUICommand("SBAPaletteIsolationValve"), true);
            RibbonBuilder.AddMenuItemToDropDownButton("EditSelectByAttribute", RibbonCommandFactory.GetUICommand("SBAPaletteSpotElevation"), true);
            RibbonBuilder.AddMenuItemToDropDownButton("EditSelectByAttribute", RibbonCommandFactory.GetUICommand("SBAPaletteTurbine"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("EditSelectByAttribute", RibbonCommandFactory.GetUICommand("SBAPalettePeriodic"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("EditSelectByAttribute", RibbonCommandFactory.GetUICommand("SBAPaletteAirValve"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("EditSelectByAttribute", RibbonCommandFactory.GetUICommand("SBAPaletteHydropneumaticTank"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("EditSelectByAttribute", RibbonCommandFactory.GetUICommand("SBAPaletteSavSrv"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("EditSelectByAttribute", RibbonCommandFactory.GetUICommand("SBAPaletteHammerCheckValve"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("EditSelectByAttribute", RibbonCommandFactory.GetUICommand("SBAPaletteRuptureDisk"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("EditSelectByAttribute", RibbonCommandFactory.GetUICommand("SBAPaletteDischargeToAtmosphere"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("EditSelectByAttribute", RibbonCommandFactory.GetUICommand("SBAPaletteOrificeBetweenPipes"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("EditSelectByAttribute", RibbonCommandFactory.GetUICommand("SBAPaletteValveWithLinearAreaChange"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("EditSelectByAttribute", RibbonCommandFactory.GetUICommand("SBAPaletteSurgeTank"), false);
}
        #endregion

        #region Project Information Menu Events

        /// <summary>
        /// Builds the Report tab in this call order: custom reports, element tables, flex tables,
        /// product-specific report buttons, then general reports.
        /// </summary>
        protected override void AddReportTabImpl(RadRibbonTab reportTab)
        {
            var customReportsGroup = RibbonBuilder.AddRibbonGroupToTab(reportTab, "Report_CustomRemportGroup", TextManager.Current["Report_CustomRemportGroup"], "customreport");
            var customReportsGroup1 = RibbonBuilder.AddButtonGroupToRibbonGroup(customReportsGroup, "Report_CustomReportGroup_Group1");
            RibbonBuilder.AddButtonToButtonGroup(customReportsGroup1, RibbonCommandFactory.GetUICommand("ReportXMLGenerated"), ButtonSize.Large, ButtonStyle.Text);
            // The dialog launcher is attached by name. "Report_CustomRemportGroup" must match the
            // group name created two lines above, spelling included.
            RibbonBuilder.AddDialogLauncherToRibbonGroup("Report_CustomRemportGroup", RibbonCommandFactory.GetUICommand("ReportOptions"));

            RadRibbonGroup elementTablesGroup = RibbonBuilder.AddRibbonGroupToTab(reportTab, "ElementTablesGroup", TextManager.Current["ElementTablesGroup"], "flextables");

            // The element tables group object is passed to the override below, which adds its
            // three button groups to it.
            AddProductElementTablesButtons(elementTablesGroup);

            var flexTablesGroup = RibbonBuilder.AddRibbonGroupToTab(reportTab, "TablesGroup", TextManager.Current["TablesGroup"], "flextables");
            var flexTablesGroup2 = RibbonBuilder.AddButtonGroupToRibbonGroup(flexTablesGroup, "Report_ElementTables_FlexTablesGroup2");
            RibbonBuilder.AddButtonToButtonGroup(flexTablesGroup2, RibbonCommandFactory.GetUICommand("ViewFlexTables"), ButtonSize.Large, ButtonStyle.Min, "Report_ViewFlexTables");
            // Report_ViewFlexTables gives this drop-down the ReportFlexTablesTransient submenu.
            AddFlexTableDropDownMenuItems("Report_ViewFlexTables");

            // Product-specific report buttons sit between the tables group and the general reports
            // group.
            AddProductSpecificReportButtons(reportTab);

            var reportsGroup = RibbonBuilder.AddRibbonGroupToTab(reportTab, "ReportsGroup", TextManager.Current["ReportsGroup"], "flextables");
            var reportsGroup3 = RibbonBuilder.AddButtonGroupToRibbonGroup(reportsGroup, "Reports_Group3");
            RibbonBuilder.AddButtonToButtonGroup(reportsGroup3, RibbonCommandFactory.GetUICommand("ReportScenarioSummary"), ButtonSize.Small, ButtonStyle.Text);
            RibbonBuilder.AddButtonToButtonGroup(reportsGroup3, RibbonCommandFactory.GetUICommand("ReportProjectInventory"), ButtonSize.Small, ButtonStyle.Text);
            RibbonBuilder.AddButtonToButtonGroup(reportsGroup3, RibbonCommandFactory.GetUICommand("ReportPressurePipeInventory"), ButtonSize.Small, ButtonStyle.Text);
        }

        /// <summary>
        /// Fills the element tables group with a hydraulic section (pipes, nodes, pumps, valves), a
        /// transient section and a SCADA section. Each split or drop-down button is named after its
        /// first command so its menu items can target it.
        /// </summary>
        protected override void AddProductElementTablesButtons(RadRibbonGroup elementTablesGroup)
        {
            // Add Hydraulic Group
            var reportElementTablesGroup1 = RibbonBuilder.AddButtonGroupToRibbonGroup(elementTablesGroup, "Report_ElementTables_Group1");
            RibbonBuilder.AddButtonToButtonGroup(reportElementTablesGroup1, RibbonCommandFactory.GetUICommand("MenuItemPalettePressurePipe"), ButtonSize.Large, ButtonStyle.Min, "MenuItemPalettePressurePipe");
            RibbonBuilder.AddMenuItemToDropDownButton("MenuItemPalettePressurePipe", RibbonCommandFactory.GetUICommand("MenuItemPalettePressurePipe"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("MenuItemPalettePressurePipe", RibbonCommandFactory.GetUICommand("MenuItemPaletteLateralLink"), false);
            var reportElementTablesGroup2 = RibbonBuilder.AddButtonGroupToRibbonGroup(elementTablesGroup, "Report_ElementTables_Group2", true);
            RibbonBuilder.AddButtonToButtonGroup(reportElementTablesGroup2, RibbonCommandFactory.GetUICommand("MenuItemPalettePressureJunction"), ButtonSize.Large, ButtonStyle.Min, "MenuItemPalettePressureJunction");
            RibbonBuilder.AddMenuItemToDropDownButton("MenuItemPalettePressureJunction", RibbonCommandFactory.GetUICommand("MenuItemPalettePressureJunction"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("MenuItemPalettePressureJunction", RibbonCommandFactory.GetUICommand("MenuItemPaletteTank"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("MenuItemPalettePressureJunction", RibbonCommandFactory.GetUICommand("MenuItemPaletteReservoir"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("MenuItemPalettePressureJunction", RibbonCommandFactory.GetUICommand("MenuItemPaletteHydrant"), true);
            RibbonBuilder.AddMenuItemToDropDownButton("MenuItemPalettePressureJunction", RibbonCommandFactory.GetUICommand("MenuItemPaletteCustomerNode"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("MenuItemPalettePressureJunction", RibbonCommandFactory.GetUICommand("MenuItemPaletteTapNode"), true);
            RibbonBuilder.AddMenuItemToDropDownButton("MenuItemPalettePressureJunction", RibbonCommandFactory.GetUICommand("MenuItemPaletteIsolationValve"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("MenuItemPalettePressureJunction", RibbonCommandFactory.GetUICommand("MenuItemPaletteSpotElevation"), false);
            RibbonBuilder.AddButtonToButtonGroup(reportElementTablesGroup2, RibbonCommandFactory.GetUICommand("MenuItemPalettePump"), ButtonSize.Large, ButtonStyle.Min, "MenuItemPalettePump");
            RibbonBuilder.AddMenuItemToDropDownButton("MenuItemPalettePump", RibbonCommandFactory.GetUICommand("MenuItemPalettePump"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("MenuItemPalettePump", RibbonCommandFactory.GetUICommand("MenuItemPalettePumpStation"), false);
            // The returned item is cast to HeaderedItemsControl to replace its header with the
            // short label passed through FixString. The cast throws if the builder returns another
            // type.
            var VSPBItem = (System.Windows.Controls.HeaderedItemsControl)RibbonBuilder.AddMenuItemToDropDownButton("MenuItemPalettePump", RibbonCommandFactory.GetUICommand("MenuItemPaletteVariableSpeedPumpBattery"), false);
            VSPBItem.Header = FixString(TextManager.Current["MenuItemPaletteVariableSpeedPumpBatteryShort"]);
            RibbonBuilder.AddButtonToButtonGroup(reportElementTablesGroup2, RibbonCommandFactory.GetUICommand("MenuItemPaletteValve"), ButtonSize.Large, ButtonStyle.DropDown, "MenuItemPaletteValve");
            RibbonBuilder.AddMenuItemToDropDownButton("MenuItemPaletteValve", RibbonCommandFactory.GetUICommand("MenuItemPalettePressureReducingValve"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("MenuItemPaletteValve", RibbonCommandFactory.GetUICommand("MenuItemPalettePressureSustainingValve"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("MenuItemPaletteValve", RibbonCommandFactory.GetUICommand("MenuItemPalettePressureBreakerValve"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("MenuItemPaletteValve", RibbonCommandFactory.GetUICommand("MenuItemPaletteFlowControlValve"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("MenuItemPaletteValve", RibbonCommandFactory.GetUICommand("MenuItemPaletteThrottleControlValve"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("MenuItemPaletteValve", RibbonCommandFactory.GetUICommand("MenuItemPaletteGeneralPurposeValve"), false);

            //Add HAMMER group
            var reportElementTablesGroup3 = RibbonBuilder.AddButtonGroupToRibbonGroup(elementTablesGroup, "ElementTables_HAMMERGroup", true);
            // The transient drop-down lists the same eleven MenuItemPalette commands as the
            // flex-table submenu, directly and not nested.
            RibbonBuilder.AddButtonToButtonGroup(reportElementTablesGroup3, RibbonCommandFactory.GetUICommand("Report_Transient"), ButtonSize.Large, ButtonStyle.DropDown, "Report_Transient");
            RibbonBuilder.AddMenuItemToDropDownButton("Report_Transient", RibbonCommandFactory.GetUICommand("MenuItemPaletteAirValve"), true);
            RibbonBuilder.AddMenuItemToDropDownButton("Report_Transient", RibbonCommandFactory.GetUICommand("MenuItemPaletteHydropneumaticTank"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("Report_Transient", RibbonCommandFactory.GetUICommand("MenuItemPaletteSurgeTank"), true);
            RibbonBuilder.AddMenuItemToDropDownButton("Report_Transient", RibbonCommandFactory.GetUICommand("MenuItemPaletteDischargeToAtmosphere"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("Report_Transient", RibbonCommandFactory.GetUICommand("MenuItemPaletteHammerCheckValve"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("Report_Transient", RibbonCommandFactory.GetUICommand("MenuItemPaletteSavSrv"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("Report_Transient", RibbonCommandFactory.GetUICommand("MenuItemPaletteValveWithLinearAreaChange"), true);
            RibbonBuilder.AddMenuItemToDropDownButton("Report_Transient", RibbonCommandFactory.GetUICommand("MenuItemPaletteOrificeBetweenPipes"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("Report_Transient", RibbonCommandFactory.GetUICommand("MenuItemPaletteTurbine"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("Report_Transient", RibbonCommandFactory.GetUICommand("MenuItemPaletteRuptureDisk"), false);
            RibbonBuilder.AddMenuItemToDropDownButton("Report_Transient", RibbonCommandFactory.GetUICommand("MenuItemPalettePeriodic"), false);

            //Add Other Elements Group
            var reportElementTablesGroup4 = RibbonBuilder.AddButtonGroupToRibbonGroup(elementTablesGroup, "ElementTables_OtherGroup", true);
            RibbonBuilder.AddButtonToButtonGroup(reportElementTablesGroup4, RibbonCommandFactory.GetUICommand("MenuItemPaletteScadaElement"), ButtonSize.Large, ButtonStyle.Text);
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Index 0 is the front of the z-order. Windows Forms lays out docked children from the
        /// highest index down, so the filler at index 0 is laid out last and gets the space the
        /// other docked controls leave.
        /// </summary>
        protected override void InitializePanelFiller()
        {
            this.ApplicationUIContainer.Controls.SetChildIndex(this.panelFiller, 0);
        }

        /// <summary>
        /// Replaces the base implementation with nothing, so no file-import menu setup happens here
        /// for either flag value.
        /// </summary>
        protected override void SetupFileImportMenu(bool aboolActiveProject)
        {
        }

        /// <summary>
        /// Base visual setup runs first. The icon then comes from the product description, cast to
        /// System.Drawing.Icon (which throws for another type), and ResetZOrder runs last.
        /// </summary>
        protected override void InitializeVisuallyImpl()
        {
            base.InitializeVisuallyImpl();

            this.Icon = (System.Drawing.Icon)ParentFormModel.ApplicationDescription.ProductIcon;

            ResetZOrder();
        }

        /// <summary>
        /// The six dock control captions are set from TextManager before base.InitializeText runs.
        /// </summary>
        protected override void InitializeText()
        {
            this.dockControlFireFlowNavigator.Text = TextManager.Current["FireFlowNavigatorProxyLabel"];
            this.dockControlFlushingNavigator.Text = TextManager.Current["FlushingNavigatorProxyLabel"];
            this.dockControlSystemHeadCurves.Text = TextManager.Current["SystemHeadCurveProxyLabel"];
            this.dockControlHFC.Text = TextManager.Current["HydrantFlowCurveProxyLabel"];
            this.dockControlTotalizingFlowMeter.Text = TextManager.Current["TotalizingFlowMeterProxyLabel"];
            this.dockControlCombinationPumpCurves.Text = TextManager.Current["CombinationPumpCurveProxyLabel"];

            base.InitializeText();
        }

        /// <summary>
        /// Passes a delegate to GetDrawingControl instead of a control instance, so the factory
        /// gets the drawing control each time it invokes the delegate. This form and RibbonHost are
        /// handed over as well.
        /// </summary>
        protected override Syrofen.Drawing.UI.Integration.Support.Commands.RibbonUICommandFactoryBase NewRibbonUICommandFactory()
        {
            return new WaterRibbonCommandFactory(base.ParentFormUIModel, new DrawingControlDelegate(GetDrawingControl), this, RibbonHost);
        }

        #endregion overrides

        #region Private Methods

        /// <summary>
        /// Passes text through StringLibrary.StripAmpersands. Used for the three labels set
        /// directly on ribbon items in this class.
        /// </summary>
        private string FixString(string text)
        {
            return Syrofen.Support.Library.StringLibrary.StripAmpersands(text);
        }

        #endregion Private Methods

        #region Private Properties

        /// <summary>
        /// as-cast, so this is null when ParentFormUIModel is another UI model type. Every use in
        /// this class dereferences it without a check.
        /// </summary>
        private Syrofen.WaterProduct.Application.WaterProductParentFormUIModel IdahoParentFormUIModel
        {
            get
            {
                return this.ParentFormUIModel as Syrofen.WaterProduct.Application.WaterProductParentFormUIModel;
            }
        }

        /// <summary>
        /// Same as the property above for ParentFormModel. The constructor and ImportEpanet use it
        /// for the window owner and the layout reload.
        /// </summary>
        private Syrofen.WaterProduct.Application.WaterProductParentFormModel IdahoParentFormModel
        {
            get
            {
                return this.ParentFormModel as Syrofen.WaterProduct.Application.WaterProductParentFormModel;
            }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Always false, so the base form gets a fixed answer about HDF export for this form.
        /// </summary>
        protected override bool SupportsExportToHDF
        {
            get
            {
                return false;
            }
        }

        #endregion

        #region Delegates

        /// <summary>
        /// Used only with BeginInvoke in AnalysisCompute_Click, which needs a delegate type to
        /// queue ExecuteCalculationEngine.
        /// </summary>
        private delegate void ExecuteCalculationEngineDelegate();

    	#endregion

        #region Event Declarations
        /// <summary>
        /// Routed-event handler for database import. The System.EventArgs handlers further down
        /// forward to these handlers with this as sender and a new empty RadRoutedEventArgs, so
        /// both event styles reach the same code.
        /// </summary>
        private void FileImportDatabase_Click(object sender, Telerik.Windows.RadRoutedEventArgs e)
    	{
    			ImportDatabase();
        }
               
        private void FileImportEPANET_Click(object sender, Telerik.Windows.RadRoutedEventArgs e)
    	{
    		ImportEpanet(null);
        }

        /// <summary>
        /// Forwards to the routed database-import handler, which calls ImportDatabase.
        /// </summary>
        private void FileImportWaterGEMS_Click(object sender, System.EventArgs e)
        {
            FileImportDatabase_Click(this, new Telerik.Windows.RadRoutedEventArgs());
        }

        /// <summary>
        /// Forwards to FileImportEPANET_Click, which calls ImportEpanet.
        /// </summary>
        private void FileImportEpanet_Click(object sender, System.EventArgs e)
        {
            FileImportEPANET_Click(this, new Telerik.Windows.RadRoutedEventArgs());
        }

        /// <summary>
        /// Forwards to FileImportSubmodels_Click in the same way, with this as sender and empty
        /// routed-event args.
        /// </summary>
        private void FileImportSubmodel_Click(object sender, System.EventArgs e)
        {
            FileImportSubmodels_Click(this, new Telerik.Windows.RadRoutedEventArgs());
        }

        /// <summary>
        /// Runs the import-result-file action from the water product action factory with a null
        /// argument. It then updates the status bar as for a loaded project, whatever the action
        /// did.
        /// </summary>
        private void FileImportResults_Click(object sender, System.EventArgs e)
        {
            ParentFormUIModel.ApplicationModel.GetActionFactory<Syrofen.WaterProduct.Support.Actions.WaterProductActionFactory>().GetIdahoImportResultFileAction(null).Execute();
            UpdateStatusBar(StatusbarUpdateType.ProjectLoaded, string.Empty);
        }

        /// <summary>
        /// Runs the EPANET export command and discards its result.
        /// </summary>
        private void FileExportEPANET_Click(object sender, Telerik.Windows.RadRoutedEventArgs e)
        {
            this.ParentFormUIModel.ExecuteCommand(CommandType.FileExportEPANET);
        }

        private void FileExportHAMMER7_Click(object sender, Telerik.Windows.RadRoutedEventArgs e)
        {
            // Only a true result from the Hammer export opens the user notifications dock, with
            // both display flags set. The result is unboxed to bool, so the command must return a
            // boxed bool.
            if ((bool)ParentFormUIModel.ExecuteCommand(CommandType.FileExportHammer) == true)
            {
                DisplayDockedControl(dockControlUserNotifications, true, true);
            }
        }

        private void FileExportDXF_Click(object sender, System.EventArgs e)
        {
            // The feature use is marked before the dialog opens, so it is recorded even if the
            // user cancels.
            ParentFormUIModel.ApplicationModel.LicensedFeatureSet.FeatureTrackingMark(Syrofen.Framework.Application.FeatureTrackingGUIDs.FileExportDXF);

            using (SaveFileWrapper saveFileDlg = new SaveFileWrapper())
            {
                // CheckFileExists is off because the target file is being created; OverwritePrompt
                // asks before an existing file is replaced.
                saveFileDlg.CheckFileExists = false;
                saveFileDlg.CheckPathExists = true;
                saveFileDlg.OverwritePrompt = true;
                saveFileDlg.DefaultExt = "dxf";
                saveFileDlg.Filter = "DXF (*.dxf)|*.dxf";
                saveFileDlg.Title = TextManager.Current["DXFExportTitle"];
                // ShowPrompt receives ExportDXFBackgroundPrompt as a SaveDelegate together with a
                // null argument. The export work happens in that callback, not in this method.
                saveFileDlg.ShowPrompt(this, new SaveDelegate(ExportDXFBackgroundPrompt), null);
            }
        }

        /// <summary>
        /// Forwards to the routed EPANET export handler with this as sender.
        /// </summary>
        private void FileExportEpanet_Click(object sender, System.EventArgs e)
        {
            FileExportEPANET_Click(this, new Telerik.Windows.RadRoutedEventArgs());
        }

        /// <summary>
        /// Forwards to FileExportSubmodels_Click with this as sender and empty routed-event args.
        /// </summary>
        private void FileExportSubmodel_Click(object sender, System.EventArgs e)
        {
            FileExportSubmodels_Click(this, new Telerik.Windows.RadRoutedEventArgs());
        }

        /// <summary>
        /// Forwards to FileExportHAMMER7_Click, so the notifications dock opens on a true result.
        /// </summary>
        private void FileExportHammer7_Click(object sender, System.EventArgs e)
        {
            FileExportHAMMER7_Click(this, new Telerik.Windows.RadRoutedEventArgs());
        }

        /// <summary>
        /// Forwards to FileExportPublishIModel_Click with this as sender and empty routed-event
        /// args.
        /// </summary>
        private void FileExportPublishiModel_Click(object sender, System.EventArgs e)
        {
            FileExportPublishIModel_Click(this, new Telerik.Windows.RadRoutedEventArgs());
        }

        /// <summary>
        /// Forwards to FileExportPublishMapMobileIModel_Click in the same way.
        /// </summary>
        private void FileExportPublishMapMobileiModel_Click(object sender, System.EventArgs e)
        {
            FileExportPublishMapMobileIModel_Click(this, new Telerik.Windows.RadRoutedEventArgs());
        }

        /// <summary>
        /// Forwards to FileExportToExcel_Click in the same way.
        /// </summary>
        private void FileExportExcel_Click(object sender, System.EventArgs e)
        {
            FileExportToExcel_Click(this, new Telerik.Windows.RadRoutedEventArgs());
        }

        private void AnalysisCompute_Click(object sender, System.EventArgs e)
        {
            // BeginInvoke posts the calculation to the form's message queue and returns at once,
            // so the click handler finishes before the engine runs. Control.ModifierKeys is read
            // when the queued call runs, not at the click.
            BeginInvoke(new ExecuteCalculationEngineDelegate(ExecuteCalculationEngine));
        }

        /// <summary>
        /// Base load runs first. The drawing tool is then cleared and set to the tool named
        /// "PaletteSelect", so the form starts with that tool current.
        /// </summary>
        protected override void SyrofenForm_Load(object sender, EventArgs e)
        {
            base.SyrofenForm_Load(sender, e);
            GraphicalParentFormUIModel.LayoutController.DrawingToolManager.CurrentTool = null;
            GraphicalParentFormUIModel.LayoutController.DrawingToolManager.CurrentTool = GraphicalParentFormUIModel.LayoutController.DrawingToolManager.ToolNamed("PaletteSelect");
        }

        /// <summary>
        /// Answers the UI model's ShowUserNotifications event by calling the
        /// DisplayUserNotifications override, which opens the notification docking manager.
        /// </summary>
        private void IdahoParentFormUIModel_ShowUserNotifications(object sender, EventArgs e)
        {
            DisplayUserNotifications();
        }

        /// <summary>
        /// Answers ShowPropertiesWindow with the PropertiesManager docking action, tagged with the
        /// ViewProperties tracking id. This follows the same action-factory path as
        /// DisplayUserNotifications.
        /// </summary>
        private void IdahoParentFormUIModel_ShowPropertiesWindow(object sender, System.EventArgs e)
        {
            ParentFormModel.GetActionFactory<ActionFactory>().GetShowDockingManagerAction(Syrofen.Framework.Application.FeatureTrackingGUIDs.ViewProperties, DockingManagerType.PropertiesManager).Execute();
        }

        #endregion
    }
}
