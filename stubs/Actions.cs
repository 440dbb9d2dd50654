// Stand-in for the host's action factories and actions (framework, graphical and water product
// layers) and the HDF export base. It is a stand-in: an action journals its name and arguments
// when executed; the HDF export journals the export of the open project with its access token.
using System;
using System.Linq;
using Syrofen.Domain.DataExchange.HDFExport;
using Syrofen.Domain.DataExchange.HDFExport.Domain;
using Syrofen.Drawing.Control.Support;
using Syrofen.Framework.Application;
using Syrofen.Framework.Support;
using Syrofen.Water.Forms.Application;

namespace Syrofen.Framework.Support.Actions
{
   //===========================================================================
   /// <summary>
   /// An action of the host; executing it journals its name and arguments.
   /// </summary>
   public class ActionBase<T>
   {
      private readonly object[] arguments;

      public ActionBase( string name, IQueryApplicationState queryApplicationState, params object[] args )
      {
         Name = name;
         QueryApplicationState = queryApplicationState;
         arguments = args;
      }

      public string Name { get; private set; }
      protected IQueryApplicationState QueryApplicationState { get; private set; }
      protected IApplicationModel ApplicationModel => QueryApplicationState.ApplicationModel;

      public T Execute()
      {
         T returnValue = default( T );
         if ( OnBeforeExecute( QueryApplicationState, ref returnValue ) )
            return ( returnValue );
         return ( OnExecute() );
      }

      /// <summary>
      /// Returning true stops the action before it runs.
      /// </summary>
      protected virtual bool OnBeforeExecute( IQueryApplicationState queryApplicationState, ref T returnValue )
      {
         return ( false );
      }

      protected virtual T OnExecute()
      {
         HostJournal.Write( "Action " + Name + string.Concat( arguments.Select( a => " " + ( a ?? "null" ) ) ) );
         return ( default( T ) );
      }
   }

   //===========================================================================
   public class ShowDockingManagerAction : ActionBase<bool>
   {
      private readonly Guid featureId;
      private readonly DockingManagerType dockingManagerType;

      public ShowDockingManagerAction( IQueryApplicationState queryApplicationState, Guid featureId, DockingManagerType dockingManagerType )
         : base( "ShowDockingManager", queryApplicationState )
      {
         this.featureId = featureId;
         this.dockingManagerType = dockingManagerType;
      }

      protected override bool OnExecute()
      {
         if ( featureId != Guid.Empty )
            ApplicationModel.LicensedFeatureSet.FeatureTrackingMark( featureId );
         HostJournal.Write( "ShowDockingManager " + dockingManagerType );
         return ( true );
      }
   }

   //===========================================================================
   public class ActionFactory
   {
      private readonly IQueryApplicationState queryApplicationState;

      public ActionFactory( IQueryApplicationState queryApplicationState )
      {
         this.queryApplicationState = queryApplicationState;
      }

      public T GetQueryApplicationState<T>() where T : class, IQueryApplicationState
      {
         return ( queryApplicationState as T );
      }

      public ActionBase<bool> GetShowDockingManagerAction( Guid featureId, DockingManagerType dockingManagerType )
      {
         return ( new ShowDockingManagerAction( queryApplicationState, featureId, dockingManagerType ) );
      }
   }
}

namespace Syrofen.Drawing.Control.Support
{
   public interface IQueryGraphicalApplicationState : IQueryApplicationState
   {
   }
}

namespace Syrofen.Drawing.Control.Support.Actions
{
   using Syrofen.Framework.Support.Actions;

   public class GraphicalActionFactory : ActionFactory
   {
      public GraphicalActionFactory( IQueryGraphicalApplicationState queryApplicationState ) : base( queryApplicationState )
      {
      }

      public ActionBase<bool> GetCustomerTableAction()
      {
         return ( new ActionBase<bool>( "CustomerTable", GetQueryApplicationState<IQueryApplicationState>() ) );
      }
   }
}

namespace Syrofen.Water.Forms.Application
{
   /// <summary>
   /// Makes the models of the water editor forms; the stand-in makes none.
   /// </summary>
   public class WaterEditorFormModelFactory
   {
   }
}

namespace Syrofen.WaterProduct.Support.Actions
{
   using Syrofen.Drawing.Control.Support.Actions;
   using Syrofen.Framework.Support.Actions;

   public class WaterProductActionFactory : GraphicalActionFactory
   {
      public WaterProductActionFactory( IQueryGraphicalApplicationState queryApplicationState, WaterEditorFormModelFactory waterFormModelFactory ) : base( queryApplicationState )
      {
      }

      public ActionBase<bool> GetBubbleGeneratorAction()
      {
         return ( new ActionBase<bool>( "BubbleGenerator", GetQueryApplicationState<IQueryApplicationState>() ) );
      }

      public ActionBase<bool> GetEditFireFlowConstraintsAction( object element, bool modal )
      {
         return ( new ActionBase<bool>( "EditFireFlowConstraints", GetQueryApplicationState<IQueryApplicationState>(), element, modal ) );
      }

      public ActionBase<bool> GetIdahoImportResultFileAction( object fileName )
      {
         return ( new ActionBase<bool>( "ImportResultFile", GetQueryApplicationState<IQueryApplicationState>(), fileName ) );
      }
   }
}

namespace Syrofen.WaterProduct.Support.Actions.CONNECT
{
   using Syrofen.Framework.Support.Actions;

   //===========================================================================
   /// <summary>
   /// Exports the open project to HDF once OnBeforeExecute lets it go on, with the access token
   /// that the sign-in gives.
   /// </summary>
   public abstract class ExportToHDFActionBase : ActionBase<bool>
   {
      protected ExportToHDFActionBase( string name, IQueryApplicationState queryApplicationState ) : base( name, queryApplicationState )
      {
      }

      private DomainApplicationModel DomainApplicationModel => ( DomainApplicationModel )ApplicationModel;
      public HDFExportSettings HDFExportSettings => new HDFExportSettings( DomainApplicationModel.Settings );

      /// <summary>
      /// Stops the export when no project is open.
      /// </summary>
      protected override bool OnBeforeExecute( IQueryApplicationState queryApplicationState, ref bool returnValue )
      {
         return ( DomainApplicationModel.ProjectManager.CurrentProject == null );
      }

      protected override bool OnExecute()
      {
         return ( HDFExporter.Export( DomainApplicationModel.ProjectManager.CurrentProject, GetOIDCAccessToken() ) );
      }

      protected abstract bool SignInToOIDC();

      protected abstract string GetOIDCAccessToken();
   }
}

namespace Syrofen.Domain.DataExchange.HDFExport
{
   public static class HDFExporter
   {
      public static bool Export( ProjectBase project, string accessToken )
      {
         HostJournal.Write( "HDFExport " + project.Label + " token=" + accessToken );
         return ( true );
      }
   }
}

namespace Syrofen.Domain.DataExchange.HDFExport.Domain
{
   using System.Collections.Specialized;

   //===========================================================================
   /// <summary>
   /// The sign-in settings of the HDF export, read from the program's settings.
   /// </summary>
   public class OIDCSettings
   {
      public string Authority { get; set; }
      public string ClientID { get; set; }
      public string RedirectUrl { get; set; }
      public string Scopes { get; set; }
   }

   //===========================================================================
   public class HDFExportSettings
   {
      public HDFExportSettings( NameValueCollection settings )
      {
         OIDCSettings = new OIDCSettings
         {
            Authority = settings[ "OIDC.Authority" ],
            ClientID = settings[ "OIDC.ClientID" ],
            RedirectUrl = settings[ "OIDC.RedirectUrl" ],
            Scopes = settings[ "OIDC.Scopes" ]
         };
      }

      public OIDCSettings OIDCSettings { get; private set; }
   }
}
