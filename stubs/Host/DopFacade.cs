// Stand-in for the host's register store (DopFacade). It holds data for real: register libraries
// hold registers, a register holds numbered objects (from 1), and an object holds named fields
// (Ndr) and tables (Tab) with named columns, numbered rows (from 1) and header fields (TabHdr).
// What is asked for and isn't there comes back as an item whose Exists is false. Names match
// without regard to case, and a value keeps its type.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Xml;
using Agilent.SoldaTor.Util.DopApiLib;

namespace Agilent.SoldaTor.Util.DopFacade
{
	/// <summary>A library of registers; every RegLib made with one id sees the same registers.</summary>
	public class RegLib : IDisposable
	{
		private static readonly Dictionary<int, List<Reg>> s_libs = new Dictionary<int, List<Reg>>();
		internal readonly int Id;

		public RegLib(int id)
		{
			Id = id;
			lock (s_libs)
			{
				if (!s_libs.ContainsKey(id))
					s_libs[id] = new List<Reg>();
			}
		}

		internal List<Reg> Registers
		{
			get { lock (s_libs) return new List<Reg>(s_libs[Id]); }
		}

		public Reg reg(string name)
		{
			Reg found = Registers.Find(r => Store.Same(r.Name, name));
			return found ?? new Reg(name, false);
		}

		/// <summary>Adds a register to the library, in place of one of the same name.</summary>
		public void Append(Reg register)
		{
			lock (s_libs)
			{
				s_libs[Id].RemoveAll(r => Store.Same(r.Name, register.Name));
				s_libs[Id].Add(register);
			}
			register.Library = Id;
		}

		/// <summary>True while any register of the library is locked.</summary>
		internal static bool IsAnyLocked(int id)
		{
			lock (s_libs)
			{
				List<Reg> regs;
				return s_libs.TryGetValue(id, out regs) && regs.Exists(r => r.IsLocked);
			}
		}

		public void Dispose()
		{
		}
	}

	public class Reg : IDisposable
	{
		public enum RegSaveMode { RegsaveModeOverwrite, RegsaveModeCreateNew, RegsaveModeAppend, kSavePreserveExternals, Binary }

		private readonly List<Obj> m_objs = new List<Obj>();
		private readonly bool m_exists;
		private int m_locks;
		internal int? Library;
		public readonly string Name;

		public Reg(string name) : this(name, true)
		{
		}

		internal Reg(string name, bool exists)
		{
			Name = name;
			m_exists = exists;
		}

		public bool Exists
		{
			get { return m_exists; }
		}

		public int NumObjs
		{
			get { lock (m_objs) return m_objs.Count; }
		}

		public Obj obj(int i)
		{
			lock (m_objs)
				return (i >= 1 && i <= m_objs.Count) ? m_objs[i - 1] : new Obj(false);
		}

		public Obj this[int i]
		{
			get { return obj(i); }
		}

		public void Append(Obj o)
		{
			if (m_exists)
				lock (m_objs) m_objs.Add(o);
		}

		internal bool IsLocked
		{
			get { lock (m_objs) return m_locks > 0; }
		}

		public void Lock(bool write)
		{
			lock (m_objs) m_locks++;
		}

		public void Unlock()
		{
			lock (m_objs)
			{
				if (m_locks > 0)
					m_locks--;
				Monitor.PulseAll(m_objs);
			}
			if (Library.HasValue)
				DopApi.RegistersUnlocked(Library.Value);
		}

		/// <summary>Waits at most timeout ms (-1: without limit) until the register is unlocked.</summary>
		internal bool WaitUnlocked(int timeout)
		{
			DateTime end = DateTime.Now.AddMilliseconds(timeout);
			lock (m_objs)
			{
				while (m_locks > 0)
				{
					int left = timeout < 0 ? Timeout.Infinite : (int)(end - DateTime.Now).TotalMilliseconds;
					if (timeout >= 0 && left <= 0)
						return false;
					Monitor.Wait(m_objs, timeout < 0 ? 100 : Math.Min(left, 100));
				}
				return true;
			}
		}

		/// <summary>
		/// Appends count objects of a register file from the start-th on (count 0: all that
		/// follow); false when the file can't be read.
		/// </summary>
		public bool LoadObj(string path, int start, int count)
		{
			List<Obj> loaded;
			try
			{
				loaded = Store.Read(path);
			}
			catch (Exception)
			{
				return false;
			}
			if (start < 1 || start > loaded.Count)
				return false;
			int end = (count <= 0) ? loaded.Count : Math.Min(loaded.Count, start - 1 + count);
			for (int i = start; i <= end; i++)
				Append(loaded[i - 1]);
			return true;
		}

		/// <summary>
		/// Writes count objects from the start-th on (count 0: all that follow) to a register
		/// file, added to what it holds in append mode; false when it can't be written.
		/// </summary>
		public bool SaveObj(string path, RegSaveMode mode, int start, int count)
		{
			List<Obj> objs = new List<Obj>();
			lock (m_objs)
			{
				int end = (count <= 0) ? m_objs.Count : Math.Min(m_objs.Count, start - 1 + count);
				for (int i = Math.Max(start, 1); i <= end; i++)
					objs.Add(m_objs[i - 1]);
			}
			try
			{
				if (mode == RegSaveMode.RegsaveModeAppend && File.Exists(path))
					objs.InsertRange(0, Store.Read(path));
				Reg saved = new Reg(Name);
				saved.m_objs.AddRange(objs);
				Helper.DumpXml(saved, path);
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		internal List<Obj> Objects
		{
			get { lock (m_objs) return new List<Obj>(m_objs); }
		}

		public void Dispose()
		{
		}
	}

	public class Obj
	{
		private readonly bool m_exists;
		internal readonly List<Ndr> Fields = new List<Ndr>();
		internal readonly List<Tab> Tables = new List<Tab>();

		public Obj() : this(true)
		{
		}

		internal Obj(bool exists)
		{
			m_exists = exists;
		}

		public bool Exists
		{
			get { return m_exists; }
		}

		public Ndr ndr(string name)
		{
			lock (Fields) return Fields.Find(n => Store.Same(n.Name, name)) ?? new Ndr(name, null, false);
		}

		public Ndr this[string name]
		{
			get { return ndr(name); }
		}

		public Tab tab(string name)
		{
			lock (Tables) return Tables.Find(t => Store.Same(t.Name, name)) ?? new Tab(name, false);
		}

		/// <summary>Adds a field, in place of one of the same name.</summary>
		public void Append(Ndr field)
		{
			if (!m_exists) return;
			lock (Fields)
			{
				Fields.RemoveAll(n => Store.Same(n.Name, field.Name));
				Fields.Add(field);
			}
		}

		/// <summary>Adds a table, in place of one of the same name.</summary>
		public void Append(Tab table)
		{
			if (!m_exists) return;
			lock (Tables)
			{
				DeleteTable(table.Name);
				Tables.Add(table);
			}
		}

		public void DeleteTable(string name)
		{
			lock (Tables) Tables.RemoveAll(t => Store.Same(t.Name, name));
		}
	}

	/// <summary>A named value: an object's field.</summary>
	public class Ndr
	{
		public readonly string Name;
		private readonly bool m_exists;
		private object m_value;

		public Ndr(string name, object value) : this(name, value, true)
		{
		}

		internal Ndr(string name, object value, bool exists)
		{
			Name = name;
			m_value = value;
			m_exists = exists;
		}

		public bool Exists
		{
			get { return m_exists; }
		}

		/// <summary>A number set on a numeric value takes that value's type.</summary>
		public object Value
		{
			get { return m_value; }
			set { if (m_exists) m_value = Store.Typed(m_value, value); }
		}
	}

	/// <summary>A named value in a table's header.</summary>
	public class TabHdr : Ndr
	{
		public TabHdr(string name, object value) : base(name, value)
		{
		}

		internal TabHdr(string name, object value, bool exists) : base(name, value, exists)
		{
		}
	}

	public class Tab
	{
		internal class Column
		{
			public string Name;
			public object Default;
			public List<object> Values = new List<object>();
		}

		public readonly string Name;
		private readonly bool m_exists;
		internal readonly List<Column> Columns = new List<Column>();
		internal readonly List<TabHdr> Headers = new List<TabHdr>();
		private int m_rows;

		public Tab(string name) : this(name, true)
		{
		}

		internal Tab(string name, bool exists)
		{
			Name = name;
			m_exists = exists;
		}

		public bool Exists
		{
			get { return m_exists; }
		}

		public int Rows
		{
			get { return m_rows; }
		}

		private Column Col(string name)
		{
			Column col = Columns.Find(c => Store.Same(c.Name, name));
			if (col == null)
				throw new ArgumentException("Table " + Name + " has no column " + name);
			return col;
		}

		/// <summary>The value at a row (from 1) and a column.</summary>
		public object this[int row, string column]
		{
			get
			{
				lock (Columns)
				{
					if (row < 1 || row > m_rows) throw new ArgumentOutOfRangeException("row");
					return Col(column).Values[row - 1];
				}
			}
			set
			{
				lock (Columns)
				{
					if (row < 1 || row > m_rows) throw new ArgumentOutOfRangeException("row");
					Column col = Col(column);
					col.Values[row - 1] = Store.Typed(col.Default, value);
				}
			}
		}

		/// <summary>Adds a column whose rows hold the default, which also gives its type.</summary>
		public void AddColumn(string name, object defaultValue)
		{
			lock (Columns)
			{
				if (ColExists(name)) return;
				Column col = new Column { Name = name, Default = defaultValue };
				for (int i = 0; i < m_rows; i++)
					col.Values.Add(defaultValue);
				Columns.Add(col);
			}
		}

		public bool ColExists(string name)
		{
			lock (Columns) return Columns.Exists(c => Store.Same(c.Name, name));
		}

		/// <summary>Adds rows at the end, each column at its default.</summary>
		public void AddRows(int n)
		{
			lock (Columns)
			{
				foreach (Column col in Columns)
					for (int i = 0; i < n; i++)
						col.Values.Add(col.Default);
				m_rows += Math.Max(n, 0);
			}
		}

		public TabHdr hdr(string name)
		{
			lock (Headers) return Headers.Find(h => Store.Same(h.Name, name)) ?? new TabHdr(name, null, false);
		}

		public void Append(TabHdr header)
		{
			lock (Headers)
			{
				Headers.RemoveAll(h => Store.Same(h.Name, header.Name));
				Headers.Add(header);
			}
		}

		/// <summary>A deep copy under another name.</summary>
		public Tab Copy(string newName)
		{
			Tab copy = new Tab(newName);
			lock (Columns)
			{
				foreach (Column col in Columns)
					copy.Columns.Add(new Column { Name = col.Name, Default = col.Default, Values = new List<object>(col.Values) });
				copy.m_rows = m_rows;
			}
			lock (Headers)
				foreach (TabHdr h in Headers)
					copy.Headers.Add(new TabHdr(h.Name, h.Value));
			return copy;
		}
	}

	/// <summary>Writes registers out as readable text or as the register file's XML.</summary>
	public class Helper
	{
		public static void DumpTxt(Reg register, string path, bool append)
		{
			using (StreamWriter w = new StreamWriter(path, append))
				Store.WriteText(w, register);
		}

		public static void DumpXml(Reg register, string path)
		{
			XmlDocument doc = new XmlDocument();
			doc.AppendChild(Store.ToXml(doc, register));
			doc.Save(path);
		}

		/// <summary>Every register of the library; one still locked after timeout ms is left out.</summary>
		public static void DumpAllTxt(RegLib regLib, string path, int timeout)
		{
			using (StreamWriter w = new StreamWriter(path, false))
				foreach (Reg r in regLib.Registers)
					if (r.WaitUnlocked(timeout))
						Store.WriteText(w, r);
		}

		public static void DumpAllXml(RegLib regLib, string path, int timeout)
		{
			XmlDocument doc = new XmlDocument();
			XmlElement all = doc.CreateElement("Registers");
			doc.AppendChild(all);
			foreach (Reg r in regLib.Registers)
				if (r.WaitUnlocked(timeout))
					all.AppendChild(Store.ToXml(doc, r));
			doc.Save(path);
		}
	}

	/// <summary>
	/// The register file: &lt;Register Name=".."&gt;&lt;Obj&gt;&lt;Ndr Name=".." Type=".."&gt;value&lt;/Ndr&gt;
	/// &lt;Tab Name=".."&gt;&lt;Hdr Name=".." Type=".."&gt;value&lt;/Hdr&gt;&lt;Col Name=".." Type=".."/&gt;
	/// &lt;Row&gt;&lt;V&gt;value&lt;/V&gt;..&lt;/Row&gt;&lt;/Tab&gt;&lt;/Obj&gt;&lt;/Register&gt;, numbers in the invariant culture.
	/// </summary>
	internal static class Store
	{
		private static readonly Type[] s_types = { typeof(string), typeof(double), typeof(float), typeof(short), typeof(int), typeof(long), typeof(bool) };

		internal static bool Same(string a, string b)
		{
			return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>A number set where a number of another type is held takes the held type.</summary>
		internal static object Typed(object held, object value)
		{
			if (held == null || value == null || held is string || held is bool || value is string || value is bool || held.GetType() == value.GetType())
				return value;
			return Convert.ChangeType(value, held.GetType(), CultureInfo.InvariantCulture);
		}

		private static string TypeName(object value)
		{
			return (value ?? "").GetType().Name;
		}

		private static string Text(object value)
		{
			return Convert.ToString(value ?? "", CultureInfo.InvariantCulture);
		}

		private static object Parse(string type, string text)
		{
			Type t = Array.Find(s_types, x => x.Name == type);
			if (t == null)
				throw new FormatException("Unknown value type " + type);
			return Convert.ChangeType(text, t, CultureInfo.InvariantCulture);
		}

		private static object Zero(string type)
		{
			return type == "String" ? (object)"" : Parse(type, type == "Boolean" ? "False" : "0");
		}

		internal static XmlElement ToXml(XmlDocument doc, Reg register)
		{
			XmlElement reg = doc.CreateElement("Register");
			reg.SetAttribute("Name", register.Name);
			foreach (Obj o in register.Objects)
			{
				XmlElement obj = doc.CreateElement("Obj");
				reg.AppendChild(obj);
				foreach (Ndr n in o.Fields)
					obj.AppendChild(Value(doc, "Ndr", n.Name, n.Value));
				foreach (Tab t in o.Tables)
				{
					XmlElement tab = doc.CreateElement("Tab");
					tab.SetAttribute("Name", t.Name);
					obj.AppendChild(tab);
					foreach (TabHdr h in t.Headers)
						tab.AppendChild(Value(doc, "Hdr", h.Name, h.Value));
					foreach (Tab.Column c in t.Columns)
					{
						XmlElement col = doc.CreateElement("Col");
						col.SetAttribute("Name", c.Name);
						col.SetAttribute("Type", TypeName(c.Default));
						tab.AppendChild(col);
					}
					for (int row = 0; row < t.Rows; row++)
					{
						XmlElement r = doc.CreateElement("Row");
						tab.AppendChild(r);
						foreach (Tab.Column c in t.Columns)
							r.AppendChild(doc.CreateElement("V")).InnerText = Text(c.Values[row]);
					}
				}
			}
			return reg;
		}

		private static XmlElement Value(XmlDocument doc, string element, string name, object value)
		{
			XmlElement e = doc.CreateElement(element);
			e.SetAttribute("Name", name);
			e.SetAttribute("Type", TypeName(value));
			e.InnerText = Text(value);
			return e;
		}

		internal static List<Obj> Read(string path)
		{
			XmlDocument doc = new XmlDocument();
			using (XmlTextReader reader = new XmlTextReader(path))
			{
				reader.XmlResolver = null;
				doc.Load(reader);
			}
			List<Obj> objs = new List<Obj>();
			foreach (XmlElement o in doc.DocumentElement.SelectNodes("Obj"))
			{
				Obj obj = new Obj();
				objs.Add(obj);
				foreach (XmlElement n in o.SelectNodes("Ndr"))
					obj.Append(new Ndr(n.GetAttribute("Name"), Parse(n.GetAttribute("Type"), n.InnerText)));
				foreach (XmlElement t in o.SelectNodes("Tab"))
				{
					Tab tab = new Tab(t.GetAttribute("Name"));
					obj.Append(tab);
					foreach (XmlElement h in t.SelectNodes("Hdr"))
						tab.Append(new TabHdr(h.GetAttribute("Name"), Parse(h.GetAttribute("Type"), h.InnerText)));
					List<string> types = new List<string>();
					foreach (XmlElement c in t.SelectNodes("Col"))
					{
						types.Add(c.GetAttribute("Type"));
						tab.AddColumn(c.GetAttribute("Name"), Zero(c.GetAttribute("Type")));
					}
					foreach (XmlElement r in t.SelectNodes("Row"))
					{
						tab.AddRows(1);
						XmlNodeList values = r.SelectNodes("V");
						for (int i = 0; i < values.Count && i < types.Count; i++)
							tab[tab.Rows, tab.Columns[i].Name] = Parse(types[i], values[i].InnerText);
					}
				}
			}
			return objs;
		}

		internal static void WriteText(TextWriter w, Reg register)
		{
			w.WriteLine("Register " + register.Name + " (" + register.NumObjs + " objects)");
			List<Obj> objs = register.Objects;
			for (int i = 0; i < objs.Count; i++)
			{
				w.WriteLine("  Object " + (i + 1));
				foreach (Ndr n in objs[i].Fields)
					w.WriteLine("    " + n.Name + " = " + Text(n.Value));
				foreach (Tab t in objs[i].Tables)
				{
					w.WriteLine("    Table " + t.Name + " (" + t.Rows + " rows)");
					foreach (TabHdr h in t.Headers)
						w.WriteLine("      " + h.Name + " = " + Text(h.Value));
					w.WriteLine("      " + string.Join("\t", t.Columns.ConvertAll(c => c.Name).ToArray()));
					for (int row = 0; row < t.Rows; row++)
						w.WriteLine("      " + string.Join("\t", t.Columns.ConvertAll(c => Text(c.Values[row])).ToArray()));
				}
			}
		}
	}
}
