/*
 * Checks the chart code in two ways: through MainForm, by choosing a chart and reading back the
 * values it drew, and directly on Graph.ValueSets, Graph.LineChart and Averager. The direct tests
 * build sets of values, each followed by a trailing string. CountPerStep or SumPerStep then groups
 * them into buckets, and the tests read the buckets back by index.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace VelbeVel.Tests
{
	/// <summary>
	/// Windows Forms controls need a single-threaded apartment, so every test here runs on an STA
	/// thread.
	/// </summary>
	[TestFixture, Apartment(ApartmentState.STA)]
	public class ChartTests
	{
		[Test]
		public void ShowDrawsTheChosenChartFromTheHistory()
		{
			Runner.WriteSetup();
			MainForm form = Runner.Start();
			try
			{
				ComboBox charts = Runner.Field<ComboBox>(form, "comboBox1");
				// Charts are chosen by their exact item text, so the chart names must match these
				// strings.
				Assert.AreEqual(6, charts.Items.Count);
				charts.SelectedItem = "Song Bpm / Song Count";
				Runner.Click(form, "button16");

				Assert.IsNotNull(Runner.Field<PictureBox>(form, "chart_box").Image);
				Graph.ValueSets values = Runner.Field<Graph.LineChart>(form, "lc").Values;
				// Songs A, B and C were played, at 120, 125 and 128 BPM: one bucket a BPM.
				Assert.AreEqual(9, values.Values.Count);
				// The buckets start at 120, so index 8 is 120 + 8 = 128, the highest BPM, which
				// was played once.
				Assert.AreEqual(128, values.Values[8].Values[0]);
				Assert.AreEqual(1, values.Values[8].Values[1]);
			}
			finally
			{
				Runner.Close(form);
			}
		}

		[Test]
		public void PerStepKeepsTheHighestAndASingleValue()
		{
			Graph.ValueSets bpms = new Graph.ValueSets(2);
			bpms.SetDimensionType(0, typeof(int));
			bpms.SetDimensionType(1, typeof(int));
			foreach (int bpm in new int[] { 120, 125, 128, 128, 130 })
				bpms.AddValueSet(new object[] { bpm, 0, "" });
			// Steps of 1 from the lowest value, 120, to the highest, 130, give 11 buckets, empty
			// ones included. Index 8 holds 128, counted twice, and index 10 holds 130, counted
			// once.
			bpms.CountPerStep(0, 1);
			Assert.AreEqual(11, bpms.Values.Count);
			Assert.AreEqual(130, bpms.Values[10].Values[0]);
			Assert.AreEqual(1, bpms.Values[10].Values[1]);
			Assert.AreEqual(2, bpms.Values[8].Values[1]);

			Graph.ValueSets sessions = new Graph.ValueSets(2);
			sessions.SetDimensionType(0, typeof(DateTime));
			sessions.SetDimensionType(1, typeof(TimeSpan));
			sessions.AddValueSet(new object[] { new DateTime(2008, 12, 24), TimeSpan.FromMinutes(30), "" });
			// A single date makes a single one-day bucket, and its sum is that set's 30 minutes.
			sessions.SumPerStep(0, new TimeSpan(1, 0, 0, 0));
			Assert.AreEqual(1, sessions.Values.Count);
			Assert.AreEqual(TimeSpan.FromMinutes(30), sessions.Values[0].Values[1]);
		}

		[Test]
		public void OneDimensionalSetsAndCountsBesideOtherTypesDraw()
		{
			Graph.LineChart chart = new Graph.LineChart();
			chart.Size = new Size(200, 100);
			chart.ChartRegion = new Rectangle(40, 10, 150, 70);
			chart.Values = new Graph.ValueSets(1);
			chart.Values.SetDimensionDescription(0, "Song Bpm");
			chart.Values.SetDimensionType(0, typeof(int));
			// With one dimension, each set is a value followed by its string, so these six
			// arguments make three sets.
			chart.Values.AddValueSet(120, "", 128, "", 124, "");
			// ChartRegion spans y from 10 to 80, so the coordinate 80 read below is its bottom
			// edge, where the lowest value, 120, is drawn.
			Assert.IsNotNull(chart.ChartImage);
			// The y axis shows the only dimension, from its lowest value at the bottom.
			Assert.AreEqual(120, chart.GetValueFromCoord(1, 80, chart.GetScaleFactor(1)));

			// Counts are ints, whatever the other dimension held before.
			Graph.ValueSets lengths = new Graph.ValueSets(2);
			lengths.SetDimensionDescription(0, "Session weekday");
			lengths.SetDimensionDescription(1, "Session length");
			lengths.SetDimensionType(0, typeof(int));
			lengths.SetDimensionType(1, typeof(TimeSpan));
			lengths.AddValueSet(1, TimeSpan.FromMinutes(30), "", 1, TimeSpan.FromMinutes(20), "", 3, TimeSpan.FromMinutes(40), "");
			lengths.CountPerStep(0, 1);
			// Buckets 1, 2 and 3 count 2, 0 and 1. Sorting dimension 1 with false puts the largest
			// count, 2, first.
			lengths.Sort(1, false);
			Assert.AreEqual(2, lengths.Values[0].Values[1]);
			chart.Values = lengths;
			Assert.IsNotNull(chart.ChartImage);
		}

		[Test]
		public void AveragerStepsAndSumsFollowTheValues()
		{
			// Falling dates step by their size: a day, then two.
			Averager dates = new Averager();
			foreach (DateTime date in new[] { new DateTime(2009, 1, 4), new DateTime(2009, 1, 3), new DateTime(2009, 1, 1) })
				dates.AddValue(date);
			// Each step is read back as a DateTime holding that span's ticks: the high is two
			// days, the low one day and the average (1 + 2) / 2 = 1.5 days.
			Assert.AreEqual(new DateTime(TimeSpan.FromDays(2).Ticks), dates.HighDeviation);
			Assert.AreEqual(new DateTime(TimeSpan.FromDays(1).Ticks), dates.LowDeviation);
			Assert.AreEqual(new DateTime(TimeSpan.FromDays(1.5).Ticks), dates.AverageDeviation);

			// Thirty present-day dates add up past the largest date.
			Averager month = new Averager();
			for (int day = 0; day < 30; day++)
				month.AddValue(new DateTime(2026, 12, 1).AddDays(day));
			Assert.AreEqual(DateTime.MaxValue, month.Sum);

			// A shorter span after a longer one is a negative step.
			Averager spans = new Averager();
			spans.AddValue(TimeSpan.FromMinutes(30));
			spans.AddValue(TimeSpan.FromMinutes(10));
			spans.AddValue(TimeSpan.FromMinutes(15));
			Assert.AreEqual(TimeSpan.FromMinutes(5), spans.HighDeviation);
			Assert.AreEqual(TimeSpan.FromMinutes(-20), spans.LowDeviation);
			// The steps are -20 and +5 minutes, so the high is 5, the low is -20 and the average
			// is (-20 + 5) / 2 = -7.5 minutes, which is -450 seconds.
			Assert.AreEqual(TimeSpan.FromSeconds(-450), spans.AverageDeviation);

			// A single value has no step.
			Averager one = new Averager();
			one.AddValue(4.5f);
			Assert.AreEqual(0f, one.HighDeviation);
			Assert.AreEqual(0f, one.LowDeviation);
		}
	}
}
