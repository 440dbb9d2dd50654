/*
 * Prepares an HDF export action by making sure an OIDC client exists and the user is signed in
 * before the base export runs, and hands the base a validated access token. OnBeforeExecute runs
 * three checks in order: the base check, client creation, then sign-in. It returns true if any one
 * of them stops, and false only when all pass. The client is held in a static property, so it is
 * built once from HDFExportSettings.OIDCSettings and shared by every instance of this action.
 * Sign-in blocks the caller while pumping window messages until the login task ends.
 */
using System;
using System.Windows.Forms;
using System.Windows.Threading;
using Syrofen.Domain.DataExchange.HDFExport.Domain;
using Syrofen.Framework.Support;
using Syrofen.OIDCClient.Adaptor;
using Syrofen.OIDCClient.Application;
using Syrofen.OIDCClient.Domain;
using Syrofen.OIDCClient.Forms;
using Syrofen.OIDCClient.Support;
using Syrofen.Framework.Support.Actions;
using Syrofen.Support.Library;
using Syrofen.Support.Support;
using Syrofen.Framework.Windows.Forms.Library;
using Syrofen.WaterProduct.Support.Actions.CONNECT;

namespace Syrofen.Water.UI.Integration.Support.Actions.CONNECT
{
   //===========================================================================
   public class CONNECTExportHDFAction : ExportToHDFActionBase
   {
      //===========================================================================
      public CONNECTExportHDFAction( IQueryApplicationState queryApplicationState ) : base( "CONNECTExportHDFAction", queryApplicationState )
      {
      }

      //===========================================================================
      protected override bool OnBeforeExecute( IQueryApplicationState queryApplicationState, ref bool returnValue )
      {
         // The base check comes first; when it stops the action, no client is built and no sign-in
         // is tried.
         if ( base.OnBeforeExecute( queryApplicationState, ref returnValue ) )
            return true;

         if ( !InitializeClient() )
            return true;

         if ( !SignInToOIDCIfRequired() )
         {
            return true;
         }

         return false;
      }

      //===========================================================================
      protected override bool SignInToOIDC()
      {
         // Shares the sign-in path used by OnBeforeExecute, so the base gets the same login
         // handling and result.
         return SignInToOIDCIfRequired();
      }

      //===========================================================================
      protected override string GetOIDCAccessToken()
      {
         // An empty string, not null, is returned when the current token fails validation.
         if(!Client.ValidateAccessToken())
         {
            return string.Empty;
         }
         return Client.AccessToken;
      }

      private bool InitializeClient()
      {
         // Built once; later calls reuse the static client without reading the settings again.
         if ( Client != null )
            return true;

         bool isInitialized = false;
         try
         {
            OIDCSettings oidcSettings = HDFExportSettings.OIDCSettings;
            Client = new Syrofen.OIDCClient.Application.OIDCClient
            (
               ApplicationModel,
               new OIDCClientAdaptor(),
               new OIDCClientOptions
               (
                  TextManager.Current[ "UploadToActionSoft" ],
                  oidcSettings.Authority,
                  oidcSettings.ClientID,
                  oidcSettings.RedirectUrl,
                  oidcSettings.Scopes
               )
            );

            isInitialized = true;
         }
         catch ( Exception e )
         {
            TraceLibrary.WriteLine( HmTraceLevel.Error, this, "CONNECTExportHDFAction.InitializeClient", e );
            // Traced and then rethrown, so a failure while building the client reaches the caller
            // of OnBeforeExecute instead of returning false.
            throw;
         }

         return ( isInitialized );
      }

      private bool SignInToOIDCIfRequired()
      {
         try
         {
            if ( !Client.IsInitialized )
            {
               if ( !Client.Initialize() )
               {
                  MessageBoxLibrary.ShowInfo( ApplicationModel.UserInterface.OwnerWindow, "CONNECTExportHDFAction.FailedToInitializeOIDCClient", ApplicationModel.Description.Label );
                  return false;
               }
            }
            // An existing login with a valid token returns at once without calling LoginAsync.
            if ( Client.IsLoggedIn && Client.ValidateAccessToken())
            {
               return true;
            }
            else
            {
               // The login is waited for, with the window's messages pumped so that the sign-in
               // can finish, before isValidLoginResult reads the login state.
               System.Threading.Tasks.Task<bool> login = Client.LoginAsync();
               // If the task faults, Wait throws and the catch below records it, after which the
               // login state decides the result.
               while ( !login.Wait( 50 ) )
                  System.Windows.Forms.Application.DoEvents();
            }
         }
         catch ( Exception e )
         {
            TraceLibrary.WriteLine( HmTraceLevel.Error, this, "SignInToOIDCIfRequired", e );
         }

         return isValidLoginResult();
      }
      

      private bool isValidLoginResult()
      {
         if ( !Client.IsLoggedIn || string.IsNullOrEmpty(Client.AccessToken) )
            return false;

         return true;
      }

      private static IOIDCClient Client { get; set; }
   }
}
