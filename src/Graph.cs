/*
 * Stores multi-dimensional observations, regroups them into fixed-width buckets, and draws one- or
 * two-dimensional sets as a line chart bitmap with GDI+. A ValueSets is built with a dimension
 * count, and each dimension's type is declared before values arrive. SetValue or AddValueSet then
 * checks values against that type and feeds the dimension's Averager, whose low, high, average and
 * sum the rest of the code reads. Sort reorders the stored Values, and the PerStep methods replace
 * them with one row per bucket and rebuild the averagers so the statistics follow the new rows.
 * LineChart takes a set through its Values property. On each ChartImage read it maps values to
 * pixels through a floor and a scale factor derived from those low and high values, then paints
 * axes, ticks, labels, the line and a gradient fill.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace VelbeVel
{
  /// <summary>
  /// This class provides a data structure for visualising data in bar charts and line charts.
  /// </summary>
  public class Graph {
    
    /// <summary>
    /// The private constructor keeps Graph from being instantiated; it only groups the nested value
    /// and chart types.
    /// </summary>
    private Graph() {
    }
    
    /// <summary>
    /// This class represents a generic set of values to be showen in a chart.
    /// </summary>
    public class ValueSets {
      
      /// <summary>
      /// Observations in insertion order, or in the order left by Sort; the PerStep methods replace
      /// this list with one Value per bucket.
      /// </summary>
      List<Value> values;
      
      /// <summary>
      /// Declared type per dimension, null until SetDimensionType or the Types setter fills it.
      /// SetValue, the sorter, the PerStep methods and LineChart all pick their branch from this
      /// entry. A dimension left null accepts any value unchecked and never feeds its averager.
      /// </summary>
      Type[] types;
      
      /// <summary>
      /// Axis labels by dimension. LineChart draws entry 0 under the x axis of a two-dimensional
      /// set and the last entry rotated beside the y axis.
      /// </summary>
      string[] dimension_descriptions;
      
      /// <summary>
      /// Every dimension index is checked only against this upper bound, so callers must pass a
      /// non-negative index; a negative one reaches the array indexer and throws
      /// IndexOutOfRangeException.
      /// </summary>
      int dimensions = 0;
      
      /// <summary>
      /// One Averager per dimension, fed by SetValue and rebuilt by the PerStep methods. LowValue,
      /// HighValue, AverageValue and SumValue read from it, and LineChart's floors, spans and
      /// bucket bounds come from those reads.
      /// </summary>
      Averager[] averager;
      
      /// <summary>
      /// Replacing the list does not touch the averagers, so LowValue and HighValue go on
      /// describing the values that passed through SetValue, and the chart scales from them.
      /// </summary>
      public List<Value> Values
      {
        get
        {
          return this.values;
        }
        set
        {
          this.values = value;
        }
      }
      
      /// <summary>
      /// Assigning a whole array skips the length check of SetDimensionType; the constructor's
      /// array has exactly one entry per dimension.
      /// </summary>
      public Type[] Types
      {
        get
        {
          return this.types;
        }
        set
        {
          this.types = value;
        }
      }
      
      public string[] DimensionDescriptions
      {
        get
        {
          return this.dimension_descriptions;
        }
        set
        {
          this.dimension_descriptions = value;
        }
      }
      
      /// <summary>
      /// Returns the boxed Low of the dimension's averager, or null past the last dimension.
      /// Callers cast the result to the dimension's declared type, as the PerStep methods and
      /// LineChart do, so the declared type and the values the averager took must agree.
      /// </summary>
      public object LowValue(int dimension) {
        if (dimension < this.dimensions) {
          return this.averager[dimension].Low;
        } else {
          return null;
        }
      }
      
      /// <summary>
      /// Same bounds rule as LowValue; the PerStep methods stop starting new buckets once the
      /// bucket start passes this value.
      /// </summary>
      public object HighValue(int dimension) {
        if (dimension < this.dimensions) {
          return this.averager[dimension].High;
        } else {
          return null;
        }
      }
      
      public object AverageValue(int dimension) {
        if (dimension < this.dimensions) {
          return this.averager[dimension].Average;
        } else {
          return null;
        }
      }
      
      public object SumValue(int dimension) {
        if (dimension < this.dimensions) {
          return this.averager[dimension].Sum;
        } else {
          return null;
        }
      }
      
      /// <summary>
      /// Setting this changes only the count. The arrays allocated by the constructor keep their
      /// length, so a larger count lets later calls index past their end, and a smaller one hides
      /// the trailing entries.
      /// </summary>
      public int Dimensions
      {
        get
        {
          return this.dimensions;
        }
        set
        {
          this.dimensions = value;
        }
      }
      
      /// <summary>
      /// Becomes false only when the constructor gets a dimension count below 1, and nothing sets
      /// it back. LineChart draws nothing but a blank bitmap for an invalid set.
      /// </summary>
      private bool is_valid = true;
      
      public bool IsValid
      {
        get
        {
          return this.is_valid;
        }
      }
      
      /// <summary>
      /// This class represents a single observation or value in a value set.
      /// </summary>
      public class Value {
        
        /// <summary>
        /// Defaults to an empty string, so a Value filled through SetValue alone still has a
        /// non-null description.
        /// </summary>
        string description = "";
        
        /// <summary>
        /// One slot per dimension, indexed like the owning set's types array; slots stay null until
        /// SetValue writes them.
        /// </summary>
        object[] values;
        
        public string Description
        {
          get
          {
            return this.description;
          }
          set
          {
            this.description = value;
          }
        }
        
        public object[] Values
        {
          get
          {
            return this.values;
          }
          set
          {
            this.values = value;
          }
        }
        
        /// <summary>
        /// Allocates the slot array with the given length. The set passes its own dimension count,
        /// and nothing ties the two together afterwards.
        /// </summary>
        public Value(int dimensions) {
          this.values = new object[dimensions];
        }
        
      }
      
      /// <summary>
      /// This constructor initiates a Graph.ValueSets Object with the given number of dimensions.
      /// </summary>
      /// <param name="dimensions">This parameter specifies, how many dimensions the object should have.</param>
      public ValueSets (int dimensions) {
        // A count of 0 is kept but marks the set invalid and allocates empty arrays. A negative
        // count makes the array allocations below throw an OverflowException, so 0 is the only
        // count that yields an invalid object.
        if (dimensions < 1) {
          this.is_valid = false;
        }
        this.dimensions = dimensions;
        this.values = new List<Value>();
        this.dimension_descriptions = new string[dimensions];
        this.types = new Type[dimensions];
        this.averager = new Averager[dimensions];
        // Each dimension gets its own averager here, so SetValue and the Value accessors never
        // find a null entry.
        for (int i = 0; i < dimensions; i++) {
          this.averager[i] = new Averager(); 
        }
      }
      
      /// <summary>
      /// Returns false without any change when the index is at or past the dimension count.
      /// </summary>
      public bool SetDimensionDescription(int dimension, string desc) {
        if (dimension < this.dimensions) {
          this.dimension_descriptions[dimension] = desc;
          return true;
        } else {
          return false;
        }
      }
      
      /// <summary>
      /// Must be called for each dimension before values are added, because SetValue chooses its
      /// type check and averager feed from this entry as each value arrives. Changing it later
      /// leaves stored values and averagers as they are. CountPerStep also calls it to retype its
      /// count columns to int.
      /// </summary>
      public bool SetDimensionType(int dimension, Type type) {
        if (dimension < this.dimensions) {
          this.types[dimension] = type;
          return true;
        } else {
          return false;
        }
      }
      
      /// <summary>
      /// Checks the value's exact runtime type against the declared type, so an int is refused for
      /// a long dimension and a double for a float one. It then feeds the dimension's averager and
      /// stores the value in val. It returns false, storing nothing, on a type mismatch or an index
      /// past the last dimension.
      /// </summary>
      public bool SetValue (Value val, int dimension, object value) {
        if (dimension < this.dimensions) {
          // Only the five types below are checked and averaged; any other declared type, or null,
          // falls through and the value is stored as it is. For one of the five types a null value
          // throws from GetType.
          if (this.types[dimension] == typeof(DateTime)) {
            if (typeof(DateTime) != value.GetType()) {
              return false;
            } else {
              this.averager[dimension].AddValue((DateTime) value);
            }
          } else if (this.types[dimension] == typeof(float)) {
            if (typeof(float) != value.GetType()) {
              return false;
            } else {
              this.averager[dimension].AddValue((float) value);
            }
          } else if (this.types[dimension] == typeof(int)) {
            if (typeof(int) != value.GetType()) {
              return false;
            } else {
              this.averager[dimension].AddValue((int) value);
            }
          } else if (this.types[dimension] == typeof(long)) {
            if (typeof(long) != value.GetType()) {
              return false;
            } else {
              this.averager[dimension].AddValue((long) value);
            }
          } else if (this.types[dimension] == typeof(TimeSpan)) {
            if (typeof(TimeSpan) != value.GetType()) {
              return false;
            } else {
              this.averager[dimension].AddValue((TimeSpan) value);
            }
          }
          // Reached for every in-range index whose check passed, including the undeclared-type
          // case; by now the averager has already taken the value.
          val.Values[dimension] = value;
          return true;
        } else {
          return false;
        }
      }
      
      /// <summary>
      /// Sets the description on the given Value only; the set's list is not consulted, so the
      /// Value need not belong to this set.
      /// </summary>
      public void AddDescription(Value val, string description) {
        val.Description = description;
      }
      
      /// <summary>
      /// The number of parameters must be dimensions*x + x, where dimensions is the number of dimensions of the current object and x is an arbitrary integer. It means, <b>every</b> value must have a description. Use string.Empty as a valid description... It is allowed to provide one description per Value.
      /// </summary>
      /// <param name="parms">Fore example, if an Object has two dimensions, the params must contain twice as many values as the number of Values to be added, plus the number of Values to be added.</param>
      public bool AddValueSet(params object[] parms) {
        // Each Value takes one argument per dimension plus one description, so the length must be
        // a multiple of dimensions + 1. With 2 dimensions, 9 arguments make three Values, while 8
        // are refused before anything is added.
        if (parms.Length % (this.dimensions + 1) != 0) {
          return false;
        }
        // j walks through parms; i is the slot within the Value currently being filled.
        int j = 0;
        int i = 0;
        Value val = new Value(this.dimensions);
        while (j < parms.Length) {
          object param = parms[j++];
          // A failing SetValue ends the run with false. Values completed earlier stay in the list,
          // and the averagers of this Value's earlier slots have already taken their values.
          if (! SetValue(val, i, param)) {
            return false;
          }
          i++;
          if (i == this.dimensions) {
            string description = "";
            // The argument after the last slot must be a string. A null passes the cast and
            // becomes a null description. Any other type throws InvalidCastException, whose
            // message is written to the console before the run ends with false.
            try {
              description = (string) parms[j];
            } catch (Exception ex) {
              Console.WriteLine("type mismatch (" + ex.Message + ")");
              return false;
            }
            j++;
            // The Value joins the list only after its description was read, so a bad description
            // leaves it out; the description is then set on the object already in the list.
            this.values.Add(val);
            this.AddDescription(val, description);
            i = 0;
            // A fresh Value for the next group; after the final group this spare one is simply
            // dropped when the loop ends.
            val = new Value(this.dimensions);
          }
        }
        return true;
      }
      
      //        This method sorts the existing values by one of the dimensions *in place*
      //        This means that a call to this method changes the order of the stored values.
      /// <summary>
      /// This method sorts the existing values by one of the dimensions, modifying the order of values in place. If you want to keep the original values, use Graph.Copy().
      /// </summary>
      /// <param name="by_dim">This parameter specifies the index of the dimension, that all Values should be sorted by.</param>
      /// <param name="ascending">This parameter specifies, whether the order should be asceding or descending.</param>
      public void Sort (int by_dim, bool ascending) {
        // List.Sort is not stable, so Values equal on the chosen dimension may change their
        // relative order. The sorter captures the dimension's current declared type, and an index
        // at or past the dimension count throws from the types array.
        ValueSorter sorter = new ValueSorter(by_dim, this.types[by_dim], ascending);
        this.values.Sort(sorter);
      }
      
      /// <summary>
      /// This method returns a shallow copy of the current object.
      /// </summary>
      public ValueSets Copy() {
        // MemberwiseClone copies field references only. The copy shares the values list, types,
        // descriptions and averager arrays with the original, so a Sort on either reorders the
        // list seen by both. The averager resets done by the PerStep methods also show in both.
        ValueSets newgraph = (ValueSets) this.MemberwiseClone();
        return newgraph;
      }
      
      /// <summary>
      /// This method returns a string containing the type name of the dimension specified.
      /// </summary>
      /// <param name="dimension">This parameter specifies the dimension to return the type name of.</param>
      public string GetDimensionTypeString(int dimension) {
        return "";
      }
      
      /// <summary>
      /// This method returns a string containing the value provided in the first parameter as nicely formatted as possible. The resulting string must not be longer than the number specified by the max_len parameter.
      /// </summary>
      /// <param name="value">The value to be represented by a string.</param>
      /// <param name="max_len">The maximum length of the string.</param>
      /// <returns></returns>
      public string GetValueString(object value, int max_len) {
        return "";
      }
      
      /// <summary>
      /// Orders Values by one slot, unboxing it to the type captured at construction. A slot
      /// holding another type, or null, makes the unboxing throw in the middle of the sort.
      /// </summary>
      public class ValueSorter : IComparer<Value> {
        bool ascending;
        int by_dim;
        
        public ValueSorter (int by_dim, Type type, bool ascending) {
          this.type = type;
          this.by_dim = by_dim;
          this.ascending = ascending;
        }
        
        /// <summary>
        /// Descending order is the negated CompareTo. For float, CompareTo places NaN below every
        /// number, so a NaN comes first when ascending and last when descending.
        /// </summary>
        public int Compare(Value x, Value y) {
          if (this.type == typeof(DateTime)) {
            DateTime x_value = (DateTime) x.Values[by_dim];
            DateTime y_value = (DateTime) y.Values[by_dim];
            if (this.ascending) {
              return x_value.CompareTo(y_value);
            } else {
              return - x_value.CompareTo(y_value);
            }
          } else if (this.type == typeof(float)) {
            float x_value = (float) x.Values[by_dim];
            float y_value = (float) y.Values[by_dim];
            if (this.ascending) {
              return x_value.CompareTo(y_value);
            } else {
              return - x_value.CompareTo(y_value);
            }
          } else if (this.type == typeof(int)) {
            int x_value = (int) x.Values[by_dim];
            int y_value = (int) y.Values[by_dim];
            if (this.ascending) {
              return x_value.CompareTo(y_value);
            } else {
              return - x_value.CompareTo(y_value);
            }
          } else if (this.type == typeof(long)) {
            long x_value = (long) x.Values[by_dim];
            long y_value = (long) y.Values[by_dim];
            if (this.ascending) {
              return x_value.CompareTo(y_value);
            } else {
              return - x_value.CompareTo(y_value);
            }
          } else if (this.type == typeof(TimeSpan)) {
            TimeSpan x_value = (TimeSpan) x.Values[by_dim];
            TimeSpan y_value = (TimeSpan) y.Values[by_dim];
            if (this.ascending) {
              return x_value.CompareTo(y_value);
            } else {
              return - x_value.CompareTo(y_value);
            }
          }
          // A type outside the five, including an undeclared null type, makes every pair compare
          // equal, so the sort gives no defined order.
          return 0;
        }
        
        /// <summary>
        /// Defaults to int, but the constructor always overwrites it; a null passed in sends every
        /// comparison to the final return 0.
        /// </summary>
        private Type type = typeof(int);
      }
      
      /// <summary>
      /// This method takes the values already stored in the object and splits them up on the dimension specified in by_dim.
      /// The values will have the averages and sums calculated and stored for all dimensions.
      /// </summary>
      /// <param name="by_dim">The dimension to split values by.</param>
      /// <param name="step">The step size for the new values (current implemented with DateTime and TimeSpan).</param>
      /// <returns></returns>
      public bool AveragePerStep(int by_dim, object step) {
        
        // An out-of-range dimension or an empty set returns true with nothing changed, as does a
        // key type outside the five, which matches no branch below. True alone therefore does not
        // show that buckets were built.
        if (by_dim >= this.dimensions || this.values.Count == 0) {
          return true;
        }
        
        // Built separately and assigned to values only after the loop, since every bucket scans
        // the original list.
        List<Value> newvalues = new List<Value>();
        
        // A DateTime key takes a TimeSpan step; every other key type needs a step of its own exact
        // type, so an int step is refused for a long key. A wrong step returns false before
        // anything changes, and a null step throws from GetType.
        if (this.types[by_dim] == typeof(DateTime)) {
          if (typeof(TimeSpan) != step.GetType()) {
            return false;
          }
          // The bounds are read before the set's averagers are replaced below; read afterwards,
          // they would come from the fresh averagers that have seen no values.
          DateTime s = (DateTime) LowValue(by_dim);
          DateTime e = (DateTime) HighValue(by_dim);
          TimeSpan w = (TimeSpan) step;
          
          Value val = new Value(this.dimensions);
          
          // Per-bucket averagers take the dimension's declared type. The set's own averagers are
          // reset so that, once the loop ends, they describe the bucket rows instead of the raw
          // values.
          Averager[] averager = new Averager[this.dimensions];
          for (int i = 0; i < this.dimensions; i++)
          {
            averager[i] = new Averager(this.types[i]);
            this.averager[i] = new Averager();
          }
          
          // Buckets are half-open, [s, s + w), and a new bucket starts while s <= e. With Low 0,
          // High 10 and step 5, the buckets start at 0, 5 and 10, so a value equal to High falls
          // into the last bucket, and Low == High makes one bucket.
          while (s <= e) {
            // DateTime.Add throws ArgumentOutOfRangeException if a bucket end passes
            // DateTime.MaxValue.
            DateTime e2 = s.Add(w);
            // Each bucket scans the whole list, so the cost is buckets times values; a DateTime
            // range of 100 days with a one-day step makes 101 passes.
            foreach (Value v in this.values) {
              if (((DateTime) v.Values[by_dim]) >= s && ((DateTime) v.Values[by_dim]) < e2) {
                for (int i = 0; i < this.dimensions; i++) {
                  averager[i].AddValue(v.Values[i]);
                }
              }
            }
            // Empty buckets still produce a row. The key slot gets the bucket start s, not an
            // average of the keys inside it, and every slot also feeds the set's averagers so that
            // later LowValue and HighValue calls follow the new rows. In a one-dimensional set the
            // key is the only slot, so rows hold bucket starts alone.
            for (int i = 0; i < this.dimensions; i++) {
              if (i != by_dim) {
                val.Values[i] = averager[i].Average;
                this.averager[i].AddValue(averager[i].Average);
              } else {
                val.Values[i] = s;
                this.averager[i].AddValue(s);
              }
            }
            newvalues.Add(val);
            val = new Value(this.dimensions);
            // The step must be positive. With a zero step s never passes e and the loop does not
            // end, and a negative step moves s away from e.
            s = s.Add(w);
            // Fresh averagers for every bucket keep each row's figures limited to the values
            // inside that bucket.
            averager = new Averager[this.dimensions];
            for (int i = 0; i < this.dimensions; i++)
            {
              averager[i] = new Averager(this.types[i]);
            }
          }
          // Descriptions are not carried over; each new row keeps the empty default description.
          this.values = newvalues;
          
        } else if (this.types[by_dim] == typeof(float)) {
          if (typeof(float) != step.GetType()) {
            return false;
          }
          float s = (float) LowValue(by_dim);
          float e = (float) HighValue(by_dim);
          float w = (float) step;

          Value val = new Value(this.dimensions);

          Averager[] averager = new Averager[this.dimensions];
          for (int i = 0; i < this.dimensions; i++)
          {
            averager[i] = new Averager(this.types[i]);
            this.averager[i] = new Averager();
          }

          // With Low 0.5, High 2.0 and step 0.5, rows start at 0.5, 1.0, 1.5 and 2.0. The start
          // advances by repeated float addition, so long runs of fractional steps can land
          // slightly off exact multiples.
          while (s <= e) {
            float e2 = s + w;
            foreach (Value v in this.values) {
              if (((float) v.Values[by_dim]) >= s && ((float) v.Values[by_dim]) < e2) {
                for (int i = 0; i < this.dimensions; i++) {
                  averager[i].AddValue(v.Values[i]);
                }
              }
            }
            for (int i = 0; i < this.dimensions; i++) {
              if (i != by_dim) {
                val.Values[i] = averager[i].Average;
                this.averager[i].AddValue(averager[i].Average);
              } else {
                val.Values[i] = s;
                this.averager[i].AddValue(s);
              }
            }
            newvalues.Add(val);
            val = new Value(this.dimensions);
            s += w;
            averager = new Averager[this.dimensions];
            for (int i = 0; i < this.dimensions; i++)
            {
              averager[i] = new Averager(this.types[i]);
            }
          }
          this.values = newvalues;

        } else if (this.types[by_dim] == typeof(int)) {
          if (typeof(int) != step.GetType()) {
            return false;
          }
          int s = (int) LowValue(by_dim);
          int e = (int) HighValue(by_dim);
          int w = (int) step;

          Value val = new Value(this.dimensions);

          Averager[] averager = new Averager[this.dimensions];
          for (int i = 0; i < this.dimensions; i++)
          {
            averager[i] = new Averager(this.types[i]);
            this.averager[i] = new Averager();
          }

          // s + w can overflow int near int.MaxValue, making e2 negative and leaving that bucket
          // empty; with High at int.MaxValue, s itself overflows and the loop does not end.
          while (s <= e) {
            // With Low 3, High 12 and step 5, rows start at 3 and 8. The value 12 falls into the
            // bucket from 8 to 13, and s then reaches 13, which ends the loop.
            int e2 = s + w;
            foreach (Value v in this.values) {
              if (((int) v.Values[by_dim]) >= s && ((int) v.Values[by_dim]) < e2) {
                for (int i = 0; i < this.dimensions; i++) {
                  averager[i].AddValue(v.Values[i]);
                }
              }
            }
            for (int i = 0; i < this.dimensions; i++) {
              if (i != by_dim) {
                val.Values[i] = averager[i].Average;
                this.averager[i].AddValue(averager[i].Average);
              } else {
                val.Values[i] = s;
                this.averager[i].AddValue(s);
              }
            }
            newvalues.Add(val);
            val = new Value(this.dimensions);
            s += w;
            averager = new Averager[this.dimensions];
            for (int i = 0; i < this.dimensions; i++)
            {
              averager[i] = new Averager(this.types[i]);
            }
          }
          this.values = newvalues;

        } else if (this.types[by_dim] == typeof(long)) {
          if (typeof(long) != step.GetType()) {
            return false;
          }
          long s = (long) LowValue(by_dim);
          long e = (long) HighValue(by_dim);
          long w = (long) step;

          Value val = new Value(this.dimensions);

          Averager[] averager = new Averager[this.dimensions];
          for (int i = 0; i < this.dimensions; i++)
          {
            averager[i] = new Averager(this.types[i]);
            this.averager[i] = new Averager();
          }

          while (s <= e) {
            // The long bounds follow the int branch; s + w can overflow here too, but only near
            // long.MaxValue.
            long e2 = s + w;
            foreach (Value v in this.values) {
              if (((long) v.Values[by_dim]) >= s && ((long) v.Values[by_dim]) < e2) {
                for (int i = 0; i < this.dimensions; i++) {
                  averager[i].AddValue(v.Values[i]);
                }
              }
            }
            for (int i = 0; i < this.dimensions; i++) {
              if (i != by_dim) {
                val.Values[i] = averager[i].Average;
                this.averager[i].AddValue(averager[i].Average);
              } else {
                val.Values[i] = s;
                this.averager[i].AddValue(s);
              }
            }
            newvalues.Add(val);
            val = new Value(this.dimensions);
            s += w;
            averager = new Averager[this.dimensions];
            for (int i = 0; i < this.dimensions; i++)
            {
              averager[i] = new Averager(this.types[i]);
            }
          }
          this.values = newvalues;

        } else if (this.types[by_dim] == typeof(TimeSpan)) {
          if (typeof(TimeSpan) != step.GetType()) {
            return false;
          }
          TimeSpan s = (TimeSpan) LowValue(by_dim);
          TimeSpan e = (TimeSpan) HighValue(by_dim);
          TimeSpan w = (TimeSpan) step;

          Value val = new Value(this.dimensions);

          Averager[] averager = new Averager[this.dimensions];
          for (int i = 0; i < this.dimensions; i++)
          {
            averager[i] = new Averager(this.types[i]);
            this.averager[i] = new Averager();
          }

          while (s <= e) {
            // TimeSpan buckets work like the DateTime ones with TimeSpan starts; TimeSpan.Add
            // throws OverflowException if s + w leaves TimeSpan's range.
            TimeSpan e2 = s.Add(w);
            foreach (Value v in this.values) {
              if (((TimeSpan) v.Values[by_dim]) >= s && ((TimeSpan) v.Values[by_dim]) < e2) {
                for (int i = 0; i < this.dimensions; i++) {
                  averager[i].AddValue(v.Values[i]);
                }
              }
            }
            for (int i = 0; i < this.dimensions; i++) {
              if (i != by_dim) {
                val.Values[i] = averager[i].Average;
                this.averager[i].AddValue(averager[i].Average);
              } else {
                val.Values[i] = s;
                this.averager[i].AddValue(s);
              }
            }
            newvalues.Add(val);
            val = new Value(this.dimensions);
            s = s.Add(w);
            averager = new Averager[this.dimensions];
            for (int i = 0; i < this.dimensions; i++)
            {
              averager[i] = new Averager(this.types[i]);
            }
          }
          // As in the other branches, types are left as declared, so the key column keeps its type
          // and the non-key columns hold what the bucket averagers produced.
          this.values = newvalues;

        }
        
        return true;
      }
      
      /// <summary>
      /// This method takes the values already stored in the object and splits them up on the dimension specified in by_dim.
      /// The values will have the sums and averages calculated and stored for all dimensions.
      /// </summary>
      /// <param name="by_dim">The dimension to split values by.</param>
      /// <param name="step">The step size for the new values (current implemented with DateTime and TimeSpan).</param>
      /// <returns></returns>
      public bool SumPerStep(int by_dim, object step) {
        
        // Same bounds, step checks, half-open buckets and return rules as AveragePerStep; only the
        // figure stored in non-key slots differs.
        if (by_dim >= this.dimensions || this.values.Count == 0) {
          return true;
        }
        
        List<Value> newvalues = new List<Value>();
        
        if (this.types[by_dim] == typeof(DateTime)) {
          // A DateTime key again takes a TimeSpan step, and any other mismatch returns false with
          // the set untouched.
          if (typeof(TimeSpan) != step.GetType()) {
            return false;
          }
          // As in AveragePerStep, the bounds are read before the set's averagers are reset below.
          DateTime s = (DateTime) LowValue(by_dim);
          DateTime e = (DateTime) HighValue(by_dim);
          TimeSpan w = (TimeSpan) step;
          
          Value val = new Value(this.dimensions);
          
          Averager[] averager = new Averager[this.dimensions];
          for (int i = 0; i < this.dimensions; i++)
          {
            averager[i] = new Averager(this.types[i]);
            this.averager[i] = new Averager();
          }
          
          // With DateTime keys from one day to the next and a 12-hour step, rows start at the
          // first low and 12 hours later and 24 hours later, the last holding only values that
          // equal the high.
          while (s <= e) {
            DateTime e2 = s.Add(w);
            foreach (Value v in this.values) {
              if (((DateTime) v.Values[by_dim]) >= s && ((DateTime) v.Values[by_dim]) < e2) {
                for (int i = 0; i < this.dimensions; i++) {
                  averager[i].AddValue(v.Values[i]);
                }
              }
            }
            for (int i = 0; i < this.dimensions; i++) {
              if (i != by_dim) {
                // Each non-key slot holds the bucket's Sum, and the same Sum feeds the set's
                // averager for that dimension; an empty bucket still yields a row.
                val.Values[i] = averager[i].Sum;
                this.averager[i].AddValue(averager[i].Sum);
              } else {
                val.Values[i] = s;
                this.averager[i].AddValue(s);
              }
            }
            newvalues.Add(val);
            val = new Value(this.dimensions);
            s = s.Add(w);
            averager = new Averager[this.dimensions];
            for (int i = 0; i < this.dimensions; i++)
            {
              averager[i] = new Averager(this.types[i]);
            }
          }
          // Replacing the list drops the original observations; a Copy taken beforehand still
          // holds the old list because this assigns a new list to the field.
          this.values = newvalues;
          
        } else if (this.types[by_dim] == typeof(float)) {
          if (typeof(float) != step.GetType()) {
            return false;
          }
          float s = (float) LowValue(by_dim);
          float e = (float) HighValue(by_dim);
          float w = (float) step;

          Value val = new Value(this.dimensions);

          Averager[] averager = new Averager[this.dimensions];
          for (int i = 0; i < this.dimensions; i++)
          {
            averager[i] = new Averager(this.types[i]);
            this.averager[i] = new Averager();
          }

          // Float buckets as in AveragePerStep: half-open, stepping by repeated float addition
          // until the start passes the high value.
          while (s <= e) {
            float e2 = s + w;
            foreach (Value v in this.values) {
              if (((float) v.Values[by_dim]) >= s && ((float) v.Values[by_dim]) < e2) {
                for (int i = 0; i < this.dimensions; i++) {
                  averager[i].AddValue(v.Values[i]);
                }
              }
            }
            for (int i = 0; i < this.dimensions; i++) {
              if (i != by_dim) {
                val.Values[i] = averager[i].Sum;
                this.averager[i].AddValue(averager[i].Sum);
              } else {
                val.Values[i] = s;
                this.averager[i].AddValue(s);
              }
            }
            newvalues.Add(val);
            val = new Value(this.dimensions);
            s += w;
            averager = new Averager[this.dimensions];
            for (int i = 0; i < this.dimensions; i++)
            {
              averager[i] = new Averager(this.types[i]);
            }
          }
          this.values = newvalues;

        } else if (this.types[by_dim] == typeof(int)) {
          if (typeof(int) != step.GetType()) {
            return false;
          }
          int s = (int) LowValue(by_dim);
          int e = (int) HighValue(by_dim);
          int w = (int) step;

          Value val = new Value(this.dimensions);

          Averager[] averager = new Averager[this.dimensions];
          for (int i = 0; i < this.dimensions; i++)
          {
            averager[i] = new Averager(this.types[i]);
            this.averager[i] = new Averager();
          }

          // Int buckets as in AveragePerStep, with the same overflow behaviour near int.MaxValue.
          while (s <= e) {
            int e2 = s + w;
            foreach (Value v in this.values) {
              if (((int) v.Values[by_dim]) >= s && ((int) v.Values[by_dim]) < e2) {
                for (int i = 0; i < this.dimensions; i++) {
                  averager[i].AddValue(v.Values[i]);
                }
              }
            }
            for (int i = 0; i < this.dimensions; i++) {
              if (i != by_dim) {
                val.Values[i] = averager[i].Sum;
                this.averager[i].AddValue(averager[i].Sum);
              } else {
                val.Values[i] = s;
                this.averager[i].AddValue(s);
              }
            }
            newvalues.Add(val);
            val = new Value(this.dimensions);
            s += w;
            averager = new Averager[this.dimensions];
            for (int i = 0; i < this.dimensions; i++)
            {
              averager[i] = new Averager(this.types[i]);
            }
          }
          this.values = newvalues;

        } else if (this.types[by_dim] == typeof(long)) {
          if (typeof(long) != step.GetType()) {
            return false;
          }
          long s = (long) LowValue(by_dim);
          long e = (long) HighValue(by_dim);
          long w = (long) step;

          Value val = new Value(this.dimensions);

          Averager[] averager = new Averager[this.dimensions];
          for (int i = 0; i < this.dimensions; i++)
          {
            averager[i] = new Averager(this.types[i]);
            this.averager[i] = new Averager();
          }

          // Long buckets use the same half-open test with 64-bit bounds.
          while (s <= e) {
            long e2 = s + w;
            foreach (Value v in this.values) {
              if (((long) v.Values[by_dim]) >= s && ((long) v.Values[by_dim]) < e2) {
                for (int i = 0; i < this.dimensions; i++) {
                  averager[i].AddValue(v.Values[i]);
                }
              }
            }
            for (int i = 0; i < this.dimensions; i++) {
              if (i != by_dim) {
                val.Values[i] = averager[i].Sum;
                this.averager[i].AddValue(averager[i].Sum);
              } else {
                val.Values[i] = s;
                this.averager[i].AddValue(s);
              }
            }
            newvalues.Add(val);
            val = new Value(this.dimensions);
            s += w;
            averager = new Averager[this.dimensions];
            for (int i = 0; i < this.dimensions; i++)
            {
              averager[i] = new Averager(this.types[i]);
            }
          }
          this.values = newvalues;

        } else if (this.types[by_dim] == typeof(TimeSpan)) {
          if (typeof(TimeSpan) != step.GetType()) {
            return false;
          }
          TimeSpan s = (TimeSpan) LowValue(by_dim);
          TimeSpan e = (TimeSpan) HighValue(by_dim);
          TimeSpan w = (TimeSpan) step;

          Value val = new Value(this.dimensions);

          Averager[] averager = new Averager[this.dimensions];
          for (int i = 0; i < this.dimensions; i++)
          {
            averager[i] = new Averager(this.types[i]);
            this.averager[i] = new Averager();
          }

          // TimeSpan buckets run from the low to the high TimeSpan, and Add throws
          // OverflowException if a bucket end leaves the TimeSpan range.
          while (s <= e) {
            TimeSpan e2 = s.Add(w);
            foreach (Value v in this.values) {
              if (((TimeSpan) v.Values[by_dim]) >= s && ((TimeSpan) v.Values[by_dim]) < e2) {
                for (int i = 0; i < this.dimensions; i++) {
                  averager[i].AddValue(v.Values[i]);
                }
              }
            }
            for (int i = 0; i < this.dimensions; i++) {
              if (i != by_dim) {
                val.Values[i] = averager[i].Sum;
                this.averager[i].AddValue(averager[i].Sum);
              } else {
                val.Values[i] = s;
                this.averager[i].AddValue(s);
              }
            }
            newvalues.Add(val);
            val = new Value(this.dimensions);
            s = s.Add(w);
            averager = new Averager[this.dimensions];
            for (int i = 0; i < this.dimensions; i++)
            {
              averager[i] = new Averager(this.types[i]);
            }
          }
          this.values = newvalues;

        }
        
        return true;
      }
      
      /// <summary>
      /// This method takes the values already stored in the object and splits them up on the dimension specified in by_dim.
      /// The values will have the sum calculated and stored for the specified dimension and the count for all other dimensions.
      /// </summary>
      /// <param name="by_dim">The dimension to split values by.</param>
      /// <param name="step">The step size for the new values (current implemented with DateTime and TimeSpan).</param>
      /// <returns></returns>
      public bool CountPerStep(int by_dim, object step) {
        
        // Same bounds, step checks and buckets as AveragePerStep, but each row stores in every
        // non-key slot how many original Values fell into the bucket.
        if (by_dim >= this.dimensions || this.values.Count == 0) {
          return true;
        }
        
        List<Value> newvalues = new List<Value>();
        
        if (this.types[by_dim] == typeof(DateTime)) {
          if (typeof(TimeSpan) != step.GetType()) {
            return false;
          }
          DateTime s = (DateTime) LowValue(by_dim);
          DateTime e = (DateTime) HighValue(by_dim);
          TimeSpan w = (TimeSpan) step;
          
          Value val = new Value(this.dimensions);
          
          // No per-bucket averagers are needed: counting reads only the key slot, so the non-key
          // values of the original rows are never cast.
          for (int i = 0; i < this.dimensions; i++)
          {
            this.averager[i] = new Averager();
          }
          
          while (s <= e) {
            DateTime e2 = s.Add(w);
            // count is an int, so the retyped columns hold boxed ints. With keys 1, 2, 2 and 7,
            // Low 1, High 7 and step 3, the rows are (1, 3), (4, 0) and (7, 1).
            int count = 0;
            foreach (Value v in this.values) {
              if (((DateTime) v.Values[by_dim]) >= s && ((DateTime) v.Values[by_dim]) < e2) {
                count++;
              }
            }
            // In a one-dimensional set the key is the only slot, so the count is computed but no
            // slot receives it.
            for (int i = 0; i < this.dimensions; i++) {
              if (i != by_dim) {
                val.Values[i] = count;
                this.averager[i].AddValue(count);
                // The non-key dimensions are declared int, so later reads cast the counts
                // correctly.
                SetDimensionType(i, typeof(int));
              } else {
                val.Values[i] = s;
                this.averager[i].AddValue(s);
              }
            }
            newvalues.Add(val);
            val = new Value(this.dimensions);
            s = s.Add(w);
          }
          // After this the non-key dimensions are declared int, whatever they were before, and
          // LineChart reads them as counts.
          this.values = newvalues;
          
        } else if (this.types[by_dim] == typeof(float)) {
          if (typeof(float) != step.GetType()) {
            return false;
          }
          float s = (float) LowValue(by_dim);
          float e = (float) HighValue(by_dim);
          float w = (float) step;

          Value val = new Value(this.dimensions);

          for (int i = 0; i < this.dimensions; i++)
          {
            this.averager[i] = new Averager();
          }

          // Float buckets use the same half-open test, counting keys at or above s and below s +
          // w.
          while (s <= e) {
            float e2 = s + w;
            int count = 0;
            foreach (Value v in this.values) {
              if (((float) v.Values[by_dim]) >= s && ((float) v.Values[by_dim]) < e2) {
                count++;
              }
            }
            for (int i = 0; i < this.dimensions; i++) {
              if (i != by_dim) {
                val.Values[i] = count;
                this.averager[i].AddValue(count);
                SetDimensionType(i, typeof(int));
              } else {
                val.Values[i] = s;
                this.averager[i].AddValue(s);
              }
            }
            newvalues.Add(val);
            val = new Value(this.dimensions);
            s += w;
          }
          this.values = newvalues;

        } else if (this.types[by_dim] == typeof(int)) {
          if (typeof(int) != step.GetType()) {
            return false;
          }
          int s = (int) LowValue(by_dim);
          int e = (int) HighValue(by_dim);
          int w = (int) step;

          Value val = new Value(this.dimensions);

          for (int i = 0; i < this.dimensions; i++)
          {
            this.averager[i] = new Averager();
          }

          // Int keys are counted in the same half-open buckets; near int.MaxValue s + w overflows
          // as described in AveragePerStep.
          while (s <= e) {
            int e2 = s + w;
            int count = 0;
            foreach (Value v in this.values) {
              if (((int) v.Values[by_dim]) >= s && ((int) v.Values[by_dim]) < e2) {
                count++;
              }
            }
            for (int i = 0; i < this.dimensions; i++) {
              if (i != by_dim) {
                val.Values[i] = count;
                this.averager[i].AddValue(count);
                SetDimensionType(i, typeof(int));
              } else {
                val.Values[i] = s;
                this.averager[i].AddValue(s);
              }
            }
            newvalues.Add(val);
            val = new Value(this.dimensions);
            s += w;
          }
          this.values = newvalues;

        } else if (this.types[by_dim] == typeof(long)) {
          if (typeof(long) != step.GetType()) {
            return false;
          }
          long s = (long) LowValue(by_dim);
          long e = (long) HighValue(by_dim);
          long w = (long) step;

          Value val = new Value(this.dimensions);

          for (int i = 0; i < this.dimensions; i++)
          {
            this.averager[i] = new Averager();
          }

          // Long keys are counted with the same half-open test and 64-bit bounds.
          while (s <= e) {
            long e2 = s + w;
            int count = 0;
            foreach (Value v in this.values) {
              if (((long) v.Values[by_dim]) >= s && ((long) v.Values[by_dim]) < e2) {
                count++;
              }
            }
            for (int i = 0; i < this.dimensions; i++) {
              if (i != by_dim) {
                val.Values[i] = count;
                this.averager[i].AddValue(count);
                SetDimensionType(i, typeof(int));
              } else {
                val.Values[i] = s;
                this.averager[i].AddValue(s);
              }
            }
            newvalues.Add(val);
            val = new Value(this.dimensions);
            s += w;
          }
          this.values = newvalues;

        } else if (this.types[by_dim] == typeof(TimeSpan)) {
          if (typeof(TimeSpan) != step.GetType()) {
            return false;
          }
          TimeSpan s = (TimeSpan) LowValue(by_dim);
          TimeSpan e = (TimeSpan) HighValue(by_dim);
          TimeSpan w = (TimeSpan) step;

          Value val = new Value(this.dimensions);

          for (int i = 0; i < this.dimensions; i++)
          {
            this.averager[i] = new Averager();
          }

          // TimeSpan keys are counted per bucket; TimeSpan.Add throws OverflowException past the
          // TimeSpan range.
          while (s <= e) {
            TimeSpan e2 = s.Add(w);
            int count = 0;
            foreach (Value v in this.values) {
              if (((TimeSpan) v.Values[by_dim]) >= s && ((TimeSpan) v.Values[by_dim]) < e2) {
                count++;
              }
            }
            for (int i = 0; i < this.dimensions; i++) {
              if (i != by_dim) {
                val.Values[i] = count;
                this.averager[i].AddValue(count);
                SetDimensionType(i, typeof(int));
              } else {
                val.Values[i] = s;
                this.averager[i].AddValue(s);
              }
            }
            newvalues.Add(val);
            val = new Value(this.dimensions);
            s = s.Add(w);
          }
          this.values = newvalues;

        }
        
        return true;
      }
      
      /// <summary>
      /// If a ValueSets object has more than one demension, then this method can be used to split the values by more than one dimension.
      /// </summary>
      /// <param name="by_first_dim"></param>
      /// <param name="by_second_dim"></param>
      /// <param name="step_first"></param>
      /// <param name="step_second"></param>
      public void AveragePerStep(int by_first_dim, int by_second_dim, object step_first, object step_second) {
      }
      
    }
    
    /// <summary>
    /// This interface represents the most basic common functionality of all types of charts in this graph class.
    /// </summary>
    public interface Chart {
      
      /// <summary>
      /// Fixed by each implementation; LineChart always reports ChartTypes.LineChart.
      /// </summary>
      ChartTypes Type
      {
        get;
      }
      
      /// <summary>
      /// The data set to draw; LineChart reads it anew each time its image is produced.
      /// </summary>
      ValueSets Values
      {
        get;
        set;
      }
      
      /// <summary>
      /// LineChart builds a new image on every read of this property.
      /// </summary>
      Image ChartImage
      {
        get;
      }
      
      int Width
      {
        get; set;
      }
      
      int Height
      {
        get; set;
      }
      
      /// <summary>
      /// LineChart keeps Width, Height and Size in one field, so setting either side changes Size.
      /// </summary>
      Size Size
      {
        get; set;
      }
      
      int BorderHeight
      {
        get; set;
      }
      
      int BorderWidth
      {
        get; set;
      }
      
      /// <summary>
      /// In LineChart an empty rectangle means the whole image is the plotting area.
      /// </summary>
      Rectangle ChartRegion
      {
        get; set;
      }
      
      bool ShowScales
      {
        get; set;
      }
      
      Color ScaleColor
      {
        get; set;
      }
      
      float ScaleWidth
      {
        get; set;
      }
      
      /// <summary>
      /// In LineChart this is a tick count when ScaleStepsAbsolute is true and a tick spacing in
      /// pixels when it is false.
      /// </summary>
      float ScaleSteps
      {
        get; set;
      }
      
      bool ScaleStepsAbsolute
      {
        get; set;
      }
      
      bool ShowScaleDescriptions
      {
        get; set;
      }
      
      bool ShowDescriptions
      {
        get; set;
      }
      
      bool ShowVerticalHelpLines
      {
        get; set;
      }
      
      bool ShowHorizontalHelpLines
      {
        get; set;
      }
      
    }
    
    /// <summary>
    /// This enum represents the different types of charts, that are implemented in this class.
    /// </summary>
    public enum ChartTypes
    {
      /// <summary>
      /// Each chart class reports one of these through its Type property.
      /// </summary>
      BlockChart, LineChart, PieChart, SpectrumChart
    }
    
    /// <summary>
    /// Please ignore this!
    /// </summary>
    public class LineChart : Chart {
      
      /// <summary>
      /// <b>Use this class only in conjunction with 1D or 2D ValueSets Objects.</b>
      /// The ValueSets Object should contain Values of DateTime.
      /// </summary>
      public LineChart () {
      }
      
      public ChartTypes Type
      {
        get
        {
          return ChartTypes.LineChart;
        }
      }
      
      /// <summary>
      /// Null until assigned. GenerateImage reads it without a check, so Values must be set before
      /// ChartImage is read; GetValueFromCoord and the public GetScaleFactor check for null first.
      /// </summary>
      ValueSets values;
      
      public ValueSets Values
      {
        get
        {
          return this.values;
        }
        set
        {
          this.values = value;
        }
      }
      
      /// <summary>
      /// Draws a fresh bitmap on each read. The chart keeps no reference to it, so the caller owns
      /// the returned image and its disposal.
      /// </summary>
      public Image ChartImage
      {
        get
        {
          return GenerateImage();
        }
      }
      
      /// <summary>
      /// The default image is 100 by 100 pixels; Width, Height and Size all read and write this one
      /// value.
      /// </summary>
      Size size = new Size(100,100);
      
      public int Width {
        get
        {
          return this.size.Width;
        }
        set
        {
          // Size is a struct, so a new one is built with the other side kept.
          this.size = new Size(value, this.size.Height);
        }
      }
      
      public int Height {
        get
        {
          return this.size.Height;
        }
        set
        {
          this.size = new Size(this.size.Width, value);
        }
      }
      
      public Size Size
      {
        get
        {
          return this.size;
        }
        set
        {
          this.size = value;
        }
      }
      
      int border_height = 0;
      
      public int BorderHeight
      {
        get
        {
          return border_height;
        }
        set
        {
          this.border_height = value;
        }
      }
      
      int border_width = 0;
      
      public int BorderWidth
      {
        get
        {
          return border_width;
        }
        set
        {
          this.border_width = value;
        }
      }
      
      /// <summary>
      /// The default empty rectangle makes the whole image the plotting area. Any other value is
      /// used as given, with labels and ticks drawn outside it in the remaining margin.
      /// </summary>
      Rectangle chart_region = new Rectangle();
      
      public Rectangle ChartRegion
      {
        get
        {
          return this.chart_region;
        }
        set
        {
          this.chart_region = value;
        }
      }
      
      bool show_scales = false;
      
      public bool ShowScales
      {
        get
        {
          return this.show_scales;
        }
        set
        {
          this.show_scales = value;
        }
      }
      
      bool show_scale_descriptions = false;
      
      public bool ShowScaleDescriptions
      {
        get
        {
          return this.show_scale_descriptions;
        }
        set
        {
          this.show_scale_descriptions = value;
        }
      }
      
      bool show_descriptions = false;
      
      public bool ShowDescriptions
      {
        get
        {
          return this.show_descriptions;
        }
        set
        {
          this.show_descriptions = value;
        }
      }
      
      bool show_vertical_help_lines = false;
      
      public bool ShowVerticalHelpLines
      {
        get
        {
          return this.show_vertical_help_lines;
        }
        set
        {
          this.show_vertical_help_lines = value;
        }
      }
      
      bool show_horizontal_help_lines = false;
      
      public bool ShowHorizontalHelpLines
      {
        get
        {
          return this.show_horizontal_help_lines;
        }
        set
        {
          this.show_horizontal_help_lines = value;
        }
      }
      
      /// <summary>
      /// Colour of the axes, ticks and dotted grid lines; labels are drawn in white whatever this
      /// is set to.
      /// </summary>
      Color scale_color = Color.White;
      
      public Color ScaleColor
      {
        get
        {
          return this.scale_color;
        }
        set
        {
          this.scale_color = value;
        }
      }
      
      /// <summary>
      /// Pen width of the axes and ticks; the dotted grid lines use a quarter of it.
      /// </summary>
      float scale_width = 1.0f;
      
      public float ScaleWidth
      {
        get
        {
          return this.scale_width;
        }
        set
        {
          this.scale_width = value;
        }
      }
      
      /// <summary>
      /// Read as a tick count when scale_steps_absolute is true, giving 10 ticks per axis by
      /// default, or as a spacing in pixels when false. In the second case it divides the region
      /// size and must be above zero.
      /// </summary>
      float scale_steps = 10;
      
      public float ScaleSteps
      {
        get
        {
          return this.scale_steps;
        }
        set
        {
          this.scale_steps = value;
        }
      }
      
      /// <summary>
      /// True by default: ticks come from dividing the region into scale_steps parts and carry
      /// value labels, while false spaces unlabelled ticks scale_steps pixels apart.
      /// </summary>
      bool scale_steps_absolute = true;
      
      public bool ScaleStepsAbsolute
      {
        get
        {
          return this.scale_steps_absolute;
        }
        set
        {
          this.scale_steps_absolute = value;
        }
      }
      
      /// <summary>
      /// Pen width of the data line and the reach in pixels of the blending pass. It is truncated
      /// to int for tick marks, which extend 2 × (int) line_width pixels to each side of an axis.
      /// </summary>
      float line_width = 1.0f;
      
      public float LineWidth
      {
        get
        {
          return this.line_width;
        }
        set
        {
          this.line_width = value;
        }
      }
      
      /// <summary>
      /// Alpha 30 makes the pen line faint; the blending pass then paints the data points
      /// themselves at alpha 240 using this colour's RGB.
      /// </summary>
      Color line_color = Color.FromArgb(30, Color.ForestGreen);
      
      public Color LineColor
      {
        get
        {
          return this.line_color;
        }
        set
        {
          this.line_color = value;
        }
      }
      
      bool fill_bottom = false;
      
      public bool FillBottom
      {
        get
        {
          return this.fill_bottom;
        }
        set
        {
          this.fill_bottom = value;
        }
      }
      
      Color bottom_color = Color.FromArgb(128, Color.LightGreen);
      
      public Color BottomColor
      {
        get
        {
          return this.bottom_color;
        }
        set
        {
          this.bottom_color = value;
        }
      }
      
      bool fill_top = false;
      
      public bool FillTop
      {
        get
        {
          return this.fill_top;
        }
        set
        {
          this.fill_top = value;
        }
      }
      
      Color top_color = Color.FromArgb(22, Color.LightCoral);
      
      public Color TopColor
      {
        get
        {
          return this.top_color;
        }
        set
        {
          this.top_color = value;
        }
      }
      
      /// <summary>
      /// Renders the set in layers: labels, axes and ticks first, then the data line through the
      /// value points, a per-pixel pass that thickens those points, and last a translucent gradient
      /// polygon under the line. The drawing objects are disposed at the end and the bitmap is
      /// returned.
      /// </summary>
      private Image GenerateImage() {
        Bitmap bmp = new Bitmap(this.size.Width, this.size.Height);
        // Only valid, non-empty, one- or two-dimensional sets are drawn; anything else returns the
        // blank bitmap of the configured size.
        if ((this.values.Dimensions != 2 && this.values.Dimensions != 1) ||
            !this.values.IsValid || this.values.Values.Count == 0) {
          return (Image) bmp;
        }

        Graphics g = Graphics.FromImage(bmp);
        // HighQuality smoothing anti-aliases lines, so the edge pixels of each line blend with
        // what lies beneath them.
        g.SmoothingMode = SmoothingMode.HighQuality;
        
        Brush brush_clear = new SolidBrush(Color.FromArgb(0, 0, 0, 0));
        g.FillRectangle(brush_clear,
                        new Rectangle(new Point(0, 0), this.size));
        
        // The plotting rectangle is chart_region when set, else the whole image; ticks, grid lines
        // and points are placed relative to it.
        Rectangle r = new Rectangle(0, 0, this.size.Width, this.size.Height);
        if (! this.chart_region.IsEmpty) {
          r = this.chart_region;
        }
        
        Brush brush_white = new SolidBrush(Color.White);
        
        g.TextRenderingHint = TextRenderingHint.AntiAlias;
        Font font_small = new Font( "Arial", 10, FontStyle.Regular );
        // The x-axis label is centred under the region and sits 2 pixels above the image's bottom
        // edge.
        // A one-dimensional set plots its Values by index along the x axis and its only dimension
        // up the y axis, so the x axis has no description there.
        int y_dim = this.values.Dimensions - 1;
        string x_description = y_dim == 1 ? this.values.DimensionDescriptions[0] : "";
        SizeF strSize = g.MeasureString(x_description,font_small);
        g.DrawString(x_description, font_small, brush_white, r.Left + (r.Width - strSize.Width) / 2.0f, this.size.Height - strSize.Height - 2);
        strSize = g.MeasureString(this.values.DimensionDescriptions[y_dim],font_small);
        g.ResetTransform();
        // Moving the origin to x = 2 and rotating by −90 degrees makes the text run upward, and
        // the offset centres it on the region. With Bottom 180, Height 160 and a label 40 pixels
        // long, the origin sits at y = 120 and the text ends at y = 80, around the centre at 100.
        g.TranslateTransform(2, r.Bottom - (r.Height - strSize.Width) / 2.0f);
        g.RotateTransform(-90);
        g.DrawString(this.values.DimensionDescriptions[y_dim], font_small, brush_white, 0, 0);
        // Reset so that the remaining drawing uses plain image coordinates.
        g.ResetTransform();
        
        Pen pen = new Pen(this.scale_color, this.scale_width);
        // Grid lines use a quarter of the axis width, dotted with round caps so they stay light.
        Pen pen2 = new Pen(this.scale_color, this.scale_width / 4.0f);
        pen2.DashStyle = DashStyle.Dot;
        pen2.DashCap = DashCap.Round;
        // The axes are the left and bottom edges of the region.
        g.DrawLine(pen, new Point(r.Left, r.Bottom), new Point(r.Left, r.Top));
        g.DrawLine(pen, new Point(r.Left, r.Bottom), new Point(r.Right, r.Bottom));
        
        // define scales ...
        if (scale_steps_absolute) {
          // With a width of 300 and 10 steps, dist is 30 and ticks fall at Left + 30 through Left
          // + 300. The first tick sits one step in, so none lies on the y axis itself.
          float dist = r.Width / this.scale_steps;
          float pos = r.Left;
          for (int i = 0; i < (int) this.scale_steps; i++) {
            pos += dist;
            g.DrawLine(pen, new Point((int) pos, r.Bottom - (int) line_width * 2),
                       new Point((int) pos, r.Bottom + (int) line_width * 2));
            g.DrawLine(pen2, new Point((int) pos, r.Top - (int) line_width * 2),
                       new Point((int) pos, r.Bottom + (int) line_width * 2));
            // show values for scales ....
            string str = GetValueFromCoord(0, (int) pos, GetScaleFactor(0)).ToString();
            // Labels longer than six characters are cut to their first five, while a label of
            // exactly six characters is kept whole.
            if (str.Length > 6) {
              str = str.Substring(0, 5);
            }
            // The label is centred under its tick, 4 pixels below the x axis.
            SizeF strSize2 = g.MeasureString(str, font_small);
            g.DrawString(str, font_small, brush_white, (int) (pos - (strSize2.Width / 2)),
                         r.Bottom + 4);
          }
          
          // The same division on the y axis, counted upward from the bottom. Labels are
          // right-aligned 4 pixels left of the axis and vertically centred on their tick.
          dist = r.Height / this.scale_steps;
          float pos2 = r.Bottom;
          for (int i = 0; i < (int) this.scale_steps; i++) {
            pos2 -= dist;
            g.DrawLine(pen, new Point(r.Left - (int) line_width * 2, (int) pos2),
                       new Point(r.Left + (int) line_width * 2, (int) pos2));
            g.DrawLine(pen2, new Point(r.Left - (int) line_width * 2, (int) pos2),
                       new Point(r.Right - (int) line_width * 2, (int) pos2));
            // Axis 1 maps the pixel row back to a value through the y scale factor; in a
            // one-dimensional set this reads the only dimension.
            string str = GetValueFromCoord(1, (int) pos2, GetScaleFactor(1)).ToString();
            if (str.Length > 6) {
              str = str.Substring(0, 5);
            }
            SizeF strsize2 = g.MeasureString(str, font_small);
            g.DrawString(str, font_small, brush_white, (int) (r.Left - 4 - strsize2.Width),
                         (int) (pos2 - (strsize2.Height / 2)));
          }
          // .. or use absolute values
        } else {
          // Here scale_steps is a spacing: a 300-pixel width with a spacing of 25 gives 12 ticks
          // at Left + 25 through Left + 300, with no labels.
          int scalesize = (int) (r.Width / this.scale_steps);
          float pos = r.Left;
          for (int i = 0; i < scalesize; i++) {
            pos += this.scale_steps;
            g.DrawLine(pen, new Point((int) pos, r.Bottom - (int) line_width * 2), new Point((int) pos, r.Bottom + (int) line_width * 2));
            g.DrawLine(pen2, new Point((int) pos, r.Top - (int) line_width * 2), new Point((int) pos, r.Bottom + (int) line_width * 2));
          }
          scalesize = (int) (r.Height / this.scale_steps);
          float pos2 = r.Bottom;
          for (int i = 0; i < scalesize; i++) {
            pos2 -= this.scale_steps;
            g.DrawLine(pen, new Point(r.Left - (int) line_width * 2, (int) pos2), new Point(r.Left + (int) line_width * 2, (int) pos2));
            g.DrawLine(pen2, new Point(r.Left - (int) line_width * 2, (int) pos2), new Point(r.Right - (int) line_width * 2, (int) pos2));
          }
        }
        
        int valsize = this.values.Values.Count;
        float scale_x = 0;
        float scale_y = 0;
        // A two-dimensional set spreads dimension 0 over the width and dimension 1 over the
        // height. A one-dimensional set gives each Value an equal share of the width by index, so
        // 50 Values in 200 pixels sit 4 pixels apart.
        if (this.values.Dimensions == 2 && this.values.IsValid) {
          scale_x = GetScaleFactor(0, r.Width);
          scale_y = GetScaleFactor(1, r.Height);
        } else if (this.values.Dimensions == 1 && this.values.IsValid) {
          scale_x = 1.0f / ((float) valsize / (float) r.Width);
          scale_y = GetScaleFactor(0, r.Height);
        }
        
        Point[] points;
        // Two extra points pin the line to the bottom-left and bottom-right corners of the region,
        // so the line starts and ends on the x axis and the fill polygon closes along it.
        points = new Point[valsize + 2];
        points[0] = new Point(r.X, r.Bottom);
        // Points follow list order, not the x values: a two-dimensional set sorted by dimension 0
        // draws left to right, while an unsorted one can double back.
        for (int i = 0; i < valsize; i++) {
          int tmpx = 0;
          int tmpy = 0;
          if (this.values.Dimensions == 2 && this.values.IsValid) {
            // GetCoord returns an offset from the floor in pixels. x is added to the left edge and
            // y subtracted from the bottom because pixel rows grow downward. For an int y with
            // floor 0, factor 2 and value 15, the point sits 30 pixels above the bottom.
            tmpx = r.X + this.GetCoord(0, this.values.Values[i].Values[0], this.values.Types[0], scale_x);
            tmpy = r.Bottom - this.GetCoord(1, this.values.Values[i].Values[1], this.values.Types[1], scale_y);
          } else if (this.values.Dimensions == 1 && this.values.IsValid) {
            // Index times the per-Value width, truncated to a pixel; the first Value lands on the
            // left edge.
            tmpx = r.X + (int) (i * scale_x);
            tmpy = r.Bottom - this.GetCoord(0, this.values.Values[i].Values[0], this.values.Types[0], scale_y);
          }
          points[i + 1] = new Point(tmpx, tmpy);
        }
        points[valsize + 1] = new Point(r.Right, r.Bottom);
        
        Pen line_pen = new Pen(this.line_color, this.line_width);
        // The polyline includes the anchors, so it rises from the bottom-left corner to the first
        // point and falls from the last point to the bottom-right corner.
        g.DrawLines(line_pen, points);
        
        // draw the line in bold in order to make it more visable ...

        int line_alpha = 240;

        // First pass over the data points, anchors excluded: each point pixel inside the image
        // becomes the channel-wise average of the line colour and the pixel already there, written
        // with alpha 240. ForestGreen (34, 139, 34) over a black pixel gives (17, 69, 17).
        for (int i = 1; i < points.Length - 1; i++) {
          Point p0 = points[i];
          int x = p0.X;
          int y = p0.Y;
          // The bounds test uses the whole image, not the region, so points outside the region but
          // inside the image are still blended.
          if (y >= 0 && y < this.size.Height && x >= 0 && x < this.size.Width) {
            Color c = bmp.GetPixel(x, y);
            Color n = Color.FromArgb(line_alpha, (this.line_color.R + c.R) / 2, (this.line_color.G + c.G) / 2, (this.line_color.B + c.B) / 2);
            bmp.SetPixel(x, y, n);
          }
        }
        
        // w runs over the whole numbers below line_width: 1.0 gives only w = 0, and 2.5 gives 0, 1
        // and 2. Each round blends the pixels w to the right, left, below and above every point,
        // forming a plus shape. At w = 0 all four hit the point itself, so its colour moves closer
        // to the line colour each time.
        for (int w = 0; w < this.line_width; w++) {
          for (int i = 1; i < points.Length - 1; i++) {
            Point p0 = points[i];
            int x = p0.X + w;
            int y = p0.Y;
            if (y >= 0 && y < this.size.Height && x >= 0 && x < this.size.Width) {
              Color c = bmp.GetPixel(x, y);
              Color n = Color.FromArgb(line_alpha, (this.line_color.R + c.R) / 2, (this.line_color.G + c.G) / 2, (this.line_color.B + c.B) / 2);
              bmp.SetPixel(x, y, n);
            }
          }
          for (int i = 1; i < points.Length - 1; i++) {
            Point p0 = points[i];
            int x = p0.X - w;
            int y = p0.Y;
            if (y >= 0 && y < this.size.Height && x >= 0 && x < this.size.Width) {
              Color c = bmp.GetPixel(x, y);
              Color n = Color.FromArgb(line_alpha, (this.line_color.R + c.R) / 2, (this.line_color.G + c.G) / 2, (this.line_color.B + c.B) / 2);
              bmp.SetPixel(x, y, n);
            }
          }
          for (int i = 1; i < points.Length - 1; i++) {
            Point p0 = points[i];
            int x = p0.X;
            int y = p0.Y + w;
            if (y >= 0 && y < this.size.Height && x >= 0 && x < this.size.Width) {
              Color c = bmp.GetPixel(x, y);
              Color n = Color.FromArgb(line_alpha, (this.line_color.R + c.R) / 2, (this.line_color.G + c.G) / 2, (this.line_color.B + c.B) / 2);
              bmp.SetPixel(x, y, n);
            }
          }
          for (int i = 1; i < points.Length - 1; i++) {
            Point p0 = points[i];
            int x = p0.X;
            int y = p0.Y - w;
            if (y >= 0 && y < this.size.Height && x >= 0 && x < this.size.Width) {
              Color c = bmp.GetPixel(x, y);
              Color n = Color.FromArgb(line_alpha, (this.line_color.R + c.R) / 2, (this.line_color.G + c.G) / 2, (this.line_color.B + c.B) / 2);
              bmp.SetPixel(x, y, n);
            }
          }
        }
        
        // Drawn last, so the gradient lies over the line, the grid and the blended pixels inside
        // the polygon at alpha 180. Its colour runs from yellow-green at the region's top to green
        // at its bottom, whatever the line colour is.
        Brush brush_fill = new System.Drawing.Drawing2D.LinearGradientBrush(new Point(this.size.Width / 2, r.Top),
                                                                            new Point(this.size.Width / 2, r.Bottom),
                                                                            Color.FromArgb(180, Color.GreenYellow),
                                                                            Color.FromArgb(180, Color.Green));
        g.FillPolygon(brush_fill, points);
        
        // The drawing objects hold GDI handles, so they are released once the image is drawn.
        brush_fill.Dispose();
        line_pen.Dispose();
        pen2.Dispose();
        pen.Dispose();
        font_small.Dispose();
        brush_white.Dispose();
        brush_clear.Dispose();
        g.Dispose();
        return bmp;
      }
      
      /// <summary>
      /// Converts a value to a pixel offset from the region's edge as (value − floor) ×
      /// scale_factor, truncated toward zero. DateTime and TimeSpan use their ticks. A type outside
      /// the five gives 0, which places the point on the axis.
      /// </summary>
      private int GetCoord(int dimension, object value, Type value_type,
                           float scale_factor) {
        
        // For dimension 0 the floor is the low value, so the leftmost point sits on the y axis;
        // GetFloor gives the rule for higher dimensions.
        float floor = this.GetFloor(dimension);
        
        if (value_type == typeof(DateTime)) {
          float r_value = 0;
          // The product is formed in float before truncation; a value below the floor gives a
          // negative offset, placing the point left of or below the region.
          r_value = ((DateTime) value).Ticks * scale_factor + - (floor * scale_factor);
          return (int) r_value;
        } else if (value_type == typeof(float)) {
          float r_value = 0;
          r_value = ((float) value) * scale_factor + - (floor * scale_factor);
          return (int) r_value;
        } else if (value_type == typeof(int)) {
          float r_value = 0;
          r_value = ((int) value) * scale_factor + - (floor * scale_factor);
          return (int) r_value;
        } else if (value_type == typeof(long)) {
          float r_value = 0;
          r_value = ((long) value) * scale_factor + - (floor * scale_factor);
          return (int) r_value;
        } else if (value_type == typeof(TimeSpan)) {
          float r_value = 0;
          r_value = ((TimeSpan) value).Ticks * scale_factor + - (floor * scale_factor);
          return (int) r_value;
        }
        
        return 0;
      }
      
      /// <summary>
      /// Inverse of GetCoord, used for axis labels: turns a pixel column (dimension 0) or row
      /// (dimension 1) into a value of the plotted dimension's type, using the same region, floor
      /// and scale factor. Returns null when no set is attached or the type is outside the five.
      /// </summary>
      public object GetValueFromCoord(int dimension, int coord, float scale_factor) {
        
        if (this.values == null) {
          return null;
        }
        
        // The region must match the one GenerateImage used, or labels drift from their ticks; both
        // take chart_region when it is not empty.
        Rectangle r = new Rectangle(0, 0, this.size.Width, this.size.Height);
        if (! this.chart_region.IsEmpty) {
          r = this.chart_region;
        }
        
        // Dimension 0 is the x axis and dimension 1 the y axis. A one-dimensional set plots its
        // Values by index along the x axis and its only dimension up the y axis.
        int axis = dimension;
        if (this.values.Dimensions == 1) {
          if (axis == 0) {
            // In a one-dimensional set the x axis counts Values, so the column becomes an index:
            // with Left 20, factor 4 and column 120, the label is 25.
            return (int) ((coord - r.Left) / scale_factor);
          }
          dimension = 0;
        }
        float floor = this.GetFloor(dimension);
        
        if (this.values.Types[dimension] == typeof(DateTime)) {
          float val = 0f;
          // The x axis is measured from the left edge and the y axis upward from the bottom. Any
          // other axis leaves val at 0 and returns the floor type's zero-based value.
          if (axis == 0) {
            // Left 20, column 80, factor 2 and floor 100 give 130.
            val = (coord - r.Left) / scale_factor + floor;
          } else if (axis == 1) {
            // Bottom 220, row 160, factor 2 and floor 0 give 30.
            val = (r.Bottom - coord) / scale_factor + floor;
          }
          // Ticks pass through float, which keeps 24 bits of mantissa. Near present-day tick
          // counts neighbouring floats lie 2^36 ticks apart, just under two hours, so time labels
          // come out rounded to that grain.
          DateTime dt = new DateTime((long) val);
          return dt;
        } else if (this.values.Types[dimension] == typeof(float)) {
          float val = 0f;
          if (axis == 0) {
            val = (coord - r.Left) / scale_factor + floor;
          } else if (axis == 1) {
            val = (r.Bottom - coord) / scale_factor + floor;
          }
          return (float) val;
        } else if (this.values.Types[dimension] == typeof(int)) {
          float val = 0f;
          if (axis == 0) {
            val = (coord - r.Left) / scale_factor + floor;
          } else if (axis == 1) {
            val = (r.Bottom - coord) / scale_factor + floor;
          }
          // The cast truncates toward zero, so a computed 29.9 becomes the label 29.
          return (int) val;
        } else if (this.values.Types[dimension] == typeof(long)) {
          float val = 0f;
          if (axis == 0) {
            val = (coord - r.Left) / scale_factor + floor;
          } else if (axis == 1) {
            val = (r.Bottom - coord) / scale_factor + floor;
          }
          return (long) val;
        } else if (this.values.Types[dimension] == typeof(TimeSpan)) {
          float val = 0f;
          if (axis == 0) {
            val = (coord - r.Left) / scale_factor + floor;
          } else if (axis == 1) {
            val = (r.Bottom - coord) / scale_factor + floor;
          }
          TimeSpan ts = new TimeSpan((long) val);
          return ts;
        }
        
        return null;
      }
      
      /// <summary>
      /// Pixels per unit of the dimension: max divided by its span, so a span of 50 over 200 pixels
      /// gives 4. A zero span, such as dimension 0 with all values equal, returns 1 instead of
      /// dividing by zero.
      /// </summary>
      private float GetScaleFactor(int dimension, float max) {
        if (this.values.Types[dimension] == typeof(DateTime)) {
          float dist = GetDistance(dimension);
          if (dist == 0) {
            return 1f;
          }
          float factor = 1f / ((float) dist / max);
          return factor;
        } else if (this.values.Types[dimension] == typeof(float)) {
          float dist = GetDistance(dimension);
          if (dist == 0) {
            return 1f;
          }
          float factor = 1f / ((float) dist / max);
          return factor;
        } else if (this.values.Types[dimension] == typeof(int)) {
          float dist = GetDistance(dimension);
          if (dist == 0) {
            return 1f;
          }
          float factor = 1f / ((float) dist / max);
          return factor;
        } else if (this.values.Types[dimension] == typeof(long)) {
          float dist = GetDistance(dimension);
          if (dist == 0) {
            return 1f;
          }
          float factor = 1f / ((float) dist / max);
          return factor;
        } else if (this.values.Types[dimension] == typeof(TimeSpan)) {
          float dist = GetDistance(dimension);
          if (dist == 0) {
            return 1f;
          }
          float factor = 1f / ((float) dist / max);
          return factor;
        }
        return 1f;
      }
      
      /// <summary>
      /// Public form used for tick labels: recomputes the region and the factors GenerateImage uses
      /// and returns the one for axis 0 or 1. It returns 1 when no set is attached, when the set is
      /// invalid or not one- or two-dimensional, or when the axis is neither 0 nor 1.
      /// </summary>
      public float GetScaleFactor(int dimension) {
        Rectangle r = new Rectangle(0, 0, this.size.Width, this.size.Height);
        if (! this.chart_region.IsEmpty) {
          r = this.chart_region;
        }
        float scale_x = 1.0f;
        float scale_y = 1.0f;
        if (this.values != null && this.values.Dimensions == 2 && this.values.IsValid) {
          scale_x = GetScaleFactor(0, r.Width);
          scale_y = GetScaleFactor(1, r.Height);
        } else if (this.values != null && this.values.Dimensions == 1 && this.values.IsValid) {
          scale_x = 1.0f / ((float) this.values.Values.Count / (float) r.Width);
          scale_y = GetScaleFactor(0, r.Height);
        }
        if (dimension == 0) {
          return scale_x;
        } else if (dimension == 1) {
          return scale_y;
        }
        return 1.0f;
      }
      
      /// <summary>
      /// Value that maps to offset 0. For dimension 0 it is the low value; above dimension 0 a
      /// positive low is replaced by 0, so y values from 40 to 90 plot from zero while a low of −20
      /// stays −20. In a one-dimensional set the plotted dimension is 0, so its y axis starts at
      /// the low value instead.
      /// </summary>
      private float GetFloor(int dimension) {
        
        if (this.values.Types[dimension] == typeof(DateTime)) {
          // DateTime ticks are positive for any date after DateTime.MinValue, so above dimension 0
          // a DateTime floor is always 0.
          float val = ((DateTime) this.values.LowValue(dimension)).Ticks;
          if (val > 0 && dimension > 0) {
            val = 0;
          }
          return val;
        } else if (this.values.Types[dimension] == typeof(float)) {
          float val = (float) this.values.LowValue(dimension);
          if (val > 0 && dimension > 0) {
            val = 0;
          }
          return val;
        } else if (this.values.Types[dimension] == typeof(int)) {
          float val = (int) this.values.LowValue(dimension);
          if (val > 0 && dimension > 0) {
            val = 0;
          }
          return val;
        } else if (this.values.Types[dimension] == typeof(long)) {
          float val = (long) this.values.LowValue(dimension);
          if (val > 0 && dimension > 0) {
            val = 0;
          }
          return val;
        } else if (this.values.Types[dimension] == typeof(TimeSpan)) {
          float val = ((TimeSpan) this.values.LowValue(dimension)).Ticks;
          if (val > 0 && dimension > 0) {
            val = 0;
          }
          return val;
        }
        
        return 0;
      }
      
      private float GetCeiling(int dimension) {
        if (this.values.Types[dimension] == typeof(DateTime)) {
          float val = ((DateTime) this.values.HighValue(dimension)).Ticks;
          return val;
        } else if (this.values.Types[dimension] == typeof(float)) {
          float val = (float) this.values.HighValue(dimension);
          return val;
        } else if (this.values.Types[dimension] == typeof(int)) {
          float val = (int) this.values.HighValue(dimension);
          return val;
        } else if (this.values.Types[dimension] == typeof(long)) {
          float val = (long) this.values.HighValue(dimension);
          return val;
        } else if (this.values.Types[dimension] == typeof(TimeSpan)) {
          float val = ((TimeSpan) this.values.HighValue(dimension)).Ticks;
          return val;
        }
        
        return 0;
      }
      
      /// <summary>
      /// Span the axis must cover, matching GetFloor: High − Low for dimension 0 or for a negative
      /// low, and High alone above dimension 0 when the low is at least 0. For an int dimension 1
      /// with Low 40 and High 90 the span is 90; with Low −20 and High 50 it is 70.
      /// </summary>
      private float GetDistance(int dimension) {
        if (this.values.Types[dimension] == typeof(DateTime)) {
          float dist = ((DateTime) this.values.HighValue(dimension)).Ticks - ((DateTime) this.values.LowValue(dimension)).Ticks;
          // Above dimension 0 the floor is lowered to 0 unless the low is negative, and the range
          // then runs from 0 to High, as for the number types. DateTime ticks are never negative.
          if (dimension > 0) {
            dist = ((DateTime) this.values.HighValue(dimension)).Ticks;
          }
          return dist;
        } else if (this.values.Types[dimension] == typeof(float)) {
          float dist = (float) this.values.HighValue(dimension) - (float) this.values.LowValue(dimension);
          if ((float) this.values.LowValue(dimension) >= 0 && dimension > 0) {
            dist = (float) this.values.HighValue(dimension);
          }
          return dist;
        } else if (this.values.Types[dimension] == typeof(int)) {
          // The int subtraction happens before the float conversion, so High − Low can wrap when
          // the two lie near opposite ends of the int range.
          float dist = (int) this.values.HighValue(dimension) - (int) this.values.LowValue(dimension);
          if ((int) this.values.LowValue(dimension) >= 0 && dimension > 0) {
            dist = (int) this.values.HighValue(dimension);
          }
          return dist;
        } else if (this.values.Types[dimension] == typeof(long)) {
          float dist = (long) this.values.HighValue(dimension) - (long) this.values.LowValue(dimension);
          if ((long) this.values.LowValue(dimension) >= 0 && dimension > 0) {
            dist = (long) this.values.HighValue(dimension);
          }
          return dist;
        } else if (this.values.Types[dimension] == typeof(TimeSpan)) {
          float dist = ((TimeSpan) this.values.HighValue(dimension)).Ticks - ((TimeSpan) this.values.LowValue(dimension)).Ticks;
          if (((TimeSpan) this.values.LowValue(dimension)).Ticks >= 0 && dimension > 0) {
            dist = ((TimeSpan) this.values.HighValue(dimension)).Ticks;
          }
          return dist;
        }
        
        return 0;
      }
      
    }
    
    /// <summary>
    /// Please ignore this!
    /// </summary>
    public class PieChart : Chart {
      public ChartTypes Type
      {
        get
        {
          throw new Exception("The method or operation is not implemented.");
        }
      }
      
      public ValueSets Values
      {
        get
        {
          throw new Exception("The method or operation is not implemented.");
        }
        set
        {
          throw new Exception("The method or operation is not implemented.");
        }
      }
      
      public Image ChartImage
      {
        get
        {
          throw new Exception("The method or operation is not implemented.");
        }
      }
      
      public int Width {
        get
        {
          throw new Exception("The method or operation is not implemented.");
        }
        set
        {
          throw new Exception("The method or operation is not implemented.");
        }
      }
      
      public int Height {
        get
        {
          throw new Exception("The method or operation is not implemented.");
        }
        set
        {
          throw new Exception("The method or operation is not implemented.");
        }
      }
      
      public Size Size
      {
        get
        {
          throw new Exception("The method or operation is not implemented.");
        }
        set
        {
          throw new Exception("The method or operation is not implemented.");
        }
      }
      
      public int BorderHeight
      {
        get
        {
          throw new Exception("The method or operation is not implemented.");
        }
        set
        {
          throw new Exception("The method or operation is not implemented.");
        }
      }
      
      public int BorderWidth
      {
        get
        {
          throw new Exception("The method or operation is not implemented.");
        }
        set
        {
          throw new Exception("The method or operation is not implemented.");
        }
      }
      
      public Rectangle ChartRegion
      {
        get
        {
          throw new Exception("The method or operation is not implemented.");
        }
        set
        {
          throw new Exception("The method or operation is not implemented.");
        }
      }
      
      public bool ShowScales
      {
        get
        {
          throw new Exception("The method or operation is not implemented.");
        }
        set
        {
          throw new Exception("The method or operation is not implemented.");
        }
      }
      
      public Color ScaleColor
      {
        get
        {
          throw new Exception("The method or operation is not implemented.");
        }
        set
        {
          throw new Exception("The method or operation is not implemented.");
        }
      }
      
      public float ScaleWidth
      {
        get
        {
          throw new Exception("The method or operation is not implemented.");
        }
        set
        {
          throw new Exception("The method or operation is not implemented.");
        }
      }
      
      public float ScaleSteps
      {
        get
        {
          throw new Exception("The method or operation is not implemented.");
        }
        set
        {
          throw new Exception("The method or operation is not implemented.");
        }
      }
      
      public bool ScaleStepsAbsolute
      {
        get
        {
          throw new Exception("The method or operation is not implemented.");
        }
        set
        {
          throw new Exception("The method or operation is not implemented.");
        }
      }
      
      public bool ShowScaleDescriptions
      {
        get
        {
          throw new Exception("The method or operation is not implemented.");
        }
        set
        {
          throw new Exception("The method or operation is not implemented.");
        }
      }
      
      public bool ShowDescriptions
      {
        get
        {
          throw new Exception("The method or operation is not implemented.");
        }
        set
        {
          throw new Exception("The method or operation is not implemented.");
        }
      }
      
      public bool ShowVerticalHelpLines
      {
        get
        {
          throw new Exception("The method or operation is not implemented.");
        }
        set
        {
          throw new Exception("The method or operation is not implemented.");
        }
      }
      
      public bool ShowHorizontalHelpLines
      {
        get
        {
          throw new Exception("The method or operation is not implemented.");
        }
        set
        {
          throw new Exception("The method or operation is not implemented.");
        }
      }
      
    }
  }
}
