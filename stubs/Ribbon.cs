// Stand-in for Telerik's WPF ribbon and the framework's ribbon builder and services. It is a
// stand-in: plain classes that record the tabs, groups, button groups, buttons and menu items with
// the command each holds, and draw nothing.
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Telerik.Windows.Controls;

namespace Telerik.Windows
{
   /// <summary>
   /// This stub derives from EventArgs and adds no members, unlike Telerik's RadRoutedEventArgs,
   /// which is a WPF RoutedEventArgs and so carries the routed event, its source and a Handled
   /// flag.
   /// </summary>
   public class RadRoutedEventArgs : EventArgs
   {
   }
}

namespace Telerik.Windows.Controls
{
   using Syrofen.Framework.UI.Integration;

   //===========================================================================
   public class RadRibbonTab
   {
      public string Name { get; set; }
      public string Header { get; set; }
      public List<RadRibbonGroup> Items { get; } = new List<RadRibbonGroup>();
   }

   //===========================================================================
   public class RadRibbonGroup
   {
      public string Name { get; set; }
      public string Header { get; set; }
      public IRibbonUICommand DialogLauncherCommand { get; set; }
      public List<RadRibbonButtonGroup> Items { get; } = new List<RadRibbonButtonGroup>();
   }

   //===========================================================================
   /// <summary>
   /// A menu entry, or a button with its drop-down entries.
   /// </summary>
   public class RadRibbonMenuItem
   {
      public string Name { get; set; }
      public object Header { get; set; }
      public IRibbonUICommand Command { get; set; }
      public bool IsCheckable { get; set; }
      public bool SeparatorAfter { get; set; }
      public List<RadRibbonMenuItem> Items { get; } = new List<RadRibbonMenuItem>();
   }

   //===========================================================================
   public class RadRibbonButton : RadRibbonMenuItem
   {
      /// <summary>
      /// This stub's button inherits from RadRibbonMenuItem, so it gets Name, Header, Command and a
      /// list of child Items from that base. Telerik's RadRibbonButton derives from RadButton
      /// instead and has no such Items list.
      /// </summary>
      public ButtonSize Size { get; set; }
      public ButtonStyle Style { get; set; }
   }
}

namespace Syrofen.Framework.UI.Integration
{
   public enum ButtonSize
   {
      Small,
      Large
   }

   public enum ButtonStyle
   {
      Text,
      DropDown,
      Min,
      Toggle
   }

   public enum RibbonHotKey
   {
      None,
      Alt4,
      Alt5,
      Alt7
   }

   //===========================================================================
   public interface IRibbonUICommand : ICommand
   {
      string Name { get; }
      string GetCleanLabel();
   }

   public interface IRibbonUICommandFactory
   {
      IRibbonUICommand GetUICommand( string name );
   }

   public interface IRibbonServices
   {
      bool IsBackstageOpen { get; set; }
      object DispatcherElement { get; }
   }

   //===========================================================================
   public class RadRibbonButtonGroup
   {
      public string Name { get; set; }
      public bool SeparatorBefore { get; set; }
      public List<RadRibbonButton> Items { get; } = new List<RadRibbonButton>();
   }

   //===========================================================================
   /// <summary>
   /// The ribbon of the main window, with its File backstage.
   /// </summary>
   public class RibbonHost : IRibbonServices
   {
      private bool isBackstageOpen;

      public RibbonHost( object dispatcherElement )
      {
         DispatcherElement = dispatcherElement;
      }

      public object DispatcherElement { get; private set; }
      public RibbonBuilder RibbonBuilder { get; } = new RibbonBuilder();

      public bool IsBackstageOpen
      {
         get { return ( isBackstageOpen ); }
         set
         {
            isBackstageOpen = value;
            Syrofen.Framework.Application.HostJournal.Write( "Backstage " + ( value ? "open" : "closed" ) );
         }
      }
   }

   //===========================================================================
   /// <summary>
   /// Records the ribbon: tabs, groups, button groups, buttons, drop-downs and menu items, the
   /// named ones by name.
   /// </summary>
   public class RibbonBuilder
   {
      public List<RadRibbonTab> Tabs { get; } = new List<RadRibbonTab>();
      public Dictionary<string, RadRibbonGroup> Groups { get; } = new Dictionary<string, RadRibbonGroup>();
      public Dictionary<string, RadRibbonMenuItem> Menus { get; } = new Dictionary<string, RadRibbonMenuItem>();

      public RadRibbonTab AddRibbonTab( string name, string header )
      {
         RadRibbonTab tab = new RadRibbonTab { Name = name, Header = header };
         Tabs.Add( tab );
         return ( tab );
      }

      public RadRibbonGroup AddRibbonGroupToTab( RadRibbonTab tab, string name, string header, string imageKey )
      {
         RadRibbonGroup group = new RadRibbonGroup { Name = name, Header = header };
         tab.Items.Add( group );
         Groups[ name ] = group;
         return ( group );
      }

      public RadRibbonButtonGroup AddButtonGroupToRibbonGroup( RadRibbonGroup group, string name, bool separatorBefore = false )
      {
         RadRibbonButtonGroup buttonGroup = new RadRibbonButtonGroup { Name = name, SeparatorBefore = separatorBefore };
         group.Items.Add( buttonGroup );
         return ( buttonGroup );
      }

      public RadRibbonButtonGroup AddButtonGroupToRibbonGroup( string groupName, string name )
      {
         return ( AddButtonGroupToRibbonGroup( Find( Groups, groupName ), name ) );
      }

      public RadRibbonButton AddButtonToButtonGroup( RadRibbonButtonGroup buttonGroup, IRibbonUICommand command, ButtonSize size, ButtonStyle style, string dropDownName = null )
      {
         return ( AddButtonToButtonGroup( buttonGroup, command, command.GetCleanLabel(), size, style, dropDownName ) );
      }

      public RadRibbonButton AddButtonToButtonGroup( RadRibbonButtonGroup buttonGroup, IRibbonUICommand command, string label, ButtonSize size, ButtonStyle style, string dropDownName = null )
      {
         RadRibbonButton button = new RadRibbonButton { Name = dropDownName ?? command.Name, Header = label, Command = command, Size = size, Style = style };
         buttonGroup.Items.Add( button );
         if ( dropDownName != null )
            Menus[ dropDownName ] = button;
         return ( button );
      }

      public object AddMenuItemToDropDownButton( string dropDownName, IRibbonUICommand command, bool separatorAfter, string menuItemName = null )
      {
         return ( AddMenuItem( dropDownName, command, separatorAfter, menuItemName, false ) );
      }

      public object AddCheckedMenuItemToDropDownButton( string dropDownName, IRibbonUICommand command, bool separatorAfter )
      {
         return ( AddMenuItem( dropDownName, command, separatorAfter, null, true ) );
      }

      public object AddMenuItemToMenuItem( string menuItemName, IRibbonUICommand command, bool separatorAfter )
      {
         return ( AddMenuItem( menuItemName, command, separatorAfter, null, false ) );
      }

      public void AddDialogLauncherToRibbonGroup( string groupName, IRibbonUICommand command )
      {
         Find( Groups, groupName ).DialogLauncherCommand = command;
      }

      private RadRibbonMenuItem AddMenuItem( string parentName, IRibbonUICommand command, bool separatorAfter, string menuItemName, bool isCheckable )
      {
         RadRibbonMenuItem item = new RadRibbonMenuItem { Name = menuItemName ?? command.Name, Header = command.GetCleanLabel(), Command = command, SeparatorAfter = separatorAfter, IsCheckable = isCheckable };
         Find( Menus, parentName ).Items.Add( item );
         if ( menuItemName != null )
            Menus[ menuItemName ] = item;
         return ( item );
      }

      private static T Find<T>( Dictionary<string, T> items, string name )
      {
         T item;
         if ( !items.TryGetValue( name, out item ) )
            throw new KeyNotFoundException( "The ribbon has no " + typeof( T ).Name + " named '" + name + "'." );
         return ( item );
      }
   }
}
