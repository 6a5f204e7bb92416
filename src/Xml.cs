using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

using NUnit.Framework;

namespace VelbeVel
{
	public static class Xml
	{
		/// <summary>
		/// Returns null on any failure after writing the message to the console, so callers must
		/// check for null.
		/// </summary>
		public static object FromXml(string xml, Type type)
		{
			object ret = null;
			
			try
			{
				XmlSerializer serializer = new XmlSerializer(type);
				StringReader xml_reader = new StringReader(xml);
				ret = serializer.Deserialize(xml_reader);
				xml_reader.Close();
			}
			catch (Exception e)
			{
				Console.WriteLine("error reading object from xml: " + e.Message);
			}

			return ret;
		}

		/// <summary>
		/// o must not be null, and its runtime type picks the serializer.
		/// </summary>
		public static string ToXml(object o)
		{
			XmlSerializer serializer = new XmlSerializer(o.GetType());
			MemoryStream memory_stream = new MemoryStream();
			TextWriter stream = new StreamWriter(memory_stream);
			serializer.Serialize(stream, o);
			// Flush before Close. MemoryStream.ToArray still returns the bytes after the writer
			// has closed the stream.
			stream.Flush();
			stream.Close();
			byte[] bytes = memory_stream.ToArray();
			return System.Text.Encoding.UTF8.GetString(bytes);
		}

		/// <summary>
		/// Decodes the control character references of ToXmlString first, then decimal references
		/// like "&amp;#65;", then named entities. "&amp;amp;" is replaced last, so "&amp;amp;lt;"
		/// ends as "&amp;lt;", not "&lt;".
		/// </summary>
		public static string FromXmlString(string org)
		{
			if (org == null)
				return "";

			string ret = org;

			// Turns back the "&#hex;" form that ToXmlString writes for control characters, such as
			// "&#1b;", first: "&#10;" is 0x10 there, not a decimal 10. Escaped text such as
			// "&amp;#1b;" still holds "&amp;" here, so it is not taken for one.
			for (int i = 0; i < 32; i++)
			{
				char c = Convert.ToChar(i);
				if (i != 0x9 && i != 0xA && i != 0xD)
				{
					int n2 = -1;
					string number = "&#" + Convert.ToString(c, 16) + ";";
					while ((n2 = ret.IndexOf(number)) != -1)
					{
						ret = ret.Remove(n2, number.Length);
						ret = ret.Insert(n2, c.ToString());
					}
				}
			}

			int n = ret.IndexOf("&#");
			while (n != -1)
			{
				int i = ret.IndexOf(";", n);
				if (i != -1)
				{
					string num = ret.Substring(n + 2, i - (n + 2));
					int number = 0;
					char c;
					try
					{
						// A body that is not decimal, such as "1f" or an empty one, or a number
						// outside 0..65535, fails here and is left in place. The search resumes
						// after it.
						number = int.Parse(num);
						c = Convert.ToChar(number);
					}
					catch (Exception e)
					{
						Console.WriteLine("error parsing number(" + e.Message + "): " + num);
						n = ret.IndexOf("&#", n + 2);
						continue;
					}
					ret = ret.Remove(n, i + 1 - n);
					ret = ret.Insert(n, c.ToString());
				}
				else
					ret = ret.Remove(n, 2);
				n = ret.IndexOf("&#");
			}

			ret = ret.Replace("&lt;", "<");
			ret = ret.Replace("&gt;", ">");
			ret = ret.Replace("&quot;", "\"");
			ret = ret.Replace("&apos;", "'");
			ret = ret.Replace("&amp;", "&");

			return ret;
		}

		public static string ToXmlString(string org)
		{
			if (string.IsNullOrEmpty(org))
				return "";

			string ret = org;

			int n = 0;
			List<int> positions = new List<int>();
			// Positions are collected first, so the '&' in later replacements is never escaped
			// again.
			while ((n = ret.IndexOf("&", n)) != -1)
			{
				positions.Add(n);
				if (n >= ret.Length - 1)
					break;
				n++;
			}

			for (int i = 0; i < positions.Count; i++)
			{
				// Each earlier replacement added 4 characters, so index i shifts by i*4: "a&b&c"
				// has '&' at 1 and 3, replaced at 1 and 7.
				ret = ret.Remove(positions[i] + i * 4, 1);
				ret = ret.Insert(positions[i] + i * 4, "&amp;");
			}

			ret = ret.Replace("<", "&lt;");
			ret = ret.Replace(">", "&gt;");
			ret = ret.Replace("\"", "&quot;");
			ret = ret.Replace("'", "&apos;");

			// XML 1.0 forbids characters below 0x20 other than tab, LF and CR. These are written
			// as lowercase hex references without 'x', so 0x1b becomes "&#1b;".
			for (int i = 0; i < 32; i++)
			{
				char c = Convert.ToChar(i);
				if (i != 0x9 && i != 0xA && i != 0xD)
				{
					int n2 = -1;

					while ((n2 = ret.IndexOf(c)) != -1)
					{
						ret = ret.Remove(n2, 1);
						ret = ret.Insert(n2, "&#" + Convert.ToString(c, 16) + ";");
					}
				}
			}
			return ret;
		}
	}

	public class XmlTestItem
	{
		private string name;
		private string uid;
		[XmlAttribute("Name")]
		public string Name { get { return name; } set { name = value; } }
		[XmlAttribute("UserID")]
		public string UID { get { return uid; } set { uid = value; } }

		public XmlTestItem(string name, string uid)
		{
			this.name = name;
			this.uid = uid;
		}

		/// <summary>
		/// XmlSerializer needs a public parameterless constructor.
		/// </summary>
		public XmlTestItem()
		{
		}
	}

	[TestFixture]
	[XmlRoot("Test")]
	public class XmlTest
	{
		private int value;
		private int[] int_array;
		private List<int> int_list = new List<int>();
		private List<XmlTestItem> items = new List<XmlTestItem>();

		[XmlAttribute("Value")]
		public int Value { get { return this.value; } set { this.value = value; } }
		/// <summary>
		/// XmlElement on a collection writes each value as a sibling element with no wrapper, while
		/// XmlArray below wraps the items in &lt;Items&gt;.
		/// </summary>
		[XmlElement("IntArray")]
		public int[] IntArray { get { return int_array; } set { int_array = value; } }
		[XmlElement("IntList")]
		public List<int> IntList { get { return int_list; } set { int_list = value; } }
		[XmlArray("Items")]
		[XmlArrayItem("Item", typeof(XmlTestItem))]
		public List<XmlTestItem> Items { get { return items; } set { items = value; } }

		public string ToXml()
		{
			return Xml.ToXml(this);
		}

		[Test]
		public void TestSerialization()
		{
			int[] va = new int[3] { 24, 12, 33 };
			XmlTest t = new XmlTest();
			t.Value = 50;
			t.IntArray = va;

			t.IntList.Add(23);
			t.IntList.Add(66);
			t.IntList.Add(98);
			t.IntList.Add(4);

			t.Items.Add(new XmlTestItem("lordemex", "00a"));
			t.Items.Add(new XmlTestItem("epic", "00b"));
			t.Items.Add(new XmlTestItem("nock", "00c"));

			string t_xml = Xml.ToXml(t);
			Console.WriteLine(t_xml);

			XmlTest t2 = (XmlTest)Xml.FromXml(t_xml, typeof(XmlTest));
			if (t2 != null)
				Console.WriteLine("test2 value:" + t2.Value);

			Assert.IsTrue((t2 != null && t2.Value == 50 && t2.IntArray[0] == 24 && t2.IntList[2] == 98), "Test2 values were not correct");

			// A second round trip checks that a deserialized object serializes back to the same
			// values.
			t_xml = t2.ToXml();

			XmlTest t3 = (XmlTest)Xml.FromXml(t_xml, typeof(XmlTest));
			if (t3 != null)
				Console.WriteLine("test3 value:" + t3.Value);

			Assert.IsTrue((t3 != null && t3.Value == 50 && t3.IntArray[0] == 24 && t3.IntList[2] == 98), "Test3 values were not correct");

		}
	}
}
