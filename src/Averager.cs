/*
 * Keeps a list of boxed values that are all of one type (float, long, int, DateTime or TimeSpan).
 * It reports their sum, average, low and high with their positions. It also reports statistics
 * over the steps between neighbouring values: the smallest, largest and average step, and where
 * the two extreme steps fall. AddValue fixes the type from the first value if none was given,
 * rejects values of any other type, trims the list to MaxValues and marks the results stale.
 * CalcAverage dispatches on the type to one routine per type; the getters run it lazily when
 * results are stale, unless Immediate is on, in which case each accepted AddValue recomputes at
 * once. The class is also an NUnit fixture whose test checks the int routine.
 */
using NUnit.Framework;
using System;
using System.Collections.Generic;

namespace VelbeVel {
	/// <summary>
	/// NUnit builds the fixture through the parameterless constructor, so that constructor has to
	/// stay.
	/// </summary>
	[TestFixture]
	public class Averager {
		/// <summary>
		/// Values are kept in arrival order, oldest first, and every reported index is a position
		/// in this list. Replacing or editing it through Values does not clear calced, so set
		/// Calced to false afterwards to get fresh results.
		/// </summary>
		List<object> values = new List<object>();
		public List<object> Values {
			get { return values; }
			set { values = value; }
		}
		bool contains_dates = false;
		public bool ContainsDates {
			get { return contains_dates; }
			set { contains_dates = value; }
		}
		bool contains_values = false;
		public bool ContainsValues {
			get { return contains_values; }
			set { contains_values = value; }
		}
		bool contains_timespans = false;
		public bool ContainsTimeSpans {
			get { return contains_timespans; }
			set { contains_timespans = value; }
		}

		/// <summary>
		/// Null until it is set by a constructor, by this property or by the first AddValue. It
		/// chooses the computation routine and is the only type that AddValue accepts.
		/// </summary>
		Type type;
		public Type Type {
			get { return type; }
			set { type = value; }
		}
		/// <summary>
		/// Boxed results of the list's type, except that DateTime step results are DateTime values
		/// built from tick counts.
		/// </summary>
		object average;
		object high;
		object low;
		object sum;
		/// <summary>
		/// Both indexes are set to -1 when an empty list is computed.
		/// </summary>
		int high_index = 0;
		int low_index = 0;
		object average_deviation;
		object low_deviation;
		object high_deviation;
		/// <summary>
		/// A step is reported at the index of its later value, so the step from position 0 to
		/// position 1 is reported as 1.
		/// </summary>
		int high_deviation_index;
		int low_deviation_index;

		/// <summary>
		/// calced is true while the result fields match the list; immediate moves the computation
		/// from the getters into AddValue.
		/// </summary>
		bool immediate;
		bool calced;

		/// <summary>
		/// 0 means no limit; any other value is the number of newest values that AddValue keeps.
		/// </summary>
		int max_values = 0;

		public Averager() {
		}

		public Averager(bool immediate) {
			this.immediate = immediate;
		}

		public Averager(Type type) {
			this.type = type;
		}

		public Averager(Type type, bool immediate) {
			this.type = type;
			this.immediate = immediate;
		}

		public object Average {
			get {
				// The getter computes only when results are stale and Immediate is off. With
				// Immediate on, it returns the stored field, which is null before any value has
				// been added.
				if (!immediate && !calced) {
					CalcAverage();
				}
				return average;
			}
		}

		public object High {
			get {
				if (!immediate && !calced) {
					CalcAverage();
				}
				return high;
			}
		}

		public object Low {
			get {
				if (!immediate && !calced) {
					CalcAverage();
				}
				return low;
			}
		}

		public object Sum {
			get {
				if (!immediate && !calced) {
					CalcAverage();
				}
				return sum;
			}
		}

		/// <summary>
		/// Like LowIndex, this is a position in Values after trimming, not a count of every value
		/// ever added.
		/// </summary>
		public int HighIndex {
			get {
				if (!immediate && !calced) {
					CalcAverage();
				}
				return high_index;
			}
		}

		public int LowIndex {
			get {
				if (!immediate && !calced) {
					CalcAverage();
				}
				return low_index;
			}
		}

		public object AverageDeviation {
			get {
				if (!immediate && !calced) {
					CalcAverage();
				}
				return average_deviation;
			}
		}

		public object HighDeviation {
			get {
				if (!immediate && !calced) {
					CalcAverage();
				}
				return high_deviation;
			}
		}

		public object LowDeviation {
			get {
				if (!immediate && !calced) {
					CalcAverage();
				}
				return low_deviation;
			}
		}

		public int HighDeviationIndex {
			get {
				if (!immediate && !calced) {
					CalcAverage();
				}
				return high_deviation_index;
			}
		}

		public int LowDeviationIndex {
			get {
				if (!immediate && !calced) {
					CalcAverage();
				}
				return low_deviation_index;
			}
		}

		/// <summary>
		/// Switching this on computes at once any change that the getters have not computed yet,
		/// since they no longer compute while it is on.
		/// </summary>
		public bool Immediate {
			get { return immediate; }
			set { immediate = value; if (immediate && !calced) CalcAverage(); }
		}

		/// <summary>
		/// Setting this false makes the next getter recompute when Immediate is off. Setting it
		/// true makes the getters return the stored fields as they are.
		/// </summary>
		public bool Calced {
			get { return calced; }
			set { calced = value; }
		}

		[Test]
		public void TestAverager() {
			// MaxValues 4 keeps only 1, 2, 4, 9 of the six values. The sum is 16 and the average
			// 16 / 4 = 4. The low 1 is at index 0 and the high 9 at index 3. The steps 1, 2 and 5
			// sit at indexes 1, 2 and 3, so the low step is 1 at index 1, the high step is 5 at
			// index 3, and the average step 8 / 3 truncates to 2.
			var averager = new Averager(typeof(int));
			averager.MaxValues = 4;
			averager.AddValue(5);
			averager.AddValue(6);
			averager.AddValue(1);
			averager.AddValue(2);
			averager.AddValue(4);
			averager.AddValue(9);
			int average = 4;
			int sum = 16;
			int low = 1;
			int low_index = 0;
			int low_deviation = 1;
			int low_deviation_index = 1;
			int high = 9;
			int high_index = 3;
			int high_deviation = 5;
			int high_deviation_index = 3;
			int average_deviation = 2;

			Assert.IsTrue((int)averager.Average == average, "wrong average calculated: " + (int)averager.Average + " expected: " + average);
			Assert.IsTrue((int)averager.Sum == sum, "wrong sum calculated: " + (int)averager.Sum + " expected: " + sum);
			Assert.IsTrue((int)averager.Low == low, "wrong low calculated: " + (int)averager.Low + " expected: " + low);
			Assert.IsTrue(averager.LowIndex == low_index, "wrong low index calculated: " + averager.LowIndex + " expected: " + low_index);
			Assert.IsTrue((int)averager.LowDeviation == low_deviation, "wrong low deviation calculated: " + (int)averager.LowDeviation + " expected: " + low_deviation);
			Assert.IsTrue(averager.LowDeviationIndex == low_deviation_index, "wrong low deviation index calculated: " + averager.LowDeviationIndex + " expected: " + low_deviation_index);
			Assert.IsTrue((int)averager.High == high, "wrong high calculated: " + (int)averager.High + " expected: " + high);
			Assert.IsTrue(averager.HighIndex == high_index, "wrong high index calculated: " + averager.HighIndex + " expected: " + high_index);
			Assert.IsTrue((int)averager.HighDeviation == high_deviation, "wrong high deviation calculated: " + (int)averager.HighDeviation + " expected: " + high_deviation);
			Assert.IsTrue(averager.HighDeviationIndex == high_deviation_index, "wrong high deviation index calculated: " + averager.HighDeviationIndex + " expected: " + high_deviation_index);
			Assert.IsTrue((int)averager.AverageDeviation == average_deviation, "wrong average deviation calculated: " + (int)averager.AverageDeviation + " expected: " + average_deviation);
		}

		/// <summary>
		/// One pass over the list adds each value to the sum, compares it with the running high and
		/// low, and compares each step (next minus current) with the running largest and smallest
		/// step. The comparisons are strict, so on a tie the first position is kept. An empty list
		/// stores zeros and -1 indexes.
		/// </summary>
		private void CalcAverageFloat() {
			if (Values.Count == 0) {
				average = 0f;
				low = 0f;
				high = 0f;
				sum = 0f;
				high_index = -1;
				low_index = -1;
				low_deviation = 0f;
				high_deviation = 0f;
				average_deviation = 0f;
				high_deviation_index = -1;
				low_deviation_index = -1;
				calced = true;
				return;
			}
			float local_sum = 0;
			float average_difference = 0;
			float local_high_deviation = float.MinValue;
			float local_low_deviation = float.MaxValue;
			float local_high = float.MinValue;
			float local_low = float.MaxValue;
			for (int i = 0; i < Values.Count; ++i) {
				local_sum += (float)Values[i];
				if (i < Values.Count - 1) {
					float difference = (float)Values[i + 1] - (float)Values[i];
					average_difference += difference;
					if (difference > local_high_deviation) {
						local_high_deviation = difference;
						high_deviation_index = i + 1;
					}
					if (difference < local_low_deviation) {
						local_low_deviation = difference;
						low_deviation_index = i + 1;
					}
				}
				if ((float)Values[i] > local_high) {
					local_high = (float)Values[i];
					high_index = i;
				}
				if ((float)Values[i] < local_low) {
					local_low = (float)Values[i];
					low_index = i;
				}
			}
			// Float division, so the values 1 and 2 give 1.5.
			float local_average = (float)local_sum / Values.Count;
			float local_average_deviation = 0f;
			// With a single value there is no step, and the average, low and high steps are 0.
			if (Values.Count > 1) {
				local_average_deviation = (float)average_difference / (Values.Count - 1);
			} else {
				local_low_deviation = 0f;
				local_high_deviation = 0f;
			}

			average_deviation = local_average_deviation;
			low_deviation = local_low_deviation;
			high_deviation = local_high_deviation;
			high = local_high;
			low = local_low;
			average = local_average;
			sum = local_sum;
		}

		/// <summary>
		/// The pass is the same as in the float routine, but the sum, extremes and steps are held
		/// in float and cast back to long at the end. Each cast truncates toward zero.
		/// </summary>
		private void CalcAverageLong() {
			if (Values.Count == 0) {
				sum = (long)0;
				average = (long)0;
				high = (long)0;
				low = (long)0;
				high_index = -1;
				low_index = -1;
				low_deviation = (long)0;
				high_deviation = (long)0;
				average_deviation = (long)0;
				high_deviation_index = -1;
				low_deviation_index = -1;
				calced = true;
				return;
			}
			float local_sum = 0;
			float average_difference = 0;
			float local_high_deviation = float.MinValue;
			float local_low_deviation = float.MaxValue;
			float local_high = float.MinValue;
			float local_low = float.MaxValue;
			for (int i = 0; i < Values.Count; ++i) {
				local_sum += (long)Values[i];
				if (i < Values.Count - 1) {
					float difference = (long)Values[i + 1] - (long)Values[i];
					average_difference += difference;
					if (difference > local_high_deviation) {
						local_high_deviation = difference;
						high_deviation_index = i + 1;
					}
					if (difference < local_low_deviation) {
						local_low_deviation = difference;
						low_deviation_index = i + 1;
					}
				}
				if ((long)Values[i] > local_high) {
					local_high = (long)Values[i];
					high_index = i;
				}
				if ((long)Values[i] < local_low) {
					local_low = (long)Values[i];
					low_index = i;
				}
			}
			// Float division here, unlike the int routine: 7 / 2 gives 3.5 before the cast to long
			// turns it into 3.
			float local_average = local_sum / Values.Count;
			float local_average_deviation = 0f;
			if (Values.Count > 1) {
				local_average_deviation = (float)average_difference / (Values.Count - 1);
			} else {
				local_low_deviation = 0f;
				local_high_deviation = 0f;
			}

			average_deviation = (long)local_average_deviation;
			low_deviation = (long)local_low_deviation;
			high_deviation = (long)local_high_deviation;
			high = (long)local_high;
			low = (long)local_low;
			average = (long)local_average;
			sum = (long)local_sum;
		}

		/// <summary>
		/// The pass is the same again, with the sum kept in long and the steps accumulated in
		/// float, so the average step is truncated only at the final cast.
		/// </summary>
		private void CalcAverageInt() {
			if (Values.Count == 0) {
				sum = 0;
				average = 0;
				high = 0;
				low = 0;
				high_index = -1;
				low_index = -1;
				low_deviation = 0;
				high_deviation = 0;
				average_deviation = 0;
				high_deviation_index = -1;
				low_deviation_index = -1;
				calced = true;
				return;
			}
			long local_sum = 0;
			float average_difference = 0;
			// Seeded at the float limits, so the first int value and the first int step always
			// replace them and the four indexes are always set once there are two values.
			float local_high_deviation = float.MinValue;
			float local_low_deviation = float.MaxValue;
			float local_high = float.MinValue;
			float local_low = float.MaxValue;
			for (int i = 0; i < Values.Count; ++i) {
				// The sum runs in long, so an int total past int range neither wraps nor loses
				// precision here; the final cast back to int decides the result.
				local_sum += (int)Values[i];
				if (i < Values.Count - 1) {
					int difference = (int)Values[i + 1] - (int)Values[i];
					average_difference += difference;
					if (difference > local_high_deviation) {
						local_high_deviation = difference;
						high_deviation_index = i + 1;
					}
					if (difference < local_low_deviation) {
						local_low_deviation = difference;
						low_deviation_index = i + 1;
					}
				}
				if ((int)Values[i] > local_high) {
					local_high = (int)Values[i];
					high_index = i;
				}
				if ((int)Values[i] < local_low) {
					local_low = (int)Values[i];
					low_index = i;
				}
			}
			// This divides a long by an int, so the fraction is dropped before the conversion to
			// float: 17 / 4 gives 4.
			float local_average = local_sum / Values.Count;
			float local_average_deviation = 0f;
			if (Values.Count > 1) {
				local_average_deviation = (float)average_difference / (Values.Count - 1);
			} else {
				local_low_deviation = 0f;
				local_high_deviation = 0f;
			}

			// Each cast truncates toward zero; an average step of -2.5 is stored as -2.
			average_deviation = (int)local_average_deviation;
			low_deviation = (int)local_low_deviation;
			high_deviation = (int)local_high_deviation;
			high = (int)local_high;
			low = (int)local_low;
			average = (int)local_average;
			sum = (int)local_sum;
		}

		/// <summary>
		/// Ticks are summed in an unsigned 64-bit counter, and each wrap is counted. Steps are
		/// absolute tick differences. A tick result becomes a DateTime only if it lies strictly
		/// between 0 and DateTime.MaxValue.Ticks; any other result, including exactly 0, stores
		/// DateTime.MaxValue. With a single value, therefore, all three step results are
		/// DateTime.MaxValue, and a smallest step between two equal dates is also
		/// DateTime.MaxValue.
		/// </summary>
		private void CalcAverageDateTime() {
			if (Values.Count == 0) {
				sum = DateTime.MinValue;
				average = DateTime.MinValue;
				high = DateTime.MinValue;
				low = DateTime.MinValue;
				high_index = -1;
				low_index = -1;
				low_deviation = DateTime.MinValue;
				high_deviation = DateTime.MinValue;
				average_deviation = DateTime.MinValue;
				high_deviation_index = -1;
				low_deviation_index = -1;
				calced = true;
				return;
			}
			DateTime local_sum = DateTime.Now;
			DateTime local_average = DateTime.Now;
			DateTime local_high = DateTime.MinValue;
			DateTime local_low = DateTime.MaxValue;
			UInt64 average_difference = 0;
			UInt64 local_high_deviation = 0;
			UInt64 local_low_deviation = UInt64.MaxValue;
			UInt64 local_sum_ticks = 0;
			UInt64 overflow_count = 0;
			for (int i = 0; i < Values.Count; ++i) {
				UInt64 old_local_sum_ticks = local_sum_ticks;
				local_sum_ticks += (UInt64)((DateTime)Values[i]).Ticks;
				// An unsigned sum that got smaller has wrapped past UInt64.MaxValue.
				if (old_local_sum_ticks > local_sum_ticks) {
					overflow_count++;
				}
				if (i < Values.Count - 1) {
					// A step is returned as a DateTime, which cannot be negative, so a falling
					// step counts by its size.
					UInt64 difference = (UInt64)Math.Abs(((DateTime)Values[i + 1]).Ticks - ((DateTime)Values[i]).Ticks);
					average_difference += difference;
					if (difference > local_high_deviation) {
						local_high_deviation = difference;
						high_deviation_index = i + 1;
					}
					if (difference < local_low_deviation) {
						local_low_deviation = difference;
						low_deviation_index = i + 1;
					}
				}
				if ((DateTime)Values[i] > local_high) {
					local_high = (DateTime)Values[i];
					high_index = i;
				}
				if ((DateTime)Values[i] < local_low) {
					local_low = (DateTime)Values[i];
					low_index = i;
				}
			}
			// A sum of ticks at or beyond the largest DateTime, or one that wrapped, is reported as
			// DateTime.MaxValue.
			UInt64 some_components = local_sum_ticks;
			if (overflow_count == 0 && some_components < (UInt64)DateTime.MaxValue.Ticks) {
				local_sum = new DateTime((long)local_sum_ticks);
			} else {
				local_sum = DateTime.MaxValue;
			}

			local_sum_ticks /= (uint)Values.Count;
			// Adds back each wrap's share of the mean, computed in float. With one wrap over 4
			// values, about a quarter of UInt64.MaxValue ticks is added to the divided remainder.
			local_sum_ticks += (UInt64)((float)overflow_count / Values.Count * (float)UInt64.MaxValue);
			UInt64 local_average_ticks = local_sum_ticks;
			if(local_average_ticks < (UInt64)DateTime.MaxValue.Ticks &&
				local_average_ticks > (UInt64)DateTime.MinValue.Ticks	) {
				local_average = new DateTime((long)local_sum_ticks);
			} else {
				local_average = DateTime.MaxValue;
			}
			if (Values.Count > 1) {
				average_difference /= (uint)(Values.Count - 1);
			} else {
				average_difference = (UInt64)DateTime.MinValue.Ticks;
			}
			UInt64 local_average_deviation_ticks = average_difference;
			if(local_average_deviation_ticks < (UInt64)DateTime.MaxValue.Ticks &&
				local_average_deviation_ticks > (UInt64)DateTime.MinValue.Ticks) {
				// A step result is a tick count read as a DateTime, so a one-day step becomes the
				// DateTime one day after DateTime.MinValue.
				average_deviation = new DateTime((long)average_difference);
			} else {
				average_deviation = DateTime.MaxValue;
			}

			UInt64 local_low_deviation_ticks = local_low_deviation;
			if(local_low_deviation_ticks < (UInt64)DateTime.MaxValue.Ticks &&
				local_low_deviation_ticks > (UInt64)DateTime.MinValue.Ticks) {
				low_deviation = new DateTime((long)local_low_deviation);
			} else {
				low_deviation = DateTime.MaxValue;
			}
			UInt64 local_high_deviation_ticks = local_high_deviation;
			if(local_high_deviation_ticks < (UInt64)DateTime.MaxValue.Ticks &&
				local_high_deviation_ticks > (UInt64)DateTime.MinValue.Ticks) {
				high_deviation = new DateTime((long)local_high_deviation);
			} else {
				high_deviation = DateTime.MaxValue;
			}
			// High and low are stored DateTime values, so they need no range check.
			high = local_high;
			low = local_low;
			sum = local_sum;
			average = local_average;
		}

		/// <summary>
		/// Steps are signed tick differences, as in the numeric routines. The average and the three
		/// step results are rebuilt from days, hours, minutes and seconds, which drops any fraction
		/// of a second: a mean of 90.7 seconds becomes 1 minute 30 seconds. The sum, high and low
		/// keep their full tick precision.
		/// </summary>
		private void CalcAverageTimeSpan() {
			if (Values.Count == 0) {
				sum = new TimeSpan(0, 0, 0);
				average = new TimeSpan(0, 0, 0);
				high = new TimeSpan(0, 0, 0);
				low = new TimeSpan(0, 0, 0);
				high_index = -1;
				low_index = -1;
				low_deviation = new TimeSpan(0, 0, 0);
				high_deviation = new TimeSpan(0, 0, 0);
				average_deviation = new TimeSpan(0, 0, 0);
				high_deviation_index = -1;
				low_deviation_index = -1;
				calced = true;
				return;
			}
			TimeSpan local_sum = TimeSpan.Zero;
			TimeSpan local_average = TimeSpan.Zero;
			TimeSpan local_high = TimeSpan.MinValue;
			TimeSpan local_low = TimeSpan.MaxValue;
			// Steps are signed, as a TimeSpan can be: a shorter span after a longer one is a
			// negative step.
			Int64 average_difference = 0;
			Int64 local_high_deviation = Int64.MinValue;
			Int64 local_low_deviation = Int64.MaxValue;
			UInt64 local_sum_ticks = 0;
			UInt64 overflow_count = 0;
			for (int i = 0; i < Values.Count; ++i) {
				UInt64 old_local_sum_ticks = local_sum_ticks;
				local_sum_ticks += (UInt64)((TimeSpan)Values[i]).Ticks;
				// An unsigned sum that shrank has wrapped; the wrap is written to the console and
				// counted.
				if (old_local_sum_ticks > local_sum_ticks) {
					Console.WriteLine("overflow detected.");
					overflow_count++;
				}
				if (i < Values.Count - 1) {
					Int64 difference = ((TimeSpan)Values[i + 1]).Ticks - ((TimeSpan)Values[i]).Ticks;
					average_difference += difference;
					if (difference > local_high_deviation) {
						local_high_deviation = difference;
						high_deviation_index = i + 1;
					}
					if (difference < local_low_deviation) {
						local_low_deviation = difference;
						low_deviation_index = i + 1;
					}
				}
				if ((TimeSpan)Values[i] > local_high) {
					local_high = (TimeSpan)Values[i];
					high_index = i;
				}
				if ((TimeSpan)Values[i] < local_low) {
					local_low = (TimeSpan)Values[i];
					low_index = i;
				}
			}
			local_sum = new TimeSpan((long)local_sum_ticks);
			local_sum_ticks /= (uint)Values.Count;
			UInt64 local_average_ticks = local_sum_ticks;
			local_average = new TimeSpan((long)local_average_ticks);
			local_average = new TimeSpan(local_average.Days, local_average.Hours, local_average.Minutes, local_average.Seconds);
			if (Values.Count > 1) {
				// Signed division, so steps of +10 and -4 ticks average to 3.
				average_difference /= (uint)(Values.Count - 1);
			} else {
				// With a single value the average, low and high steps are zero.
				average_difference = 0;
				local_low_deviation = 0;
				local_high_deviation = 0;
			}
			TimeSpan local_average_deviation = new TimeSpan((long)average_difference);
			average_deviation = new TimeSpan(local_average_deviation.Days, local_average_deviation.Hours, local_average_deviation.Minutes, local_average_deviation.Seconds);

			TimeSpan local_low_deviation_span = new TimeSpan((long)local_low_deviation);
			low_deviation = new TimeSpan(local_low_deviation_span.Days, local_low_deviation_span.Hours, local_low_deviation_span.Minutes, local_low_deviation_span.Seconds);
			TimeSpan local_high_deviation_span = new TimeSpan((long)local_high_deviation);
			high_deviation = new TimeSpan(local_high_deviation_span.Days, local_high_deviation_span.Hours, local_high_deviation_span.Minutes, local_high_deviation_span.Seconds);
			high = local_high;
			low = local_low;
			sum = local_sum;
			average = local_average;
		}

		/// <summary>
		/// The routine is chosen by exact Type. For any other type no result field is written, so
		/// the getters return what was stored before (null if nothing was), and calced is still
		/// set.
		/// </summary>
		private void CalcAverage() {
			if (type == typeof(float)) {
				CalcAverageFloat();
			} else if (type == typeof(long)) {
				CalcAverageLong();
			} else if (type == typeof(int)) {
				CalcAverageInt();
			} else if (type == typeof(DateTime)) {
				CalcAverageDateTime();
			} else if (type == typeof(TimeSpan)) {
				CalcAverageTimeSpan();
			}
			calced = true;
		}

		public bool AddValue(object value) {
			if (type == null) {
				// The first value fixes the type when none was given. After AddValue(5) fixes int,
				// AddValue(5L) returns false because a boxed long is a different type. The
				// routines unbox with direct casts, which need exactly this boxed type. A null
				// value throws at GetType.
				type = value.GetType();
			}
			if (value.GetType() != type) {
				return false;
			}
			// This is cleared before trimming, so a rejected value leaves the results as they
			// were.
			calced = false;
			// The oldest values are dropped before the new one is added, so with MaxValues 4 the
			// list never grows past 4 through this call, and a lowered MaxValues takes effect at
			// the next addition.
			while(max_values > 0 && Values.Count >= max_values) {
				Values.RemoveAt(0);
			}
			Values.Add(value);
			if (immediate) {
				CalcAverage();
			}
			return true;
		}

		public int MaxValues {
			get {
				return max_values;
			}
			set {
				// Negative values are ignored, and 0 removes the limit. Lowering the limit does
				// not trim the list until the next AddValue.
				if (value >= 0) {
					max_values = value;
				}
			}
		}
	}
}
