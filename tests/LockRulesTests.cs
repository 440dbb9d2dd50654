/*
 * Checks WaterCommandLibrary's lock rules through CanExecute on a form with a project open. A
 * Header lock disables the file import and export commands and leaves the listed analysis entries
 * enabled. A Full lock disables those analysis entries and leaves the file commands and
 * AnalysisTools enabled. With no lock set, all of them are enabled.
 */
using Syrofen.Framework.Application;
using Xunit;

namespace Syrofen.Water.UI.Integration.Tests
{
   /// <summary>
   /// The lock rules of WaterCommandLibrary, reached through the commands of the form's factory.
   /// </summary>
   public class LockRulesTests : Host
   {
      private static readonly string[] fileCommands = { "FileImportDatabase", "FileImportEpanet", "FileImportResults", "FileImportWaterCAD", "FileImportWaterGEMS", "FileExportEpanet", "FileExportHammer7" };
      private static readonly string[] analysisCommands = { "Analysis_Darwin", "Flushing", "PipeRenewal", "Analysis_DemandCenter", "Analysis_EnergyCost" };

      private bool CanExecute( string name ) => Form().RibbonCommandFactory.GetUICommand( name ).CanExecute( null );

      [Fact]
      public void HeaderLockDisablesFileImportAndExportOnly()
      {
         // A project is opened first, so a false result comes from the lock and not from a missing
         // project.
         OpenProject();
         Application.LockType = ApplicationLockType.Header;
         // Each name is passed as the failure message, so a failing command is named.
         Assert.All( fileCommands, name => Assert.False( CanExecute( name ), name ) );
         Assert.All( analysisCommands, name => Assert.True( CanExecute( name ), name ) );
      }

      [Fact]
      public void OtherLockDisablesTheListedAnalysisEntries()
      {
         OpenProject();
         Application.LockType = ApplicationLockType.Full;
         Assert.All( analysisCommands, name => Assert.False( CanExecute( name ), name ) );
         Assert.All( fileCommands, name => Assert.True( CanExecute( name ), name ) );
         // AnalysisTools is not on the analysis list and stays enabled under the Full lock.
         Assert.True( CanExecute( "AnalysisTools" ) );
      }

      [Fact]
      public void NoLockAllowsAll()
      {
         OpenProject();
         Assert.All( fileCommands, name => Assert.True( CanExecute( name ), name ) );
         Assert.All( analysisCommands, name => Assert.True( CanExecute( name ), name ) );
         Assert.True( CanExecute( "AnalysisTools" ) );
      }
   }
}
