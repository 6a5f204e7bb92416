using System;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace VelbeVel.Tests
{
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
				Assert.AreEqual(6, charts.Items.Count);
				charts.SelectedItem = "Song Bpm / Song Count";
				Runner.Click(form, "button16");

				Assert.IsNotNull(Runner.Field<PictureBox>(form, "chart_box").Image);
				Graph.ValueSets values = Runner.Field<Graph.LineChart>(form, "lc").Values;
				// Songs A, B and C were played, at 120, 125 and 128 BPM: one bucket a BPM.
				Assert.AreEqual(9, values.Values.Count);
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
			bpms.CountPerStep(0, 1);
			Assert.AreEqual(11, bpms.Values.Count);
			Assert.AreEqual(130, bpms.Values[10].Values[0]);
			Assert.AreEqual(1, bpms.Values[10].Values[1]);
			Assert.AreEqual(2, bpms.Values[8].Values[1]);

			Graph.ValueSets sessions = new Graph.ValueSets(2);
			sessions.SetDimensionType(0, typeof(DateTime));
			sessions.SetDimensionType(1, typeof(TimeSpan));
			sessions.AddValueSet(new object[] { new DateTime(2008, 12, 24), TimeSpan.FromMinutes(30), "" });
			sessions.SumPerStep(0, new TimeSpan(1, 0, 0, 0));
			Assert.AreEqual(1, sessions.Values.Count);
			Assert.AreEqual(TimeSpan.FromMinutes(30), sessions.Values[0].Values[1]);
		}
	}
}
