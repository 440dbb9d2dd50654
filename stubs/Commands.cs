// Stand-in for the drawing framework's ribbon commands: the command bases, the ribbon command
// factory base, the command library, the backstage page commands and their page models.
// It is a stand-in: commands reach the host stand-in, which journals what they ask.
using System;
using System.Collections.Generic;
using Cursor = System.Windows.Forms.Cursor;
using Cursors = System.Windows.Forms.Cursors;
using System.Windows.Input;
using Syrofen.Drawing.Control.Application;
using Syrofen.Drawing.UI.Integration.Support.Commands.Backstage;
using Syrofen.Drawing.UI.Integration.Support.Commands.Library;
using Syrofen.Framework.Application;
using Syrofen.Framework.Support;
using Syrofen.Framework.Support.Actions;
using Syrofen.Framework.UI.Integration;
using Syrofen.Framework.Windows.Forms.Application;
using Syrofen.Framework.Windows.Forms.Forms;
using Syrofen.Support.Library;

namespace Syrofen.Drawing.UI.Integration.Support.Commands.Library
{
   //===========================================================================
   /// <summary>
   /// The lock rules of the commands; the base allows every command.
   /// </summary>
   public class CommandLibrary
   {
      public virtual bool CanExecuteForLockState( string name, ApplicationLockType applicationLockType )
      {
         return ( true );
      }
   }
}

namespace Syrofen.Drawing.UI.Integration.Support.Commands
{
   public delegate ActionBase<T> GetActionDelegate<T>();

   //===========================================================================
   /// <summary>
   /// A command that has the host execute its command type; it may run under the lock rules of
   /// the command library the ribbon command factory made.
   /// </summary>
   public class RibbonCommand : ICommand
   {
      private readonly bool useWaitCursor;
      private readonly object[] arguments;

      public RibbonCommand( string name, SyrofenParentFormUIModelBase parentFormUIModel, CommandType commandType, bool useWaitCursor = true, params object[] args )
      {
         CommandName = name;
         ParentFormUIModel = parentFormUIModel;
         CommandType = commandType;
         this.useWaitCursor = useWaitCursor;
         arguments = args;
      }

      public event EventHandler CanExecuteChanged { add { } remove { } }

      public string CommandName { get; private set; }
      public CommandType CommandType { get; private set; }
      protected SyrofenParentFormUIModelBase ParentFormUIModel { get; private set; }
      protected DomainApplicationModel DomainApplicationModel => ( DomainApplicationModel )ParentFormUIModel.ApplicationModel;
      protected bool IsCurrentProjectOpen => DomainApplicationModel.ProjectManager.CurrentProject != null;

      protected bool CanExecuteForLockState( string name )
      {
         return ( ParentFormUIModel.CommandLibrary.CanExecuteForLockState( name, DomainApplicationModel.LockType ) );
      }

      public virtual bool CanExecute( object parameter )
      {
         return ( CanExecuteForLockState( CommandName ) );
      }

      public virtual void Execute( object parameter )
      {
         Cursor cursor = Cursor.Current;
         if ( useWaitCursor )
            Cursor.Current = Cursors.WaitCursor;
         try
         {
            ParentFormUIModel.ExecuteCommand( CommandType, arguments );
         }
         finally
         {
            Cursor.Current = cursor;
         }
      }
   }

   //===========================================================================
   /// <summary>
   /// A menu parent: it has no action of its own.
   /// </summary>
   public class RibbonDropDownOnlyCommand : RibbonCommand
   {
      public RibbonDropDownOnlyCommand( SyrofenParentFormUIModelBase parentFormUIModel, string name ) : base( name, parentFormUIModel, CommandType.None )
      {
      }

      public override void Execute( object parameter )
      {
      }
   }

   //===========================================================================
   /// <summary>
   /// A command whose job is the parent form's handler of that name.
   /// </summary>
   public class ParentFormHandlerCommand : RibbonCommand
   {
      private readonly IParentForm parentForm;
      private readonly string handlerName;

      public ParentFormHandlerCommand( SyrofenParentFormUIModelBase parentFormUIModel, string name, IParentForm parentForm, string handlerName ) : base( name, parentFormUIModel, CommandType.None )
      {
         this.parentForm = parentForm;
         this.handlerName = handlerName;
      }

      public override void Execute( object parameter )
      {
         parentForm.InvokeBackstageHandler( handlerName );
      }
   }

   //===========================================================================
   public class RibbonActionCommand<T> : RibbonCommand
   {
      public RibbonActionCommand( SyrofenParentFormUIModelBase parentFormUIModel, string name, ActionBase<T> action ) : base( name, parentFormUIModel, CommandType.None )
      {
         Action = action;
      }

      public ActionBase<T> Action { get; private set; }

      public override void Execute( object parameter )
      {
         Action.Execute();
      }
   }

   //===========================================================================
   /// <summary>
   /// A File backstage command: it closes the backstage and has the host execute its command type.
   /// </summary>
   public class RibbonBackstageCommand : RibbonCommand
   {
      public RibbonBackstageCommand( string name, SyrofenParentFormUIModelBase parentFormUIModel, CommandType commandType, bool makeActive, bool runSynchronous, IRibbonServices ribbonServices, params object[] args )
         : base( name, parentFormUIModel, commandType, true, args )
      {
         RibbonServices = ribbonServices;
      }

      protected IRibbonServices RibbonServices { get; private set; }

      public override void Execute( object parameter )
      {
         RibbonServices.IsBackstageOpen = false;
         base.Execute( parameter );
      }
   }

   //===========================================================================
   /// <summary>
   /// A File backstage command that gets its action only when it runs.
   /// </summary>
   public class RibbonBackstageActionCommand<T> : RibbonBackstageCommand
   {
      private readonly GetActionDelegate<T> getAction;

      public RibbonBackstageActionCommand( string name, SyrofenParentFormUIModelBase parentFormUIModel, GetActionDelegate<T> action, IRibbonServices ribbonServices )
         : base( name, parentFormUIModel, CommandType.None, true, false, ribbonServices )
      {
         getAction = action;
      }

      public override void Execute( object parameter )
      {
         RibbonServices.IsBackstageOpen = false;
         getAction().Execute();
      }
   }

   //===========================================================================
   /// <summary>
   /// A ribbon entry: its name, label and hot key, over the command that does its job.
   /// </summary>
   public class RibbonUICommand : IRibbonUICommand
   {
      public RibbonUICommand( ICommand command, string name, string labelKey, string toolTipTitleKey, string toolTipDescriptionKey, string graphicResourceKey, string largeGraphicResourceKey = "", RibbonHotKey hotKey = RibbonHotKey.None )
      {
         Command = command;
         Name = name;
         LabelKey = labelKey;
         HotKey = hotKey;
      }

      public event EventHandler CanExecuteChanged { add { } remove { } }

      public ICommand Command { get; private set; }
      public string Name { get; private set; }
      public string LabelKey { get; private set; }
      public RibbonHotKey HotKey { get; private set; }
      public object DispatcherElement { get; private set; }

      public string GetCleanLabel()
      {
         return ( StringLibrary.StripEllipsis( StringLibrary.StripAmpersands( TextManager.Current[ LabelKey ] ) ) );
      }

      public void SetDispatcherElement( object dispatcherElement )
      {
         DispatcherElement = dispatcherElement;
      }

      public virtual bool CanExecute( object parameter )
      {
         return ( Command.CanExecute( parameter ) );
      }

      public virtual void Execute( object parameter )
      {
         Command.Execute( parameter );
      }
   }

   //===========================================================================
   /// <summary>
   /// Makes the ribbon's commands by name, one command per name.
   /// </summary>
   public abstract class RibbonUICommandFactoryBase : IRibbonUICommandFactory
   {
      private readonly Dictionary<string, IRibbonUICommand> commands = new Dictionary<string, IRibbonUICommand>();

      protected RibbonUICommandFactoryBase( SyrofenParentFormUIModelBase parentFormUIModel, DrawingControlDelegate drawingControlDelegate, IParentFormEx parentForm, IRibbonServices ribbonServices )
      {
         ParentFormUIModel = parentFormUIModel;
         DrawingControlDelegate = drawingControlDelegate;
         ParentForm = parentForm;
         RibbonServices = ribbonServices;
         parentFormUIModel.CommandLibrary = NewCommandLibrary();
      }

      protected SyrofenParentFormUIModelBase ParentFormUIModel { get; private set; }
      protected DrawingControlDelegate DrawingControlDelegate { get; private set; }
      protected IParentFormEx ParentForm { get; private set; }
      protected IRibbonServices RibbonServices { get; private set; }
      protected IList<ICommand> LayoutCommands { get; } = new List<ICommand>();

      public IRibbonUICommand GetUICommand( string name )
      {
         IRibbonUICommand command;
         if ( !commands.TryGetValue( name, out command ) )
            commands[ name ] = command = CreateCommand( name );
         return ( command );
      }

      protected virtual CommandLibrary NewCommandLibrary()
      {
         return ( new CommandLibrary() );
      }

      protected virtual IRibbonUICommand CreateCommand( string commandName, params object[] context )
      {
         switch ( commandName )
         {
            case "FileHelp":
               return ( CreateHelpCommand() );
            case "FileImport":
               return ( CreateImportCommand() );
            case "FileExport":
               return ( CreateExportCommand() );
            case "AnalysisTotalizingFlowMeters":
               return ( CreateTotalizingFlowMeterCommand() );
            case "AnalysisCompute":
               return ( new RibbonUICommand( new ParentFormHandlerCommand( ParentFormUIModel, commandName, ParentForm, "AnalysisCompute_Click" ), commandName, commandName, commandName, string.Empty, string.Empty ) );
            default:
               return ( new RibbonUICommand( new NullCommand( ParentFormUIModel, commandName ), commandName, commandName, commandName, string.Empty, string.Empty ) );
         }
      }

      protected abstract IRibbonUICommand CreateHelpCommand();
      protected abstract IRibbonUICommand CreateImportCommand();
      protected abstract IRibbonUICommand CreateExportCommand();
      protected abstract IRibbonUICommand CreateTotalizingFlowMeterCommand();
   }
}

namespace Syrofen.Drawing.UI.Integration.Support.Commands.View
{
   //===========================================================================
   public class OpenDockingViewCommand : RibbonCommand
   {
      private readonly DockingManagerType dockingManagerType;
      private readonly Guid featureId;

      public OpenDockingViewCommand( SyrofenParentFormUIModelBase parentFormUIModel, DockingManagerType dockingManagerType, Guid featureId )
         : base( dockingManagerType.ToString(), parentFormUIModel, CommandType.None )
      {
         this.dockingManagerType = dockingManagerType;
         this.featureId = featureId;
      }

      public override void Execute( object parameter )
      {
         DomainApplicationModel.GetActionFactory<ActionFactory>().GetShowDockingManagerAction( featureId, dockingManagerType ).Execute();
      }
   }

   //===========================================================================
   /// <summary>
   /// The parent of a list of further views; no action of its own.
   /// </summary>
   public class MoreViewsCommand : RibbonDropDownOnlyCommand
   {
      public MoreViewsCommand( SyrofenParentFormUIModelBase parentFormUIModel, string name ) : base( parentFormUIModel, name )
      {
      }
   }
}

namespace Syrofen.Drawing.UI.Integration.Support.Commands.Reports
{
   using Syrofen.Domain;
   using Syrofen.Drawing.Domain;

   //===========================================================================
   /// <summary>
   /// Opens the element table of a flex table id or of a domain element type.
   /// </summary>
   public class ElementTableCommand : RibbonCommand
   {
      private readonly object table;

      public ElementTableCommand( SyrofenParentFormUIModelBase parentFormUIModel, FlexTableIDType flexTableIDType ) : base( flexTableIDType.ToString(), parentFormUIModel, CommandType.None )
      {
         table = flexTableIDType;
      }

      public ElementTableCommand( SyrofenParentFormUIModelBase parentFormUIModel, DomainElementType domainElementType, bool useWaitCursor ) : base( domainElementType.ToString(), parentFormUIModel, CommandType.None, useWaitCursor )
      {
         table = domainElementType;
      }

      public override void Execute( object parameter )
      {
         HostJournal.Write( "OpenElementTable " + table );
      }
   }

   //===========================================================================
   public class ElementTableRibbonUICommand : RibbonUICommand
   {
      public ElementTableRibbonUICommand( ElementTableCommand command, string name, string labelKey, string toolTipTitleKey, string toolTipDescriptionKey, string graphicResourceKey, string largeGraphicResourceKey )
         : base( command, name, labelKey, toolTipTitleKey, toolTipDescriptionKey, graphicResourceKey, largeGraphicResourceKey )
      {
      }
   }
}

namespace Syrofen.Drawing.UI.Integration.Support.Commands.Drawing
{
   //===========================================================================
   /// <summary>
   /// Chooses a drawing tool in the drawing tool manager.
   /// </summary>
   public class DrawingToolCommand : RibbonCommand
   {
      private readonly Guid featureId;

      public DrawingToolCommand( SyrofenParentFormUIModelBase parentFormUIModel, string toolName, Guid featureId, DrawingControlDelegate drawingControlDelegate )
         : base( toolName, parentFormUIModel, CommandType.None )
      {
         this.featureId = featureId;
      }

      public override void Execute( object parameter )
      {
         DomainApplicationModel.LicensedFeatureSet.FeatureTrackingMark( featureId );
         DrawingToolManager manager = ( ( GraphicalParentFormUIModelBase )ParentFormUIModel ).LayoutController.DrawingToolManager;
         manager.CurrentTool = manager.ToolNamed( CommandName );
      }
   }

   //===========================================================================
   /// <summary>
   /// A toggle button whose default tool is chosen when it is executed.
   /// </summary>
   public class DrawingToolToggleButtonRibbonUICommand : RibbonUICommand
   {
      public DrawingToolToggleButtonRibbonUICommand( DrawingToolManager drawingToolManager, IList<ICommand> layoutCommands, DrawingToolCommand defaultCommand, string name, string labelKey, string toolTipTitleKey, string toolTipDescriptionKey, string graphicResourceKey, string largeGraphicResourceKey )
         : base( defaultCommand, name, labelKey, toolTipTitleKey, toolTipDescriptionKey, graphicResourceKey, largeGraphicResourceKey )
      {
         layoutCommands.Add( defaultCommand );
      }
   }
}

namespace Syrofen.Drawing.UI.Integration.Support.Commands.Backstage
{
   using Syrofen.Drawing.UI.Integration.Support.Commands;

   //===========================================================================
   /// <summary>
   /// A command with no action, for entries whose page or menu does the work.
   /// </summary>
   public class NullCommand : RibbonCommand
   {
      public NullCommand( SyrofenParentFormUIModelBase parentFormUIModel, string name ) : base( name, parentFormUIModel, CommandType.None )
      {
      }

      public override void Execute( object parameter )
      {
      }
   }

   //===========================================================================
   public class BackstageItemCommand : NullCommand
   {
      public BackstageItemCommand( SyrofenParentFormUIModelBase parentFormUIModel, string name ) : base( parentFormUIModel, name )
      {
      }
   }

   //===========================================================================
   /// <summary>
   /// A File backstage page: executing it makes the page model, once, and opens the backstage.
   /// </summary>
   public abstract class BackstageUICommandBase : RibbonUICommand
   {
      protected BackstageUICommandBase( ICommand command, string name, string labelKey, string toolTipTitleKey, string toolTipDescriptionKey, string graphicResourceKey, SyrofenParentFormUIModelBase parentFormUIModel, IParentForm parentForm, IRibbonServices ribbonServices, IRibbonUICommandFactory ribbonUICommandFactory )
         : base( command, name, labelKey, toolTipTitleKey, toolTipDescriptionKey, graphicResourceKey )
      {
         ParentFormUIModel = parentFormUIModel;
         ParentForm = parentForm;
         RibbonServices = ribbonServices;
         RibbonUICommandFactory = ribbonUICommandFactory;
      }

      protected SyrofenParentFormUIModelBase ParentFormUIModel { get; private set; }
      protected IParentForm ParentForm { get; private set; }
      protected IRibbonServices RibbonServices { get; private set; }
      protected IRibbonUICommandFactory RibbonUICommandFactory { get; private set; }
      public SyrofenContainerControlModel UserControlModel { get; private set; }

      public abstract IList<IRibbonUICommand> BackstageUserControlCommands { get; }

      protected abstract SyrofenContainerControlModel NewBackstageUserControlModel();

      public override void Execute( object parameter )
      {
         if ( UserControlModel == null )
            UserControlModel = NewBackstageUserControlModel();
         RibbonServices.IsBackstageOpen = true;
      }
   }

   //===========================================================================
   public abstract class HelpUICommandBase : BackstageUICommandBase
   {
      protected HelpUICommandBase( ICommand command, string name, string labelKey, string toolTipTitleKey, string toolTipDescriptionKey, string graphicResourceKey, SyrofenParentFormUIModelBase parentFormUIModel, IParentForm parentForm, IRibbonServices ribbonServices, IRibbonUICommandFactory ribbonUICommandFactory )
         : base( command, name, labelKey, toolTipTitleKey, toolTipDescriptionKey, graphicResourceKey, parentFormUIModel, parentForm, ribbonServices, ribbonUICommandFactory )
      {
      }
   }
}

namespace Syrofen.Drawing.UI.Integration.Support.Commands.Attributes
{
   using System.Windows.Controls;
   using Syrofen.Drawing.UI.Integration.Support.Commands.Backstage;

   //===========================================================================
   /// <summary>
   /// A File backstage page with a WPF page; the page is made with its model and bound to it. This
   /// class names WPF, so it does not load under Mono.
   /// </summary>
   public abstract class FileBackstageUICommandBase : BackstageUICommandBase
   {
      private UserControl userControl;

      protected FileBackstageUICommandBase( ICommand command, string name, string labelKey, string toolTipTitleKey, string toolTipDescriptionKey, string graphicResourceKey, SyrofenParentFormUIModelBase parentFormUIModel, IParentForm parentForm, IRibbonServices ribbonServices, IRibbonUICommandFactory ribbonUICommandFactory )
         : base( command, name, labelKey, toolTipTitleKey, toolTipDescriptionKey, graphicResourceKey, parentFormUIModel, parentForm, ribbonServices, ribbonUICommandFactory )
      {
      }

      protected abstract UserControl NewBackstageUserControl();

      public override void Execute( object parameter )
      {
         base.Execute( parameter );
         if ( userControl == null )
         {
            userControl = NewBackstageUserControl();
            userControl.DataContext = UserControlModel;
         }
      }
   }
}

namespace Syrofen.Drawing.UI.Integration.Application
{
   using Syrofen.Drawing.UI.Integration.Support.Commands;

   //===========================================================================
   public class GraphicalDrawingRibbonParentFormModelBase : SyrofenParentFormModelBase
   {
      public GraphicalDrawingRibbonParentFormModelBase( IApplicationModel applicationModel ) : base( applicationModel )
      {
      }
   }

   //===========================================================================
   /// <summary>
   /// The model of a File backstage page: its label from the string table and the commands it
   /// holds, in a new list on every read.
   /// </summary>
   public abstract class RibbonBackstageUserControlModelBase : SyrofenContainerControlModel
   {
      private readonly string name;
      private readonly IApplicationModel applicationModel;

      protected RibbonBackstageUserControlModelBase( string name, IApplicationModel applicationModel, IParentFormUIModel parentFormUIModel, IParentFormEx parentForm, IRibbonServices ribbonServices, IRibbonUICommandFactory ribbonUICommandFactory )
      {
         this.name = name;
         this.applicationModel = applicationModel;
         ParentFormUIModel = parentFormUIModel;
         RibbonUICommandFactory = ribbonUICommandFactory;
      }

      protected IParentFormUIModel ParentFormUIModel { get; private set; }
      protected IRibbonUICommandFactory RibbonUICommandFactory { get; private set; }
      public ApplicationDescription ApplicationDescription => applicationModel.Description;

      public virtual string Label => TextManager.Current[ name ];

      public virtual IList<IRibbonUICommand> AssociatedCommands => new List<IRibbonUICommand>();
   }

   //===========================================================================
   public abstract class ImportRibbonBackstageUserControlModelBase : RibbonBackstageUserControlModelBase
   {
      protected ImportRibbonBackstageUserControlModelBase( string name, IApplicationModel applicationModel, IParentFormUIModel parentFormUIModel, IParentFormEx parentForm, IRibbonServices ribbonServices, IRibbonUICommandFactory ribbonUICommandFactory )
         : base( name, applicationModel, parentFormUIModel, parentForm, ribbonServices, ribbonUICommandFactory )
      {
      }
   }

   //===========================================================================
   public abstract class ExportRibbonBackstageUserControlModelBase : RibbonBackstageUserControlModelBase
   {
      protected ExportRibbonBackstageUserControlModelBase( string name, IApplicationModel applicationModel, IParentFormUIModel parentFormUIModel, IParentFormEx parentForm, IRibbonServices ribbonServices, IRibbonUICommandFactory ribbonUICommandFactory )
         : base( name, applicationModel, parentFormUIModel, parentForm, ribbonServices, ribbonUICommandFactory )
      {
      }
   }

   //===========================================================================
   /// <summary>
   /// The help page: an About entry and a product help entry, named by the product's keys.
   /// </summary>
   public abstract class HelpRibbonBackstageUserControlModelBase : RibbonBackstageUserControlModelBase
   {
      protected HelpRibbonBackstageUserControlModelBase( IApplicationModel applicationModel, IParentFormUIModel parentFormUIModel, IParentFormEx parentForm, IRibbonServices ribbonServices, IRibbonUICommandFactory ribbonUICommandFactory )
         : base( "FileHelp", applicationModel, parentFormUIModel, parentForm, ribbonServices, ribbonUICommandFactory )
      {
      }

      public abstract string HelpAboutProductKey { get; }
      public abstract string HelpProductHelpKey { get; }

      public override IList<IRibbonUICommand> AssociatedCommands
      {
         get
         {
            IList<IRibbonUICommand> commands = base.AssociatedCommands;
            foreach ( string key in new[] { HelpAboutProductKey, HelpProductHelpKey } )
               commands.Add( new RibbonUICommand( new NullCommand( ( SyrofenParentFormUIModelBase )ParentFormUIModel, key ), key, key, key, string.Empty, string.Empty ) );
            return ( commands );
         }
      }
   }
}
