// Stand-in for the host's water domain: the drawing project, its domain data set with the
// scenario manager and the "EpaNetEngine" calculation options, numeric formatters and units.
// It is a stand-in: values are held in memory, as plainly as the callers read them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Syrofen.Domain.ModelingObjects;
using Syrofen.Framework.Application;
using Syrofen.Support.Units;

namespace Syrofen.Domain
{
   public class ProjectException : Exception
   {
      public ProjectException( string message ) : base( message )
      {
      }
   }

   public static class DomainTableNames
   {
      public const string FlushingResults = "FlushingResults";
   }

   public enum DomainElementType
   {
      PalletAnalysisFireFlowNode
   }

   public interface IDomainProject
   {
      IDomainDataSet DomainDataSet { get; }
   }

   public interface IDomainDataSet
   {
      ScenarioManager ScenarioManager { get; }
   }

   public interface IScenario
   {
      int CalculationOptionsID( string engineName );
   }

   public interface IField
   {
      object GetValue( int id );
   }

   public interface IUnitizedField : IField
   {
      double GetDoubleValue( int id );
      int WorkingUnitIndex { get; }
   }

   public interface IDomainField : IField
   {
      FieldType FieldType { get; }
   }

   public class FieldType
   {
      public string NumericFormatterName { get; set; }
   }
}

namespace Syrofen.Domain.ModelingObjects
{
   //===========================================================================
   /// <summary>
   /// A field: one value for each element or calculation options id, held in its working unit.
   /// </summary>
   public class DomainField : IUnitizedField, IDomainField
   {
      private readonly Dictionary<int, object> values = new Dictionary<int, object>();

      public DomainField( int workingUnitIndex = -1, string numericFormatterName = null )
      {
         WorkingUnitIndex = workingUnitIndex;
         FieldType = new FieldType { NumericFormatterName = numericFormatterName };
      }

      public int WorkingUnitIndex { get; private set; }
      public FieldType FieldType { get; private set; }

      public void SetValue( int id, object value )
      {
         values[ id ] = value;
      }

      public object GetValue( int id )
      {
         return ( values[ id ] );
      }

      public double GetDoubleValue( int id )
      {
         return ( Convert.ToDouble( values[ id ], CultureInfo.InvariantCulture ) );
      }
   }

   //===========================================================================
   public class Scenario : IScenario
   {
      private readonly Dictionary<string, int> calculationOptionsIDs = new Dictionary<string, int>();

      public void SetCalculationOptionsID( string engineName, int id )
      {
         calculationOptionsIDs[ engineName ] = id;
      }

      public int CalculationOptionsID( string engineName )
      {
         return ( calculationOptionsIDs[ engineName ] );
      }
   }

   //===========================================================================
   public class CalculationOptionsManager
   {
      private readonly Dictionary<string, DomainField> fields = new Dictionary<string, DomainField>();

      public DomainField CalculationOptionsField( string name )
      {
         DomainField field;
         if ( !fields.TryGetValue( name, out field ) )
            fields[ name ] = field = new DomainField();
         return ( field );
      }

      public void AddCalculationOptionsField( string name, DomainField field )
      {
         fields[ name ] = field;
      }
   }

   //===========================================================================
   public class ScenarioManager
   {
      private readonly SortedDictionary<int, Scenario> scenarios = new SortedDictionary<int, Scenario>();
      private readonly Dictionary<string, CalculationOptionsManager> optionsManagers = new Dictionary<string, CalculationOptionsManager>();
      private readonly DomainField labelField = new DomainField();

      public IEnumerable<int> ElementIDs => scenarios.Keys;

      public Scenario AddScenario( int id, string label )
      {
         labelField.SetValue( id, label );
         return ( scenarios[ id ] = new Scenario() );
      }

      public object Element( int id )
      {
         return ( scenarios[ id ] );
      }

      public IField ModelingElementField( string name )
      {
         if ( name != "Label" )
            throw new ArgumentException( "No scenario field " + name );
         return ( labelField );
      }

      public CalculationOptionsManager CalculationOptionsManager( string engineName )
      {
         CalculationOptionsManager manager;
         if ( !optionsManagers.TryGetValue( engineName, out manager ) )
            optionsManagers[ engineName ] = manager = new CalculationOptionsManager();
         return ( manager );
      }
   }

   //===========================================================================
   public class DomainDataSet : IDomainDataSet
   {
      public ScenarioManager ScenarioManager { get; } = new ScenarioManager();
   }
}

namespace Syrofen.Domain.ModelingObjects.Water
{
   public enum EpaNetEngine_TimeAnalysisTypeEnum
   {
      SteadyState,
      EPS
   }

   public enum EpaNetEngine_CalculationTypeEnum
   {
      HydraulicsOnlyType,
      AgeAnalysisType,
      ConstituentAnalysisType,
      TraceAnalysisType,
      FireFlowType,
      FlushingType,
      PressureDependentDemandType
   }
}

namespace Syrofen.Drawing.Domain
{
   public enum FlexTableIDType
   {
      FlushingArea
   }

   public delegate object GetMetafileFromBoundsDelegate( System.Drawing.RectangleF bounds );

   //===========================================================================
   public class ProjectDrawing
   {
      public GetMetafileFromBoundsDelegate GetMetafileFromBoundsCallback => GetMetafileFromBounds;

      private object GetMetafileFromBounds( System.Drawing.RectangleF bounds )
      {
         return ( null );
      }
   }

   //===========================================================================
   /// <summary>
   /// A project with a drawing and a domain data set.
   /// </summary>
   public class GraphicalDomainProjectBase : ProjectBase, Syrofen.Domain.IDomainProject
   {
      public GraphicalDomainProjectBase( string label ) : base( label )
      {
      }

      public ProjectDrawing Drawing { get; } = new ProjectDrawing();
      public Syrofen.Domain.IDomainDataSet DomainDataSet { get; } = new DomainDataSet();
   }
}

namespace Syrofen.Support.Units
{
   //===========================================================================
   public class Unit
   {
      public Unit( string label, double factorToBase )
      {
         Label = label;
         FactorToBase = factorToBase;
      }

      public string Label { get; private set; }
      public double FactorToBase { get; private set; }
   }

   //===========================================================================
   public class UnitConversionManager
   {
      private readonly List<Unit> units = new List<Unit>
      {
         new Unit( "s", 1.0 ), new Unit( "min", 60.0 ), new Unit( "hours", 3600.0 ), new Unit( "days", 86400.0 )
      };

      public static UnitConversionManager Current { get; } = new UnitConversionManager();

      public Unit UnitAt( int index )
      {
         return ( units[ index ] );
      }

      public int IndexOf( string label )
      {
         return ( units.FindIndex( u => u.Label == label ) );
      }
   }

   //===========================================================================
   /// <summary>
   /// Shows a value in its display unit with a fixed number of decimals.
   /// </summary>
   public class NumericFormatter
   {
      public NumericFormatter( Unit displayUnit, int decimals )
      {
         DisplayUnit = displayUnit;
         Decimals = decimals;
      }

      public Unit DisplayUnit { get; private set; }
      public int Decimals { get; private set; }

      public string StringFromDoubleUnit( double value, Unit unit )
      {
         return ( ( value * unit.FactorToBase / DisplayUnit.FactorToBase ).ToString( "F" + Decimals, CultureInfo.CurrentCulture ) );
      }
   }
}
