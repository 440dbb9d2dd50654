/*
 * Tests the CONNECTExportHDF command: sign-in through the OIDC client and then an export carrying
 * a token. The action keeps that client in a static property shared by the whole process. The
 * constructor therefore clears it through reflection, opens a project and stores the authority and
 * client ID settings before each test. Exports keeps only the journal's export entries.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Syrofen.Framework.Windows.Forms.Library;
using Syrofen.Water.UI.Integration.Support.Actions.CONNECT;
using Xunit;

namespace Syrofen.Water.UI.Integration.Tests
{
   /// <summary>
   /// The CONNECTExportHDF command: sign-in through the shared OIDC client, then the export.
   /// </summary>
   public class HDFExportTests : Host
   {
      public HDFExportTests()
      {
         // The client is shared by the process; each test starts with none.
         typeof( CONNECTExportHDFAction ).GetProperty( "Client", BindingFlags.NonPublic | BindingFlags.Static ).SetValue( null, null );
         OpenProject();
         // Both settings are in place before any Run. The last test overwrites the authority with
         // text that is not an address.
         Application.Settings[ "OIDC.Authority" ] = "http://localhost:5000/";
         Application.Settings[ "OIDC.ClientID" ] = "water-network-modeler";
      }

      private string[] Exports => Journal.Where( e => e.StartsWith( "HDFExport " ) ).ToArray();

      [Fact]
      public void GoodSettingsSignInAndExportWithAToken()
      {
         Run( "CONNECTExportHDF" );
         Assert.Equal( "SignIn water-network-modeler at http://localhost:5000/", Journal.First() );
         Assert.Single( Exports );
         // The token text must not be empty, but its value is not checked.
         Assert.Matches( "^HDFExport Network token=.+$", Exports[ 0 ] );
      }

      [Fact]
      public void ASecondExportReusesTheSignedInClient()
      {
         Run( "CONNECTExportHDF" );
         string firstExport = Exports.Single();
         Run( "CONNECTExportHDF" );
         // Run cleared the journal, so these assertions cover the second run only. It did not sign
         // in again, and its export entry, token included, equals the first.
         Assert.DoesNotContain( Journal, e => e.StartsWith( "SignIn " ) );
         Assert.Equal( firstExport, Exports.Single() );
      }

      [Fact]
      public void UnusableSettingsShowTheMessageAndExportNothing()
      {
         Application.Settings[ "OIDC.Authority" ] = "not an address";
         MessageBoxLibrary.Answer( DialogResult.OK );
         Run( "CONNECTExportHDF" );
         // The message is the only entry: no sign-in and no export are recorded.
         Assert.Equal( new[] { "MessageBox Info: Water Network Modeler could not start the sign-in for the HDF export. Check the sign-in settings." }, Journal );
      }
   }
}
