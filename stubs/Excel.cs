// Stand-in for Excel's object model (Microsoft.Office.Interop.Excel): a plain in-memory workbook
// model with no grid on screen, plus Excel's InputBox. The host (examples/ExcelHost, the tests) drives
// it as Excel's own UI would: Workbooks.Add(), Activate(), Select(), WindowState, EditCell().
using System;
using System.Threading;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Microsoft.Office.Interop.Excel
{
	public enum XlReferenceStyle { xlA1 = 1, xlR1C1 = -4150 }

	public enum XlSheetType { xlWorksheet = -4167 }

	public enum XlWindowState { xlMaximized = -4137, xlMinimized = -4140, xlNormal = -4143 }

	public delegate void AppEvents_SheetActivateEventHandler(object Sh);
	public delegate void AppEvents_SheetDeactivateEventHandler(object Sh);
	public delegate void AppEvents_SheetSelectionChangeEventHandler(object Sh, Range Target);
	public delegate void AppEvents_WindowActivateEventHandler(Workbook Wb, Window Wn);
	public delegate void AppEvents_WindowDeactivateEventHandler(Workbook Wb, Window Wn);
	public delegate void AppEvents_WindowResizeEventHandler(Workbook Wb, Window Wn);

	public class _Application
	{
		private readonly Control sync = new Control();
		private readonly List<string[]> lists = new List<string[]>();
		private Workbook active;

		public _Application()
		{
			this.sync.CreateControl();
			// On Windows a process runs under a writable copy of the user's culture, which add-ins
			// may change (Mono gives a read-only one).
			Thread.CurrentThread.CurrentCulture = (CultureInfo)CultureInfo.CurrentCulture.Clone();
			// Excel's four built-in lists, in the user's language.
			DateTimeFormatInfo f = CultureInfo.CurrentCulture.DateTimeFormat;
			this.lists.Add(f.AbbreviatedDayNames);
			this.lists.Add(f.DayNames);
			this.lists.Add(f.AbbreviatedMonthNames.Take(12).ToArray());
			this.lists.Add(f.MonthNames.Take(12).ToArray());
			this.Workbooks = new Workbooks(this);
		}

		public event AppEvents_SheetActivateEventHandler SheetActivate;
		public event AppEvents_SheetDeactivateEventHandler SheetDeactivate;
		public event AppEvents_SheetSelectionChangeEventHandler SheetSelectionChange;
		public event AppEvents_WindowActivateEventHandler WindowActivate;
		public event AppEvents_WindowDeactivateEventHandler WindowDeactivate;
		public event AppEvents_WindowResizeEventHandler WindowResize;
		public event Action<bool> CellEditModeChanged;

		public Workbooks Workbooks { get; }
		public Workbook ActiveWorkbook { get { return this.active; } }
		public Window ActiveWindow { get { return this.active?.Window; } }
		public object ActiveSheet { get { return this.ActiveWindow?.ActiveSheet; } }
		public object Selection { get { return (this.ActiveSheet as _Worksheet)?.selection; } }
		public bool ScreenUpdating { get; set; } = true;
		public XlReferenceStyle ReferenceStyle { get; set; } = XlReferenceStyle.xlA1;
		public bool UseSystemSeparators { get; set; } = true;
		public string DecimalSeparator { get; set; } = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
		/// <summary>
		/// This is a fixed value here, while Excel reports the version of the running install.
		/// </summary>
		public string Version { get { return "16.0"; } }
		public Microsoft.Office.Core.LanguageSettings LanguageSettings { get; } = new Microsoft.Office.Core.LanguageSettings();
		public bool Ready { get; private set; } = true;
		public int CustomListCount { get { return this.lists.Count; } }

		/// <summary>
		/// Excel's own UI starts (true) or ends (false) editing a cell.
		/// </summary>
		public void EditCell(bool editing)
		{
			this.Ready = !editing;
			this.raise(() => this.CellEditModeChanged?.Invoke(editing));
		}

		public object GetCustomListContents(int ListNum)
		{
			return at(this.lists, ListNum).Clone();
		}

		public void AddCustomList(object ListArray, object ByRow)
		{
			// Here ListArray must be enumerable, so passing a Range gives an InvalidCastException,
			// although Excel's AddCustomList also takes a Range and reads its cell values.
			string[] items = ((IEnumerable)ListArray).Cast<object>().Select(o => Convert.ToString(o)).ToArray();
			// As Excel: an empty list is refused, and a list that exists already is not added again.
			if (items.Length == 0)
				throw fail();
			if (!this.lists.Any(l => l.SequenceEqual(items)))
				this.lists.Add(items);
		}

		public void DeleteCustomList(int ListNum)
		{
			// The built-in lists can't be deleted.
			if (ListNum <= 4)
				throw fail();
			this.lists.Remove(at(this.lists, ListNum));
		}

		/// <summary>
		/// Left, Top, HelpFile and HelpContextID are ignored here. Any Type other than 8 returns
		/// the typed text, while Excel converts and checks the input for the other types as well
		/// (Type 1 gives a number).
		/// </summary>
		public object InputBox(string Prompt, object Title, object Default, object Left, object Top, object HelpFile, object HelpContextID, object Type)
		{
			using (Form form = new Form())
			{
				TextBox box = new TextBox { Text = Default as string, Bounds = new Rectangle(10, 76, 310, 20) };
				Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(164, 108, 75, 23) };
				Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(245, 108, 75, 23) };
				form.Controls.AddRange(new Control[] { new Label { Text = Prompt, Bounds = new Rectangle(10, 10, 310, 60) }, box, ok, cancel });
				form.Text = Title as string ?? "Input";
				form.ClientSize = new Size(330, 141);
				form.FormBorderStyle = FormBorderStyle.FixedDialog;
				form.StartPosition = FormStartPosition.CenterScreen;
				form.MinimizeBox = form.MaximizeBox = form.ShowInTaskbar = false;
				form.AcceptButton = ok;
				form.CancelButton = cancel;
				if (form.ShowDialog() != DialogResult.OK)
					return false;
				if (!(Type is int) || (int)Type != 8)
					return box.Text;
				try
				{
					return ((_Worksheet)this.ActiveSheet).get_Range(box.Text);
				}
				catch (Exception)
				{
					// Here an address that can't be read closes the box and returns false. Excel
					// instead reports the error and keeps the box open.
					return false;
				}
			}
		}

		/// <summary>
		/// Excel raises its events on its own thread, also for calls made from a worker thread.
		/// </summary>
		internal void raise(Action a)
		{
			if (this.sync.InvokeRequired)
				this.sync.Invoke(a);
			else
				a();
		}

		internal void activate(Workbook wb)
		{
			Workbook old = this.active;
			if (wb == old)
				return;
			if (old != null)
				this.raise(() => this.WindowDeactivate?.Invoke(old, old.Window));
			this.active = wb;
			if (wb != null)
				this.raise(() => this.WindowActivate?.Invoke(wb, wb.Window));
		}

		internal void resized(Workbook wb)
		{
			this.raise(() => this.WindowResize?.Invoke(wb, wb.Window));
		}

		internal void sheetActivated(object old, object sh)
		{
			this.raise(() =>
			{
				if (old != null)
					this.SheetDeactivate?.Invoke(old);
				this.SheetActivate?.Invoke(sh);
			});
		}

		internal void selectionChanged(object sh, Range target)
		{
			this.raise(() => this.SheetSelectionChange?.Invoke(sh, target));
		}

		internal static COMException fail()
		{
			return new COMException("Exception from HRESULT: 0x800A03EC", unchecked((int)0x800A03EC));
		}

		internal static T at<T>(IList<T> list, int index)
		{
			if (index < 1 || index > list.Count)
				throw fail();
			return list[index - 1];
		}
	}

	public class Application : _Application
	{
	}

	public class Workbooks : IEnumerable
	{
		private readonly _Application app;
		internal readonly List<Workbook> list = new List<Workbook>();
		private int made;

		internal Workbooks(_Application app)
		{
			this.app = app;
		}

		public int Count { get { return this.list.Count; } }
		public Workbook this[int index] { get { return _Application.at(this.list, index); } }

		public Workbook Add()
		{
			Workbook wb = new Workbook(this.app, "Book" + ++this.made);
			this.list.Add(wb);
			this.app.activate(wb);
			return wb;
		}

		public IEnumerator GetEnumerator()
		{
			return this.list.GetEnumerator();
		}
	}

	public class _Workbook
	{
		internal readonly _Application app;

		internal _Workbook(_Application app, string name)
		{
			this.app = app;
			this.Name = name;
			this.Worksheets = new Sheets(this);
			this.Window = new Window(this);
			Worksheet sheet = this.Worksheets.make();
			this.Worksheets.list.Add(sheet);
			this.Window.SelectedSheets.list.Add(sheet);
			this.Window.active = sheet;
		}

		public Sheets Worksheets { get; }
		public string Name { get; }
		/// <summary>
		/// Both are settable here. In Excel, ReadOnly is read-only and ProtectStructure changes
		/// only through Protect and Unprotect.
		/// </summary>
		public bool ReadOnly { get; set; }
		public bool ProtectStructure { get; set; }
		public Window Window { get; }

		public void Close()
		{
			List<Workbook> books = this.app.Workbooks.list;
			if (this.app.ActiveWorkbook == this)
				this.app.activate(null);
			books.Remove((Workbook)this);
			if (this.app.ActiveWorkbook == null && books.Count > 0)
				this.app.activate(books[books.Count - 1]);
		}
	}

	public class Workbook : _Workbook
	{
		internal Workbook(_Application app, string name) : base(app, name)
		{
		}
	}

	public class Window
	{
		private readonly _Workbook book;
		private XlWindowState state = XlWindowState.xlMaximized;
		internal _Worksheet active;

		internal Window(_Workbook book)
		{
			this.book = book;
			this.SelectedSheets = new Sheets(book);
		}

		public object ActiveSheet { get { return this.active; } }
		public Sheets SelectedSheets { get; }

		public XlWindowState WindowState
		{
			get { return this.state; }
			set
			{
				this.state = value;
				this.book.app.resized((Workbook)this.book);
			}
		}
	}

	public class Sheets : IEnumerable
	{
		private readonly _Workbook book;
		internal readonly List<_Worksheet> list = new List<_Worksheet>();
		private int made;

		internal Sheets(_Workbook book)
		{
			this.book = book;
		}

		public int Count { get { return this.list.Count; } }

		public object this[object index]
		{
			get { return index is string ? this.find((string)index) ?? throw _Application.fail() : _Application.at(this.list, Convert.ToInt32(index)); }
		}

		/// <summary>
		/// The new sheet goes after After (else before the active sheet) and becomes active, as in Excel.
		/// </summary>
		public object Add(object Before, object After, object Count, object Type)
		{
			// Before, Count and Type are ignored, so exactly one worksheet is made. Excel places
			// the sheet before Before and can add several.
			Worksheet sheet = this.make();
			_Worksheet after = After as _Worksheet;
			this.list.Insert(after != null ? this.list.IndexOf(after) + 1 : this.list.IndexOf(this.book.Window.active), sheet);
			sheet.Activate();
			return sheet;
		}

		public IEnumerator GetEnumerator()
		{
			return this.list.GetEnumerator();
		}

		internal _Worksheet find(string name)
		{
			return this.list.FirstOrDefault(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase));
		}

		internal Worksheet make()
		{
			string name;
			do
				name = "Sheet" + ++this.made;
			while (this.find(name) != null);
			return new Worksheet(this.book, name);
		}
	}

	public class _Worksheet
	{
		internal readonly Dictionary<Point, object> values = new Dictionary<Point, object>();
		internal readonly Dictionary<Point, object> formats = new Dictionary<Point, object>();
		internal readonly HashSet<Point> unlocked = new HashSet<Point>();
		internal Range selection;
		private string name;

		internal _Worksheet(_Workbook book, string name)
		{
			this.Parent = book;
			this.Name = name;
			this.selection = new Range(this, new[] { new Rectangle(1, 1, 1, 1) });
		}

		/// <summary>
		/// As Excel, no name, one of more than 31 characters or one with : \ / ? * [ ] is refused.
		/// </summary>
		public string Name
		{
			get { return this.name; }
			set
			{
				// Unlike Excel, a name already used by another sheet of the workbook is accepted
				// here.
				if (value.Length == 0 || value.Length > 31 || value.IndexOfAny(@":\/?*[]".ToCharArray()) >= 0)
					throw _Application.fail();
				this.name = value;
			}
		}

		public _Workbook Parent { get; }
		public bool ProtectContents { get; private set; }
		public Range Cells { get { return new Range(this, new[] { new Rectangle(1, 1, 16384, 1048576) }); } }

		/// <summary>
		/// The block from the first to the last cell that holds a value.
		/// </summary>
		public Range UsedRange
		{
			get
			{
				Rectangle used = new Rectangle(1, 1, 1, 1);
				// Only cells holding values count here, and the formats dictionary is not
				// consulted. Excel's used range also takes in cells that only carry formatting.
				if (this.values.Count > 0)
					used = this.values.Keys.Select(p => new Rectangle(p, new Size(1, 1))).Aggregate(Rectangle.Union);
				return new Range(this, new[] { used });
			}
		}

		public Range get_Range(object Cell1, object Cell2 = null)
		{
			Range r = Cell1 as Range ?? Range.parse(this, Convert.ToString(Cell1));
			if (Cell2 == null || Cell2 == System.Type.Missing)
				return r;
			Range r2 = Cell2 as Range ?? Range.parse(this, Convert.ToString(Cell2));
			return new Range(r.sheet, new[] { Rectangle.Union(r.areas[0], r2.areas[0]) });
		}

		public void Activate()
		{
			Window w = this.Parent.Window;
			this.Parent.app.activate((Workbook)this.Parent);
			// Activating a sheet outside the selected group ends the group.
			if (!w.SelectedSheets.list.Contains(this))
			{
				w.SelectedSheets.list.Clear();
				w.SelectedSheets.list.Add(this);
			}
			_Worksheet old = w.active;
			if (old == this)
				return;
			w.active = this;
			this.Parent.app.sheetActivated(old, this);
		}

		public void Select(object Replace)
		{
			List<_Worksheet> selected = this.Parent.Window.SelectedSheets.list;
			if (Replace is bool && !(bool)Replace)
			{
				if (!selected.Contains(this))
					selected.Add(this);
				return;
			}
			selected.Clear();
			this.Activate();
		}

		public void Protect()
		{
			// This only sets the flag, so Value, NumberFormat and Locked still change cells of a
			// protected sheet. Excel refuses changes to locked cells on a protected sheet.
			this.ProtectContents = true;
		}

		public void Unprotect()
		{
			this.ProtectContents = false;
		}
	}

	public class Worksheet : _Worksheet
	{
		internal Worksheet(_Workbook book, string name) : base(book, name)
		{
		}
	}

	public class Areas
	{
		private readonly Range range;

		internal Areas(Range range)
		{
			this.range = range;
		}

		public int Count { get { return this.range.areas.Length; } }
		public Range this[int Index] { get { return new Range(this.range.sheet, new[] { this.range.areas[Index - 1] }); } }
	}

	/// <summary>
	/// Rectangular areas of one sheet; each area is a Rectangle with X the column and Y the row.
	/// </summary>
	public class Range
	{
		/// <summary>
		/// Only A1 cell and block addresses match. Whole columns (A:A), whole rows (1:1), R1C1
		/// addresses and defined names, all of which Excel accepts, fail here.
		/// </summary>
		private static readonly Regex cellPattern = new Regex(@"^\$?([A-Za-z]{1,3})\$?(\d{1,7})(?::\$?([A-Za-z]{1,3})\$?(\d{1,7}))?$");
		internal readonly _Worksheet sheet;
		internal readonly Rectangle[] areas;
		private readonly int kind; // 0 cells, 1 rows, 2 columns

		internal Range(_Worksheet sheet, Rectangle[] areas, int kind = 0)
		{
			this.sheet = sheet;
			this.areas = areas;
			this.kind = kind;
		}

		public Areas Areas { get { return new Areas(this); } }
		public Range Cells { get { return new Range(this.sheet, this.areas); } }
		public Range Rows { get { return new Range(this.sheet, this.areas, 1); } }
		public Range Columns { get { return new Range(this.sheet, this.areas, 2); } }
		public _Worksheet Worksheet { get { return this.sheet; } }
		public int Row { get { return this.areas[0].Y; } }
		public int Column { get { return this.areas[0].X; } }

		public int Count
		{
			get { return this.kind == 1 ? this.areas[0].Height : this.kind == 2 ? this.areas[0].Width : this.areas.Sum(a => a.Width * a.Height); }
		}

		public object this[object RowIndex, object ColumnIndex]
		{
			get { return new Range(this.sheet, new[] { new Rectangle(this.Column + Convert.ToInt32(ColumnIndex) - 1, this.Row + Convert.ToInt32(RowIndex) - 1, 1, 1) }); }
		}

		public object Value
		{
			get
			{
				Rectangle a = this.areas[0];
				if (a.Width * a.Height == 1)
					return this.get(a.Location);
				Array v = Array.CreateInstance(typeof(object), new[] { a.Height, a.Width }, new[] { 1, 1 });
				foreach (Point p in cells(a))
					v.SetValue(this.get(p), p.Y - a.Y + 1, p.X - a.X + 1);
				return v;
			}
			set
			{
				Array v = value as Array;
				foreach (Rectangle a in this.areas)
					foreach (Point p in cells(a))
					{
						object x = value;
						if (v != null)
						{
							// Only two-dimensional arrays work here. For a one-dimensional array,
							// which Excel writes along a row, GetLowerBound(1) throws
							// IndexOutOfRangeException.
							int i = p.Y - a.Y + v.GetLowerBound(0), j = p.X - a.X + v.GetLowerBound(1);
							// Cells beyond the array's bounds keep their old contents here. Excel
							// fills them with #N/A, or repeats a single-row or single-column array
							// across the range.
							if (i > v.GetUpperBound(0) || j > v.GetUpperBound(1))
								continue;
							x = v.GetValue(i, j);
						}
						// As in Excel, an empty text leaves the cell empty.
						if (x == null || "".Equals(x))
							this.sheet.values.Remove(p);
						else
							this.sheet.values[p] = x;
					}
			}
		}

		public object Text
		{
			get
			{
				// NumberFormat is not applied here: a date gives the culture's short date and any
				// other value gives Convert.ToString. Excel shows the cell as it is formatted.
				object v = this.get(this.areas[0].Location);
				return v is DateTime ? ((DateTime)v).ToShortDateString() : Convert.ToString(v);
			}
		}

		public object NumberFormat
		{
			get
			{
				object f;
				// This returns the first cell's format even when the range mixes formats, a case
				// for which Excel returns null.
				return this.sheet.formats.TryGetValue(this.areas[0].Location, out f) ? f : "General";
			}
			set
			{
				foreach (Point p in this.areas.SelectMany(cells))
					this.sheet.formats[p] = value;
			}
		}

		/// <summary>
		/// True while any cell of the range is locked.
		/// </summary>
		public object Locked
		{
			// Excel returns null for a mix of locked and unlocked cells; here that mix reads true.
			get { return this.areas.SelectMany(cells).Any(p => !this.sheet.unlocked.Contains(p)); }
			set
			{
				foreach (Point p in this.areas.SelectMany(cells))
					if (Convert.ToBoolean(value))
						this.sheet.unlocked.Remove(p);
					else
						this.sheet.unlocked.Add(p);
			}
		}

		/// <summary>
		/// The block around the first area, grown until an empty row and column surround it.
		/// </summary>
		public Range CurrentRegion
		{
			get
			{
				Rectangle a = this.areas[0], b;
				do
				{
					b = a;
					Rectangle ring = Rectangle.FromLTRB(Math.Max(a.Left - 1, 1), Math.Max(a.Top - 1, 1), a.Right + 1, a.Bottom + 1);
					foreach (Point p in this.sheet.values.Keys)
						if (ring.Contains(p))
							a = Rectangle.Union(a, new Rectangle(p, new Size(1, 1)));
				}
				while (a != b);
				return new Range(this.sheet, new[] { a });
			}
		}

		public string get_Address(bool RowAbsolute, bool ColumnAbsolute)
		{
			Func<int, int, string> cell = (c, r) => (ColumnAbsolute ? "$" : "") + column(c) + (RowAbsolute ? "$" : "") + r;
			return string.Join(",", this.areas.Select(a => cell(a.Left, a.Top) + (a.Width * a.Height == 1 ? "" : ":" + cell(a.Right - 1, a.Bottom - 1))));
		}

		public object Select()
		{
			this.sheet.Activate();
			this.sheet.selection = this;
			this.sheet.Parent.app.selectionChanged(this.sheet, this);
			return true;
		}

		/// <summary>
		/// Reads an A1 address of one or more areas, with an optional sheet prefix naming a sheet of
		/// the same workbook (Sheet1!A1, 'Sheet 1'!A1:B2,D4).
		/// </summary>
		internal static Range parse(_Worksheet sheet, string text)
		{
			int bang = text.LastIndexOf('!');
			if (bang >= 0)
			{
				string name = text.Substring(0, bang);
				if (name.Length > 1 && name[0] == '\'' && name[name.Length - 1] == '\'')
					name = name.Substring(1, name.Length - 2).Replace("''", "'");
				sheet = sheet.Parent.Worksheets.find(name) ?? throw _Application.fail();
				text = text.Substring(bang + 1);
			}
			return new Range(sheet, text.Split(',').Select(area).ToArray());
		}

		private static Rectangle area(string text)
		{
			Match m = cellPattern.Match(text);
			if (!m.Success)
				throw _Application.fail();
			int c1 = number(m.Groups[1].Value), r1 = int.Parse(m.Groups[2].Value);
			int c2 = m.Groups[3].Success ? number(m.Groups[3].Value) : c1, r2 = m.Groups[4].Success ? int.Parse(m.Groups[4].Value) : r1;
			if (Math.Min(r1, r2) < 1 || Math.Max(r1, r2) > 1048576 || Math.Max(c1, c2) > 16384)
				throw _Application.fail();
			return Rectangle.FromLTRB(Math.Min(c1, c2), Math.Min(r1, r2), Math.Max(c1, c2) + 1, Math.Max(r1, r2) + 1);
		}

		private static int number(string letters)
		{
			return letters.ToUpperInvariant().Aggregate(0, (n, ch) => n * 26 + ch - 'A' + 1);
		}

		private static string column(int c)
		{
			string s = "";
			for (; c > 0; c = (c - 1) / 26)
				s = (char)('A' + (c - 1) % 26) + s;
			return s;
		}

		private static IEnumerable<Point> cells(Rectangle a)
		{
			for (int r = a.Top; r < a.Bottom; r++)
				for (int c = a.Left; c < a.Right; c++)
					yield return new Point(c, r);
		}

		private object get(Point p)
		{
			object v;
			return this.sheet.values.TryGetValue(p, out v) ? v : null;
		}
	}
}
