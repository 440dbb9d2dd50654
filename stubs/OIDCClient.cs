// Stand-in for the OIDC sign-in client (a sign-in service). It is a stand-in with no network: it
// checks its options, takes the user as signed in and issues a local access token.
using System;
using System.Threading.Tasks;
using Syrofen.Framework.Application;
using Syrofen.OIDCClient.Adaptor;
using Syrofen.OIDCClient.Domain;
using Syrofen.OIDCClient.Forms;
using Syrofen.OIDCClient.Support;

namespace Syrofen.OIDCClient.Support
{
   public interface IOIDCClient
   {
      bool IsInitialized { get; }
      bool IsLoggedIn { get; }
      string AccessToken { get; }
      bool Initialize();
      Task<bool> LoginAsync();
      bool ValidateAccessToken();
   }
}

namespace Syrofen.OIDCClient.Domain
{
   public class OIDCClientOptions
   {
      public OIDCClientOptions( string applicationName, string authority, string clientID, string redirectUrl, string scopes )
      {
         ApplicationName = applicationName;
         Authority = authority;
         ClientID = clientID;
         RedirectUrl = redirectUrl;
         Scopes = scopes;
      }

      public string ApplicationName { get; private set; }
      public string Authority { get; private set; }
      public string ClientID { get; private set; }
      public string RedirectUrl { get; private set; }
      public string Scopes { get; private set; }
   }
}

namespace Syrofen.OIDCClient.Forms
{
   /// <summary>
   /// The sign-in window; the stand-in shows none and takes the user as signed in.
   /// </summary>
   public static class SignInWindow
   {
      public static bool SignIn( OIDCClientOptions options )
      {
         HostJournal.Write( "SignIn " + options.ClientID + " at " + options.Authority );
         return ( true );
      }
   }
}

namespace Syrofen.OIDCClient.Adaptor
{
   /// <summary>
   /// Checks the client's options and issues tokens for a signed-in user.
   /// </summary>
   public class OIDCClientAdaptor
   {
      public bool CanUse( OIDCClientOptions options )
      {
         Uri authority;
         return ( Uri.TryCreate( options.Authority, UriKind.Absolute, out authority ) && !string.IsNullOrEmpty( options.ClientID ) );
      }

      public string IssueAccessToken( OIDCClientOptions options )
      {
         return ( Convert.ToBase64String( Guid.NewGuid().ToByteArray() ) );
      }
   }
}

namespace Syrofen.OIDCClient.Application
{
   //===========================================================================
   public class OIDCClient : IOIDCClient
   {
      private readonly OIDCClientAdaptor adaptor;
      private readonly OIDCClientOptions options;
      private DateTime accessTokenExpiry;

      public OIDCClient( IApplicationModel applicationModel, OIDCClientAdaptor adaptor, OIDCClientOptions options )
      {
         this.adaptor = adaptor;
         this.options = options;
      }

      public bool IsInitialized { get; private set; }
      public bool IsLoggedIn { get; private set; }
      public string AccessToken { get; private set; }

      public bool Initialize()
      {
         return ( IsInitialized = adaptor.CanUse( options ) );
      }

      public async Task<bool> LoginAsync()
      {
         // The user signs in after the call has returned, as in a sign-in window.
         await Task.Yield();
         if ( IsInitialized && SignInWindow.SignIn( options ) )
         {
            AccessToken = adaptor.IssueAccessToken( options );
            accessTokenExpiry = DateTime.UtcNow.AddHours( 1 );
            IsLoggedIn = true;
         }
         return ( IsLoggedIn );
      }

      public bool ValidateAccessToken()
      {
         return ( IsLoggedIn && !string.IsNullOrEmpty( AccessToken ) && DateTime.UtcNow < accessTokenExpiry );
      }
   }
}
