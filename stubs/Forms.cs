// Stand-in for the host's parent form framework: the parent form models and UI models, the
// graphical drawing ribbon parent form (a Windows Forms form), the drawing control and tool
// manager, and the file and message dialogs. It is a stand-in: it draws no model, journals what it
// is asked, and a test may answer its dialogs in advance.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Syrofen.Domain;
using Syrofen.Drawing;
using Syrofen.Drawing.Control.Application;
using Syrofen.Drawing.UI.Integration.Application;
using Syrofen.Drawing.UI.Integration.Support.Commands;
using Syrofen.Drawing.UI.Integration.Support.Commands.Library;
using Syrofen.Framework.Application;
using Syrofen.Framework.Support;
using Syrofen.Framework.UI.Integration;
using Syrofen.Framework.Windows.Forms;
using Syrofen.Framework.Windows.Forms.Application;
using Syrofen.Framework.Windows.Forms.Forms;
using Syrofen.Framework.Windows.Forms.Library;
using Syrofen.ProjectWiseFacade;
using Syrofen.Support.Library;
using TD.SandDock;
using Telerik.Windows;
using Telerik.Windows.Controls;

namespace Syrofen.Framework.Support
{
   public interface IProgressIndicator
   {
   }

   public class NullProgressIndicator : IProgressIndicator
   {
   }
}

namespace Syrofen.Framework.Windows.Forms
{
   public enum StatusbarUpdateType
   {
      ProjectLoaded
   }

   public static class ProcessAnimationForm
   {
      public static string DefaultIconResourceName { get; set; }
   }
}

namespace Syrofen.Framework.Windows.Forms.Forms
{
   public interface IParentForm
   {
      /// <summary>
      /// Runs the form's handler of that name for a page button or ribbon command whose job the form does.
      /// </summary>
      void InvokeBackstageHandler( string handlerName );
   }

   public interface IParentFormEx : IParentForm
   {
   }

   public interface IParentFormUIModel
   {
   }

   public class SyrofenContainerControlModel
   {
   }
}

namespace Syrofen.Framework.Windows.Forms.Library
{
   //===========================================================================
   /// <summary>
   /// Message boxes; a test may queue the answers so that none is shown.
   /// </summary>
   public static class MessageBoxLibrary
   {
      private static readonly Queue<DialogResult> answers = new Queue<DialogResult>();

      public static void Answer( DialogResult result )
      {
         answers.Enqueue( result );
      }

      public static DialogResult ShowInfo( IWin32Window owner, string key, params object[] args )
      {
         return ( Show( owner, TextManager.Current[ key, args ], MessageBoxIcon.Information, "Info" ) );
      }

      public static DialogResult ShowWarning( IWin32Window owner, string text )
      {
         return ( Show( owner, text, MessageBoxIcon.Warning, "Warning" ) );
      }

      public static DialogResult ShowError( IWin32Window owner, string text )
      {
         return ( Show( owner, text, MessageBoxIcon.Error, "Error" ) );
      }

      private static DialogResult Show( IWin32Window owner, string text, MessageBoxIcon icon, string kind )
      {
         HostJournal.Write( "MessageBox " + kind + ": " + text );
         if ( answers.Count > 0 )
            return ( answers.Dequeue() );
         return ( MessageBox.Show( owner, text, string.Empty, MessageBoxButtons.OK, icon ) );
      }
   }
}

namespace Syrofen.ProjectWiseFacade
{
   public delegate void SaveDelegate( string fileName, object state );

   public class FileProxy
   {
      public string LocalFileName { get; set; }
   }

   //===========================================================================
   /// <summary>
   /// A Windows Forms file dialog; a test may queue the answers so that none is shown.
   /// </summary>
   public abstract class FileDialogWrapper : IDisposable
   {
      private static readonly Queue<Tuple<DialogResult, string>> answers = new Queue<Tuple<DialogResult, string>>();

      public static void Answer( DialogResult result, string fileName )
      {
         answers.Enqueue( Tuple.Create( result, fileName ) );
      }

      public bool CheckFileExists { get; set; }
      public bool CheckPathExists { get; set; }
      public string DefaultExt { get; set; }
      public string Filter { get; set; }
      public string Title { get; set; }
      public FileProxy FileProxy { get; } = new FileProxy();

      protected abstract FileDialog NewDialog();

      protected DialogResult Prompt( IWin32Window owner )
      {
         HostJournal.Write( "FileDialog " + Title + " | " + Filter );
         DialogResult result;
         if ( answers.Count > 0 )
         {
            Tuple<DialogResult, string> answer = answers.Dequeue();
            result = answer.Item1;
            FileProxy.LocalFileName = answer.Item2;
            return ( result );
         }
         using ( FileDialog dialog = NewDialog() )
         {
            dialog.CheckFileExists = CheckFileExists;
            dialog.CheckPathExists = CheckPathExists;
            dialog.DefaultExt = DefaultExt;
            dialog.Filter = Filter;
            dialog.Title = Title;
            result = dialog.ShowDialog( owner );
            FileProxy.LocalFileName = dialog.FileName;
         }
         return ( result );
      }

      public void Dispose()
      {
      }
   }

   //===========================================================================
   public class OpenFileWrapper : FileDialogWrapper
   {
      public bool HasAProjectAssociated { get; set; }
      public bool ShowReadOnly { get; set; }

      /// <summary>
      /// Opens local files only.
      /// </summary>
      public void ForceSpecificOpenType()
      {
      }

      protected override FileDialog NewDialog()
      {
         return ( new OpenFileDialog { ShowReadOnly = ShowReadOnly } );
      }

      public DialogResult ShowPrompt( IWin32Window owner, bool multiselect )
      {
         return ( Prompt( owner ) );
      }
   }

   //===========================================================================
   public class SaveFileWrapper : FileDialogWrapper
   {
      public bool OverwritePrompt { get; set; }

      protected override FileDialog NewDialog()
      {
         return ( new SaveFileDialog { OverwritePrompt = OverwritePrompt } );
      }

      /// <summary>
      /// Hands the chosen file to the save delegate on OK.
      /// </summary>
      public DialogResult ShowPrompt( IWin32Window owner, SaveDelegate saveDelegate, object state )
      {
         DialogResult result = Prompt( owner );
         if ( result == DialogResult.OK )
            saveDelegate( FileProxy.LocalFileName, state );
         return ( result );
      }
   }
}

namespace Syrofen.Drawing
{
   //===========================================================================
   /// <summary>
   /// The drawing of the model; the stand-in draws nothing and journals what it is asked.
   /// </summary>
   public class DrawingControl : Panel
   {
      public void ZoomExtents()
      {
         HostJournal.Write( "DrawingControl ZoomExtents" );
      }

      public void Restore()
      {
         HostJournal.Write( "DrawingControl Restore" );
      }
   }
}

namespace Syrofen.Drawing.Control.Application
{
   public delegate DrawingControl DrawingControlDelegate();

   public class DrawingTool
   {
      public DrawingTool( string name )
      {
         Name = name;
      }

      public string Name { get; private set; }
   }

   //===========================================================================
   public class DrawingToolManager
   {
      private readonly Dictionary<string, DrawingTool> tools = new Dictionary<string, DrawingTool>();
      private DrawingTool currentTool;

      public DrawingTool CurrentTool
      {
         get { return ( currentTool ); }
         set
         {
            currentTool = value;
            HostJournal.Write( "CurrentTool " + ( value == null ? "none" : value.Name ) );
         }
      }

      public DrawingTool ToolNamed( string name )
      {
         DrawingTool tool;
         if ( !tools.TryGetValue( name, out tool ) )
            tools[ name ] = tool = new DrawingTool( name );
         return ( tool );
      }
   }

   public class LayoutController
   {
      public DrawingToolManager DrawingToolManager { get; } = new DrawingToolManager();
   }

   //===========================================================================
   public class GraphicalParentFormUIModelBase : SyrofenParentFormUIModelBase
   {
      public GraphicalParentFormUIModelBase( SyrofenParentFormModelBase parentFormModel ) : base( parentFormModel )
      {
      }

      public LayoutController LayoutController { get; } = new LayoutController();
      public bool SupportsQuickGraph => true;
   }
}

namespace Syrofen.Framework.Windows.Forms.Application
{
   //===========================================================================
   public class SyrofenParentFormModelBase
   {
      public SyrofenParentFormModelBase( IApplicationModel applicationModel )
      {
         ApplicationModel = applicationModel;
      }

      public IApplicationModel ApplicationModel { get; private set; }
      public ApplicationDescription ApplicationDescription => ApplicationModel.Description;

      public T GetActionFactory<T>() where T : class
      {
         return ( ApplicationModel.GetActionFactory<T>() );
      }
   }

   //===========================================================================
   /// <summary>
   /// The parent form's UI model: it has the host execute command types under the lock rules of
   /// the command library the ribbon command factory made.
   /// </summary>
   public class SyrofenParentFormUIModelBase : IParentFormUIModel
   {
      public SyrofenParentFormUIModelBase( SyrofenParentFormModelBase parentFormModel )
      {
         ParentFormModel = parentFormModel;
      }

      public SyrofenParentFormModelBase ParentFormModel { get; private set; }
      public IApplicationModel ApplicationModel => ParentFormModel.ApplicationModel;
      public CommandLibrary CommandLibrary { get; set; } = new CommandLibrary();

      public object ExecuteCommand( CommandType commandType, params object[] args )
      {
         return ( ( ( DomainApplicationModel )ApplicationModel ).ExecuteCommand( commandType, args ) );
      }
   }
}

namespace Syrofen.WaterProduct.Application
{
   //===========================================================================
   public class DockingProxy
   {
      public DockingProxy( string name )
      {
         Name = name;
      }

      public string Name { get; private set; }
      public DockControl DockControl { get; set; }
      public string IconName { get; set; }
      public string HelpID { get; set; }
   }

   //===========================================================================
   public class WaterProductParentFormModel : SyrofenParentFormModelBase
   {
      public WaterProductParentFormModel( IApplicationModel applicationModel ) : base( applicationModel )
      {
      }

      public DomainApplicationModel IdahoApplicationModel => ( DomainApplicationModel )ApplicationModel;
      public ProjectBase CurrentProject => IdahoApplicationModel.ProjectManager.CurrentProject;

      public void ReloadLayoutController( IProgressIndicator progressIndicator )
      {
         HostJournal.Write( "ReloadLayoutController" );
      }
   }

   //===========================================================================
   public class WaterProductParentFormUIModel : GraphicalParentFormUIModelBase
   {
      public WaterProductParentFormUIModel( WaterProductParentFormModel parentFormModel ) : base( parentFormModel )
      {
      }

      public event EventHandler ShowUserNotifications;
      public event EventHandler ShowPropertiesWindow;

      public DockingProxy SystemHeadCurveProxy { get; } = new DockingProxy( "SystemHeadCurve" );
      public DockingProxy HydrantFlowCurveProxy { get; } = new DockingProxy( "HydrantFlowCurve" );
      public DockingProxy TotalizingFlowMeterProxy { get; } = new DockingProxy( "TotalizingFlowMeter" );
      public DockingProxy FireFlowNavigatorProxy { get; } = new DockingProxy( "FireFlowNavigator" );
      public DockingProxy FlushingNavigatorProxy { get; } = new DockingProxy( "FlushingNavigator" );
      public DockingProxy CombinationPumpCurveProxy { get; } = new DockingProxy( "CombinationPumpCurve" );

      public bool GetAllowImport()
      {
         return ( ( ( DomainApplicationModel )ApplicationModel ).AllowImport );
      }

      public void RaiseShowUserNotifications()
      {
         ShowUserNotifications?.Invoke( this, EventArgs.Empty );
      }

      public void RaiseShowPropertiesWindow()
      {
         ShowPropertiesWindow?.Invoke( this, EventArgs.Empty );
      }
   }
}

namespace Syrofen.Drawing.UI.Integration.Forms
{
   using Syrofen.WaterProduct.Application;

   //===========================================================================
   /// <summary>
   /// The main window of the drawing products: docking panels around the drawing, and a ribbon
   /// built through the hooks a product form overrides.
   /// </summary>
   public class GraphicalDrawingRibbonParentForm : Form, IParentFormEx
   {
      protected Panel panelFiller;
      protected DockControl dockControlSystemHeadCurves;
      protected DockControl dockControlHFC;
      protected DockControl dockControlTotalizingFlowMeter;
      protected DockControl dockControlFireFlowNavigator;
      protected DockControl dockControlFlushingNavigator;
      protected DockControl dockControlCombinationPumpCurves;
      protected DockControl dockControlUserNotifications;

      private bool lazyInitialized;
      private DrawingControl cachedDrawingControl;

      public GraphicalDrawingRibbonParentForm()
      {
      }

      public GraphicalDrawingRibbonParentForm( GraphicalParentFormUIModelBase parentFormUIModel, GraphicalDrawingRibbonParentFormModelBase graphicalRibbonParentFormModel )
      {
         ParentFormUIModel = parentFormUIModel;
         FormModel = graphicalRibbonParentFormModel;
         DomainApplicationModel.UserInterface.OwnerWindow = this;
         Size = new System.Drawing.Size( 1000, 700 );
         Text = ParentFormModel.ApplicationDescription.Label;

         ApplicationUIContainer = new Panel { Name = "ApplicationUIContainer", Dock = DockStyle.Fill };
         panelFiller = new Panel { Name = "panelFiller", Dock = DockStyle.Fill };
         ApplicationUIContainer.Controls.Add( panelFiller );
         panelFiller.Controls.Add( DrawingControl );
         dockControlSystemHeadCurves = NewDockControl( "dockControlSystemHeadCurves", DockStyle.Right );
         dockControlHFC = NewDockControl( "dockControlHFC", DockStyle.Right );
         dockControlTotalizingFlowMeter = NewDockControl( "dockControlTotalizingFlowMeter", DockStyle.Right );
         dockControlFireFlowNavigator = NewDockControl( "dockControlFireFlowNavigator", DockStyle.Bottom );
         dockControlFlushingNavigator = NewDockControl( "dockControlFlushingNavigator", DockStyle.Bottom );
         dockControlCombinationPumpCurves = NewDockControl( "dockControlCombinationPumpCurves", DockStyle.Bottom );
         dockControlUserNotifications = NewDockControl( "dockControlUserNotifications", DockStyle.Left );
         Controls.Add( ApplicationUIContainer );

         InitializeDockingManagers();
         InitializeText();
         InitializeVisuallyImpl();
         RibbonHost = new RibbonHost( this );
         RibbonCommandFactory = NewRibbonUICommandFactory();
         BuildRibbon();
         Load += SyrofenForm_Load;
      }

      public SyrofenParentFormUIModelBase ParentFormUIModel { get; private set; }
      public GraphicalParentFormUIModelBase GraphicalParentFormUIModel => ( GraphicalParentFormUIModelBase )ParentFormUIModel;
      public SyrofenParentFormModelBase ParentFormModel => ParentFormUIModel.ParentFormModel;
      public GraphicalDrawingRibbonParentFormModelBase FormModel { get; private set; }
      public DomainApplicationModel DomainApplicationModel => ( DomainApplicationModel )ParentFormUIModel.ApplicationModel;
      public Panel ApplicationUIContainer { get; private set; }
      public RibbonHost RibbonHost { get; private set; }
      public RibbonBuilder RibbonBuilder => RibbonHost.RibbonBuilder;
      public RibbonUICommandFactoryBase RibbonCommandFactory { get; private set; }
      public DrawingControl DrawingControl { get; } = new DrawingControl { Dock = DockStyle.Fill };
      public HelpProvider HelpProvider { get; } = new HelpProvider();
      public IDictionary<int, string> ScenarioTooltips { get; } = new SortedDictionary<int, string>();
      protected object ActiveDocument => DomainApplicationModel.ProjectManager.CurrentProject;
      protected virtual bool SupportsExportToHDF => true;

      private DockControl NewDockControl( string name, DockStyle dock )
      {
         DockControl dockControl = new DockControl { Name = name, Text = name, Dock = dock, Width = 200, Height = 90 };
         ApplicationUIContainer.Controls.Add( dockControl );
         return ( dockControl );
      }

      //======================================================================
      // Start and visual set-up
      //======================================================================

      protected virtual void InitializePanelFiller()
      {
      }

      protected virtual void InitializeDockingManagers()
      {
         dockControlUserNotifications.Text = "User Notifications";
      }

      protected virtual void InitializeText()
      {
      }

      protected virtual void InitializeVisuallyImpl()
      {
         BackColor = System.Drawing.SystemColors.Control;
      }

      protected virtual RibbonUICommandFactoryBase NewRibbonUICommandFactory()
      {
         return ( null );
      }

      protected void InitializeProxyControl( DockingProxy proxy, DockControl dockControl, string iconName, string helpID )
      {
         proxy.DockControl = dockControl;
         proxy.IconName = iconName;
         proxy.HelpID = helpID;
      }

      protected void HookControlAddedEvent()
      {
         ControlAdded += ( sender, e ) => ResetZOrder();
      }

      /// <summary>
      /// Keeps the application container in front so that it fills what docked controls leave.
      /// </summary>
      protected void ResetZOrder()
      {
         ApplicationUIContainer.BringToFront();
      }

      protected virtual void SyrofenForm_Load( object sender, EventArgs e )
      {
         SetupForm( ActiveDocument != null );
      }

      protected virtual void SetupFileImportMenu( bool aboolActiveProject )
      {
      }

      protected void SetupForm( bool activeProject )
      {
         HostJournal.Write( "SetupForm " + activeProject );
         SetupFileImportMenu( activeProject );
      }

      protected void DoLazyInitialization( bool showProgress )
      {
         if ( lazyInitialized )
            return;
         lazyInitialized = true;
         LazyInitializeDockingManagerHelp();
      }

      /// <summary>
      /// Answers whether the base set the help of the docking panels; it sets none of its own.
      /// </summary>
      protected virtual bool LazyInitializeDockingManagerHelp()
      {
         return ( false );
      }

      protected void LazySetDockControlHelp( DockControl dockControl, string helpID )
      {
         HelpProvider.SetHelpNavigator( dockControl, HelpNavigator.TopicId );
         HelpProvider.SetHelpKeyword( dockControl, helpID );
      }

      protected void DisplayDockedControl( DockControl dockControl, bool activate, bool show )
      {
         dockControl.Visible = true;
         HostJournal.Write( "DisplayDockedControl " + dockControl.Name );
      }

      protected virtual void DisplayUserNotifications()
      {
         DisplayDockedControl( dockControlUserNotifications, true, true );
      }

      //======================================================================
      // Project, scenarios and drawing
      //======================================================================

      protected virtual string FileFilter( string asExtensionNoPeriod )
      {
         return ( "*." + asExtensionNoPeriod );
      }

      protected virtual string GenerateScenarioTooltip( int scenarioID )
      {
         return ( string.Empty );
      }

      /// <summary>
      /// Lists the scenarios of the current project with their tooltips.
      /// </summary>
      protected void LoadScenarioList()
      {
         ScenarioTooltips.Clear();
         IDomainProject project = ActiveDocument as IDomainProject;
         if ( project != null )
            foreach ( int scenarioID in project.DomainDataSet.ScenarioManager.ElementIDs )
               ScenarioTooltips[ scenarioID ] = GenerateScenarioTooltip( scenarioID );
         HostJournal.Write( "LoadScenarioList " + ScenarioTooltips.Count );
      }

      protected DrawingControl GetDrawingControl()
      {
         return ( DrawingControl );
      }

      protected void CreateAndSuspendCachedDrawingControl()
      {
         cachedDrawingControl = DrawingControl;
         cachedDrawingControl.SuspendLayout();
         HostJournal.Write( "DrawingControl Suspend" );
      }

      protected void ResumeAndClearDrawingControlCache()
      {
         cachedDrawingControl.ResumeLayout();
         cachedDrawingControl = null;
         HostJournal.Write( "DrawingControl Resume" );
      }

      protected void SetRefreshNeeded( bool refreshNeeded )
      {
         HostJournal.Write( "RefreshNeeded " + refreshNeeded );
      }

      protected void UpdateStatusBar( StatusbarUpdateType updateType, string text )
      {
         HostJournal.Write( "UpdateStatusBar " + updateType );
      }

      protected void ShowWarning( string text )
      {
         MessageBoxLibrary.ShowWarning( this, text );
      }

      protected void ShowException( Exception e )
      {
         MessageBoxLibrary.ShowError( this, e.Message );
      }

      //======================================================================
      // File handlers
      //======================================================================

      public void InvokeBackstageHandler( string handlerName )
      {
         GetType().GetMethod( handlerName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public ).Invoke( this, new object[] { this, EventArgs.Empty } );
      }

      /// <summary>
      /// Exports the drawing to DXF in the background.
      /// </summary>
      protected void ExportDXFBackgroundPrompt( string fileName, object state )
      {
         HostJournal.Write( "ExportDXF " + fileName );
      }

      protected void FileImportSubmodels_Click( object sender, RadRoutedEventArgs e )
      {
         ParentFormUIModel.ExecuteCommand( CommandType.FileImportSubmodel );
      }

      protected void FileExportSubmodels_Click( object sender, RadRoutedEventArgs e )
      {
         ParentFormUIModel.ExecuteCommand( CommandType.FileExportSubmodel );
      }

      protected void FileExportPublishIModel_Click( object sender, RadRoutedEventArgs e )
      {
         ParentFormUIModel.ExecuteCommand( CommandType.FileExportPublishIModel );
      }

      protected void FileExportPublishMapMobileIModel_Click( object sender, RadRoutedEventArgs e )
      {
         ParentFormUIModel.ExecuteCommand( CommandType.FileExportPublishMapMobileIModel );
      }

      protected void FileExportToExcel_Click( object sender, RadRoutedEventArgs e )
      {
         ParentFormUIModel.ExecuteCommand( CommandType.FileExportExcel );
      }

      //======================================================================
      // Ribbon
      //======================================================================

      /// <summary>
      /// Builds the tabs through the product's hooks. A hook that fails is traced with its name
      /// and the ribbon goes on without it.
      /// </summary>
      private void BuildRibbon()
      {
         RadRibbonTab homeTab = RibbonBuilder.AddRibbonTab( "Home", TextManager.Current[ "Home" ] );
         RadRibbonGroup homeAnalysisGroup = RibbonBuilder.AddRibbonGroupToTab( homeTab, "Home_AnalysisGroup", TextManager.Current[ "Home_AnalysisGroup" ], "compute" );
         RunHook( "Home_AddAnalysisGroup_ComputeButton", () => Home_AddAnalysisGroup_ComputeButton( RibbonBuilder.AddButtonGroupToRibbonGroup( homeAnalysisGroup, "Home_AnalysisGroup_Group1" ) ) );
         RunHook( "Home_AddAnalysisGroup_ButtonGroup2", () => Home_AddAnalysisGroup_ButtonGroup2( RibbonBuilder.AddButtonGroupToRibbonGroup( homeAnalysisGroup, "Home_AnalysisGroup_Group2", true ) ) );
         RunHook( "Home_AddLayoutGroupButton", () => Home_AddLayoutGroupButton( RibbonBuilder.AddRibbonGroupToTab( homeTab, "Home_LayoutGroup", TextManager.Current[ "Home_LayoutGroup" ], "layout" ) ) );
         RunHook( "Home_CommonComponentsGroupImpl", () => Home_CommonComponentsGroupImpl( RibbonBuilder.AddRibbonGroupToTab( homeTab, "Home_ComponentsGroup", TextManager.Current[ "Home_ComponentsGroup" ], "demandcontrolcenter" ) ) );
         RunHook( "Home_AddCommonViewsGroup", () => Home_AddCommonViewsGroup( homeTab ) );

         RadRibbonTab analysisTab = RibbonBuilder.AddRibbonTab( "Analysis", TextManager.Current[ "Analysis" ] );
         RunHook( "Analysis_AddComputeGroup", () => Analysis_AddComputeGroup( RibbonBuilder.AddRibbonGroupToTab( analysisTab, "Analysis_ComputeGroup", TextManager.Current[ "Analysis_ComputeGroup" ], "compute" ) ) );
         RunHook( "Analysis_AddAnalysisToolsGroupImpl", () => Analysis_AddAnalysisToolsGroupImpl( RibbonBuilder.AddRibbonGroupToTab( analysisTab, "Analysis_AnalysisGroup", TextManager.Current[ "Analysis_AnalysisGroup" ], "analysistools32" ) ) );
         RunHook( "Analysis_AddAnalysisViewsGroup", () => Analysis_AddAnalysisViewsGroup( RibbonBuilder.AddRibbonGroupToTab( analysisTab, "Analysis_ResultsGroup", TextManager.Current[ "Analysis_ResultsGroup" ], "graph" ) ) );
         RunHook( "Analysis_AddSCADAGroup_ProductButtonsImpl", () => Analysis_AddSCADAGroup_ProductButtonsImpl( RibbonBuilder.AddRibbonGroupToTab( analysisTab, "Analysis_SCADAGroup", TextManager.Current[ "Analysis_SCADAGroup" ], "controlroom" ) ) );

         RunHook( "Components_AddComponentButtons", () => Components_AddComponentButtons( RibbonBuilder.AddRibbonTab( "Components", TextManager.Current[ "Components" ] ) ) );
         RunHook( "View_AddViewTabGroups", () => View_AddViewTabGroups( RibbonBuilder.AddRibbonTab( "View", TextManager.Current[ "View" ] ) ) );

         RadRibbonTab layoutTab = RibbonBuilder.AddRibbonTab( "Layout", TextManager.Current[ "Layout" ] );
         RunHook( "Layout_AddLinkGroup", () => Layout_AddLinkGroup( layoutTab ) );
         RunHook( "Layout_AddNodeGroup", () => Layout_AddNodeGroup( layoutTab ) );
         RunHook( "Layout_AddPumpGroup", () => Layout_AddPumpGroup( layoutTab ) );
         RunHook( "Layout_AddValveGroup", () => Layout_AddValveGroup( layoutTab ) );
         RunHook( "Layout_AddOtherGroup", () => Layout_AddOtherGroup( layoutTab ) );
         RunHook( "Layout_AddTransientGroup", () => Layout_AddTransientGroup( layoutTab ) );

         RunHook( "AddReportTabImpl", () => AddReportTabImpl( RibbonBuilder.AddRibbonTab( "Report", TextManager.Current[ "Report" ] ) ) );
      }

      private void RunHook( string hookName, Action hook )
      {
         try
         {
            hook();
         }
         catch ( Exception e )
         {
            TraceLibrary.WriteLine( HmTraceLevel.Error, this, hookName, e );
         }
      }

      protected virtual void Home_AddAnalysisGroup_ComputeButton( RadRibbonButtonGroup group1 )
      {
      }

      protected virtual void Home_AddAnalysisGroup_ButtonGroup2( RadRibbonButtonGroup group2 )
      {
      }

      protected virtual void Home_AddLayoutGroupButton( RadRibbonGroup layoutGroup )
      {
      }

      protected virtual void Home_CommonComponentsGroupImpl( RadRibbonGroup componentsGroup )
      {
      }

      protected virtual void Home_AddCommonViewsGroup( RadRibbonTab homeTab )
      {
      }

      protected virtual void AddFlexTableDropDownMenuItems( string menuButtonName )
      {
      }

      protected virtual void Analysis_AddComputeGroup( RadRibbonGroup computeGroup )
      {
      }

      protected virtual void Analysis_AddAnalysisToolsGroupImpl( RadRibbonGroup analysisGroup )
      {
      }

      protected virtual void Analysis_AddAnalysisViewsGroup( RadRibbonGroup resultsGroup )
      {
      }

      protected virtual void Analysis_AddSCADAGroup_ProductButtonsImpl( RadRibbonGroup scadaGroup )
      {
      }

      protected virtual void Components_AddComponentButtons( RadRibbonTab componentsTab )
      {
      }

      protected virtual void View_AddViewTabGroups( RadRibbonTab viewTab )
      {
         View_AddZoomGroup( viewTab );
         View_AddSelectionGroup( viewTab );
         View_AddSurfaceViewsGroup( viewTab );
      }

      protected void View_AddZoomGroup( RadRibbonTab viewTab )
      {
         RadRibbonGroup zoomGroup = RibbonBuilder.AddRibbonGroupToTab( viewTab, "View_ZoomGroup", TextManager.Current[ "View_ZoomGroup" ], "zoomextents" );
         RibbonBuilder.AddButtonToButtonGroup( RibbonBuilder.AddButtonGroupToRibbonGroup( zoomGroup, "View_Zoom_Group1" ), RibbonCommandFactory.GetUICommand( "ViewZoomExtents" ), ButtonSize.Large, ButtonStyle.Text );
      }

      protected void View_AddSelectionGroup( RadRibbonTab viewTab )
      {
         RadRibbonGroup selectionGroup = RibbonBuilder.AddRibbonGroupToTab( viewTab, "View_SelectionGroup", TextManager.Current[ "View_SelectionGroup" ], "select" );
         RadRibbonButtonGroup selectionGroup1 = RibbonBuilder.AddButtonGroupToRibbonGroup( selectionGroup, "View_Selection_Group1" );
         RibbonBuilder.AddButtonToButtonGroup( selectionGroup1, RibbonCommandFactory.GetUICommand( "EditSelectByElement" ), ButtonSize.Small, ButtonStyle.DropDown, "EditSelectByElement" );
         AddProductSelectByElementButtons( "EditSelectByElement" );
         RibbonBuilder.AddButtonToButtonGroup( selectionGroup1, RibbonCommandFactory.GetUICommand( "EditSelectByAttribute" ), ButtonSize.Small, ButtonStyle.DropDown, "EditSelectByAttribute" );
         AddProductSelectByAttributeButtons( "EditSelectByAttribute" );
      }

      protected virtual void View_AddSurfaceViewsGroup( RadRibbonTab viewTab )
      {
      }

      protected virtual void AddProductSelectByElementButtons( string menuButtonName )
      {
      }

      protected virtual void AddProductSelectByAttributeButtons( string buttonName )
      {
      }

      protected virtual void Layout_AddLinkGroup( RadRibbonTab layoutTab )
      {
      }

      protected virtual void Layout_AddNodeGroup( RadRibbonTab layoutTab )
      {
      }

      protected virtual void Layout_AddPumpGroup( RadRibbonTab layoutTab )
      {
      }

      protected virtual void Layout_AddValveGroup( RadRibbonTab layoutTab )
      {
      }

      protected virtual void Layout_AddOtherGroup( RadRibbonTab layoutTab )
      {
      }

      protected virtual void Layout_AddTransientGroup( RadRibbonTab layoutTab )
      {
      }

      protected virtual void AddReportTabImpl( RadRibbonTab reportTab )
      {
      }

      protected virtual void AddProductElementTablesButtons( RadRibbonGroup elementTablesGroup )
      {
      }

      protected virtual void AddProductSpecificReportButtons( RadRibbonTab reportTab )
      {
      }
   }
}
