// Stand-in for the host application framework (the maker's application model, command execution,
// lock state, string tables, tracing and feature tracking). It is a stand-in: it runs no real
// engine, keeps a journal of what it was asked, and answers ExecuteCommand with what a test set.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using Syrofen.Drawing.Control.Support;
using Syrofen.Framework.Application.DataExchange;
using Syrofen.Framework.Manager;
using Syrofen.Framework.Support;
using Syrofen.Framework.Support.Actions;
using Syrofen.Support.User;

namespace Syrofen.Framework.Application
{
   //===========================================================================
   /// <summary>
   /// What the host was asked, in order. A run prints it; a test reads it.
   /// </summary>
   public static class HostJournal
   {
      private static readonly List<string> entries = new List<string>();

      public static IList<string> Entries
      {
         get { lock ( entries ) return ( entries.ToList() ); }
      }

      public static void Write( string entry )
      {
         lock ( entries ) entries.Add( entry );
         Console.WriteLine( "journal: " + entry );
      }

      public static void Clear()
      {
         lock ( entries ) entries.Clear();
      }
   }

   //===========================================================================
   public enum ApplicationLockType
   {
      None,
      Header,
      Full
   }

   //===========================================================================
   /// <summary>
   /// Product numbers that are not among the HmiProductBeta members.
   /// </summary>
   public static class HmiProducts
   {
      public const int EpanetProduct = 12;
   }

   //===========================================================================
   public static class FeatureTrackingGUIDs
   {
      public static readonly Guid AnalysisTotalizingFlowMeters = new Guid( "6f1c2a01-0000-4000-8000-000000000001" );
      public static readonly Guid AnalysisFFResultsBrowser = new Guid( "6f1c2a01-0000-4000-8000-000000000002" );
      public static readonly Guid AnalysisFlushingResultsBrowser = new Guid( "6f1c2a01-0000-4000-8000-000000000003" );
      public static readonly Guid AnalysisHydrantFlowCurves = new Guid( "6f1c2a01-0000-4000-8000-000000000004" );
      public static readonly Guid AnalysisCombPumpCurves = new Guid( "6f1c2a01-0000-4000-8000-000000000005" );
      public static readonly Guid ToolsLayoutPressurePipe = new Guid( "6f1c2a01-0000-4000-8000-000000000006" );
      public static readonly Guid AnalysisUserNotifications = new Guid( "6f1c2a01-0000-4000-8000-000000000007" );
      public static readonly Guid ViewProperties = new Guid( "6f1c2a01-0000-4000-8000-000000000008" );
      public static readonly Guid FileExportDXF = new Guid( "6f1c2a01-0000-4000-8000-000000000009" );
   }

   //===========================================================================
   public class ApplicationDescription
   {
      public ApplicationDescription( int hmiProduct )
      {
         HmiProduct = hmiProduct;
      }

      public int HmiProduct { get; private set; }
      public string ApplicationName => "Water Network Modeler";
      public string Label => ApplicationName;
      public string ProjectFileFilter => "Water network projects (*.wnp)|*.wnp";

      /// <summary>
      /// A blank placeholder icon.
      /// </summary>
      public object ProductIcon
      {
         get { using ( Bitmap bitmap = new Bitmap( 16, 16 ) ) return ( Icon.FromHandle( bitmap.GetHicon() ) ); }
      }
   }

   public enum DockingManagerType
   {
      DockingForm, FireFlowResults, FlowTotals, FlushingHydrantTest, FlushingResults, NotificationManager, PropertiesManager, PumpCombinations
   }

   //===========================================================================
   public class UserInterface
   {
      public IWin32Window OwnerWindow { get; set; }
   }

   //===========================================================================
   /// <summary>
   /// An open project: its label and the numeric formatters its values are shown with.
   /// </summary>
   public class ProjectBase
   {
      public ProjectBase( string label )
      {
         Label = label;
      }

      public string Label { get; private set; }
      public Dictionary<string, Syrofen.Support.Units.NumericFormatter> NumericPresentationManager { get; } = new Dictionary<string, Syrofen.Support.Units.NumericFormatter>();
   }

   //===========================================================================
   public interface IApplicationModel
   {
      ApplicationDescription Description { get; }
      UserInterface UserInterface { get; }
      LicensedFeatureSet LicensedFeatureSet { get; }
      T GetActionFactory<T>() where T : class;
   }

   //===========================================================================
   /// <summary>
   /// The application: one product, one action factory, a lock state, the open project and the
   /// answers a test set for the command types the host executes.
   /// </summary>
   public class DomainApplicationModel : IApplicationModel, IQueryGraphicalApplicationState
   {
      private readonly Dictionary<CommandType, object> answers = new Dictionary<CommandType, object>();
      private ActionFactory actionFactory;

      public DomainApplicationModel( ApplicationDescription description )
      {
         Description = description;
      }

      public ApplicationDescription Description { get; private set; }
      public UserInterface UserInterface { get; } = new UserInterface();
      public LicensedFeatureSet LicensedFeatureSet { get; } = new LicensedFeatureSet();
      public ProjectManager ProjectManager { get; } = new ProjectManager();
      public ApplicationLockType LockType { get; set; } = ApplicationLockType.None;
      public NameValueCollection Settings { get; } = new NameValueCollection();
      public bool AllowImport { get; set; } = true;
      public int WindowOwner { get; set; }
      public ConnectionType DataSourceConnectionType { get; set; } = ConnectionType.SQLite;
      IApplicationModel IQueryApplicationState.ApplicationModel => this;

      public void SetActionFactory( ActionFactory factory )
      {
         actionFactory = factory;
      }

      public T GetActionFactory<T>() where T : class
      {
         return ( actionFactory as T );
      }

      /// <summary>
      /// Sets what ExecuteCommand answers for a command type; an exception is thrown instead.
      /// </summary>
      public void SetAnswer( CommandType commandType, object answer )
      {
         answers[ commandType ] = answer;
      }

      public object ExecuteCommand( CommandType commandType, params object[] args )
      {
         HostJournal.Write( "ExecuteCommand " + commandType + ( args == null ? string.Empty : string.Concat( args.Select( a => " " + a ) ) ) );
         object answer;
         if ( !answers.TryGetValue( commandType, out answer ) )
            return ( true );
         if ( answer is Exception exception )
            throw exception;
         return ( answer );
      }

      public string GetCurrentDatabaseFileExtension()
      {
         return ( DataSourceConnectionType == ConnectionType.Access ? "mdb" : "sqlite" );
      }

      public ConnectionType GetDataSourceConnectionType()
      {
         return ( DataSourceConnectionType );
      }

      public string GetDatabaseFileExtensionsFilter()
      {
         return ( "*.mdb;*.accdb" );
      }
   }
}

namespace Syrofen
{
   //===========================================================================
   /// <summary>
   /// The command types the host executes. It stands in the root namespace, where every caller
   /// finds it before System.Data.CommandType.
   /// </summary>
   public enum CommandType
   {
      None,
      AirFlowCurves, Alerts, AnalysisCompute, AssignIsolationValvestoPipes, AssignTaptoLink, CheckValveDynamicCurves,
      Constituents, Criticality, DarwinCalibrator, DarwinDesigner, DarwinScheduler, DemandControlCenter, EnergyCost,
      EpanetFileExport, FileExportEPANET, FileExportHammer, FileImportEPANET, FileImportGeneric, FireFlowConstraintsTable,
      FireFlowNodeReport, Flushing, GPVHeadlossCurves, GraphicalDMARun, HammerFileExport, LogicalControl, MinorLoss,
      MultispeciesSetup, Patterns, PipeBreakAnalysis, PipeBreakGroups, PipeRenewalPlanner, PressureDependentDemands,
      PressureZoneBuilder, PumpCurveDefinitions, SCADAConnectSimulator, SCADASignal, ScenarioEnergyCostAggregation,
      Skelebrator, UnitDemandControlCenter, UnitDemands, ValveCharacteristics, WaterCADFileImport, WaterEpanetImport,
      WaterQualityBatchRunSetup, Zones,
      FileImportSubmodel, FileExportSubmodel, FileExportPublishIModel, FileExportPublishMapMobileIModel, FileExportExcel
   }

}

namespace Syrofen.Framework.Application.DataExchange
{
   public enum ConnectionType
   {
      SQLite,
      Access
   }
}


namespace Syrofen.Framework.Manager
{
   using Syrofen.Framework.Application;

   //===========================================================================
   public class ProjectManager
   {
      public ProjectBase CurrentProject { get; set; }
   }
}

namespace Syrofen.Support.User
{
   //===========================================================================
   public class LicensedFeatureSet
   {
      /// <summary>
      /// Records that a feature was used.
      /// </summary>
      public void FeatureTrackingMark( Guid featureId )
      {
         Syrofen.Framework.Application.HostJournal.Write( "FeatureTrackingMark " + featureId );
      }
   }
}

namespace Syrofen.Support.Support
{
   /// <summary>
   /// The product numbers the ribbon branches on.
   /// </summary>
   public static class HmiProductBeta
   {
      public const int hmipWaterCAD = 5;
      public const int hmipWaterGems = 6;
      public const int hmipOpenFlows = 10;
      public const int hmipHammer = 19;
   }
}

namespace Syrofen.Support.Library
{
   //===========================================================================
   public enum HmTraceLevel
   {
      Error
   }

   //===========================================================================
   public static class TraceLibrary
   {
      public static void WriteLine( HmTraceLevel level, object source, string where, Exception e )
      {
         Syrofen.Framework.Application.HostJournal.Write( "Trace " + level + " " + where + ": " + e.GetType().Name + ": " + e.Message );
         System.Diagnostics.Trace.WriteLine( source + " " + where + ": " + e );
      }
   }

   //===========================================================================
   public static class StringLibrary
   {
      public static string StripAmpersands( string text )
      {
         return ( text.Replace( "&&", "\u0001" ).Replace( "&", string.Empty ).Replace( "\u0001", "&" ) );
      }

      public static string StripEllipsis( string text )
      {
         return ( text.TrimEnd().TrimEnd( '.', '\u2026' ) );
      }
   }
}

namespace Syrofen.Framework.Support
{
   //===========================================================================
   public interface IQueryApplicationState
   {
      Syrofen.Framework.Application.IApplicationModel ApplicationModel { get; }
   }

   //===========================================================================
   /// <summary>
   /// Looks a key up in the string tables the program loads and formats it with the arguments; a
   /// missing key gives the key.
   /// </summary>
   public class TextManager
   {
      private readonly List<ResourceManager> tables = new List<ResourceManager>();

      public static TextManager Current { get; } = new TextManager();

      public void AddStringTable( ResourceManager table )
      {
         if ( !tables.Contains( table ) )
            tables.Add( table );
      }

      public string this[ string key, params object[] args ]
      {
         get
         {
            string text = tables.Select( t => t.GetString( key, CultureInfo.CurrentUICulture ) ).FirstOrDefault( s => s != null ) ?? key;
            return ( args.Length == 0 ? text : string.Format( CultureInfo.CurrentCulture, text, args ) );
         }
      }
   }
}
