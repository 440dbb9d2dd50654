/*
 * Base class for the test classes. It keeps one main form built by Program.NewMainForm, runs
 * ribbon commands by name and exposes the HostJournal entries they record. Parallel runs are
 * disabled because HostJournal is static and shared by every test. xUnit creates and disposes one
 * instance per test, so each test starts without a form.
 */
using System;
using System.Linq;
using Syrofen.Domain.ModelingObjects;
using Syrofen.Drawing.Domain;
using Syrofen.Framework.Application;
using Syrofen.Water.Start;
using Syrofen.Water.UI.Integration;
using Xunit;

[assembly: CollectionBehavior( DisableTestParallelization = true )]

namespace Syrofen.Water.UI.Integration.Tests
{
   /// <summary>
   /// Builds the main window as the start does, with a fresh journal, and closes it afterwards.
   /// </summary>
   public abstract class Host : IDisposable
   {
      private WaterWPFRibbonParentForm form;

      /// <summary>
      /// The product is used only when no form exists yet. Once a form exists, it is returned
      /// whatever product is passed, and NewForm is the way to switch products.
      /// </summary>
      protected WaterWPFRibbonParentForm Form( int hmiProduct = Syrofen.Support.Support.HmiProductBeta.hmipWaterGems )
      {
         return ( form ?? NewForm( hmiProduct ) );
      }

      protected WaterWPFRibbonParentForm NewForm( int hmiProduct )
      {
         // Any previous form is disposed first. The journal is cleared after the build, so
         // construction entries do not appear.
         form?.Dispose();
         form = Program.NewMainForm( hmiProduct );
         HostJournal.Clear();
         return ( form );
      }

      protected DomainApplicationModel Application => Form().DomainApplicationModel;

      protected void Run( string commandName )
      {
         // The journal is cleared before each command, so Journal holds only that command's
         // entries.
         HostJournal.Clear();
         Form().RibbonCommandFactory.GetUICommand( commandName ).Execute( null );
      }

      protected static string[] Journal => HostJournal.Entries.ToArray();

      protected GraphicalDomainProjectBase OpenProject()
      {
         GraphicalDomainProjectBase project = new GraphicalDomainProjectBase( "Network" );
         // The new project replaces any current project of the application's project manager.
         Application.ProjectManager.CurrentProject = project;
         return ( project );
      }

      public void Dispose()
      {
         form?.Dispose();
      }
   }
}
