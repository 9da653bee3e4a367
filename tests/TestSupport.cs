using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SamplePoint;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the program as it joins itself (../shared/TESTING.md): a real Form1, its controls and
/// menus, and a timer that answers the modal dialogs it opens.
/// </summary>
static class UI
{
	const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

	static FieldInfo Field(Type t, string name)
	{
		for (; t != null; t = t.BaseType)
		{
			FieldInfo f = t.GetField(name, Any);
			if (f != null) return f;
		}
		throw new MissingFieldException(name);
	}

	public static object Get(object o, string name) { return Field(o.GetType(), name).GetValue(o); }
	public static void Set(object o, string name, object v) { Field(o.GetType(), name).SetValue(o, v); }
	public static object Call(object o, string name, params object[] args)
	{
		return o.GetType().GetMethod(name, Any).Invoke(o, args);
	}

	public static T Ctl<T>(Form f, string name) where T : Control { return (T)f.Controls.Find(name, true)[0]; }
	public static void Click(Form f, string button) { Ctl<Button>(f, button).PerformClick(); }
	public static MenuItem Menu(Form f, string name) { return (MenuItem)Get(f, name); }

	/// <summary>What a modal form says: a MessageBox's caption and text, else the form's type.</summary>
	public static string Says(Form f)
	{
		FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
		return text != null ? f.Text + "|" + text.GetValue(f) : f.GetType().Name;
	}

	/// <summary>Clicks the button of a modal form whose text is given ("Yes", "OK", ...).</summary>
	public static Func<Form, bool> Press(string text)
	{
		return f => { f.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == text).PerformClick(); return true; };
	}

	/// <summary>Fills a text box of a dialog and presses one of its buttons.</summary>
	public static Func<Form, bool> Fill(string button, params string[] boxAndValue)
	{
		return f =>
		{
			for (int i = 0; i < boxAndValue.Length; i += 2) Ctl<Control>(f, boxAndValue[i]).Text = boxAndValue[i + 1];
			Click(f, button);
			return true;
		};
	}

	static bool answering;
	[ThreadStatic] static System.Windows.Forms.Timer guard;

	/// <summary>
	/// Closes, after a few seconds, a modal form that opens outside Modal, so that a test whose
	/// job went wrong fails instead of waiting forever. One guard per test thread.
	/// </summary>
	public static void Guard()
	{
		if (guard != null) return;
		guard = new System.Windows.Forms.Timer { Interval = 3000 };
		guard.Tick += (s, e) =>
		{
			Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
			if (!answering && top != null) { Console.WriteLine("Closed an unexpected dialog: " + Says(top)); top.Close(); }
		};
		guard.Start();
	}

	/// <summary>
	/// Runs action while a timer hands each modal form that opens to the next answer; once the
	/// answers are used up a form is closed. Returns what every modal form said, in order.
	/// </summary>
	public static List<string> Modal(Action action, params Func<Form, bool>[] answers)
	{
		Guard();
		answering = true;
		var seen = new List<string>();
		var queue = new Queue<Func<Form, bool>>(answers);
		var t = new System.Windows.Forms.Timer { Interval = 50 };
		Form last = null;
		t.Tick += (s, e) =>
		{
			Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
			if (top == null || top == last) return;
			last = top;
			seen.Add(Says(top));
			if (queue.Count > 0) queue.Dequeue()(top); else top.Close();
		};
		t.Start();
		try { action(); }
		finally { t.Stop(); t.Dispose(); answering = false; }
		return seen;
	}
}

/// <summary>Input made in a temp folder: images and workbooks through the project's own DBExcel.</summary>
static class Make
{
	public const string Columns = "KEY, IMAGE, COMMENT, GridSize, ROTATE, WIDTH, HEIGHT, Custom, BtnKey, BtnDef, DEF, ShortCut";

	public static string Dir()
	{
		string d = Path.Combine(Path.GetTempPath(), "sp_" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(d);
		return d;
	}

	/// <summary>An image whose left half is one colour and right half another.</summary>
	public static string Image(string dir, string name, Color left, Color right, int w = 800, int h = 600)
	{
		string path = Path.Combine(dir, name);
		using (var b = new Bitmap(w, h))
		{
			using (var g = Graphics.FromImage(b))
			{
				g.Clear(left);
				using (var br = new SolidBrush(right)) g.FillRectangle(br, w / 2, 0, w - w / 2, h);
			}
			b.Save(path, ImageFormat.Png);
		}
		return path;
	}

	/// <summary>A workbook whose DATA sheet has the given columns (plus Point1..Point225) and rows.</summary>
	public static string Workbook(string dir, string columns, params object[][] rows)
	{
		string path = Path.Combine(dir, "data.xls");
		var db = new DBExcel(path);
		db.Open();
		string points = string.Join(", ", Enumerable.Range(1, 225).Select(i => "Point" + i + " text"));
		db.UpDate("CREATE TABLE DATA (" + string.Join(", ", columns.Split(',').Select(c => c.Trim() + " text")) + ", " + points + ")");
		foreach (object[] row in rows)
			db.UpDate("INSERT INTO DATA (" + columns + ") VALUES (" + string.Join(", ", row.Select(v => "?")) + ")", row);
		db.Close();
		return path;
	}

	/// <summary>n images (red | blue) and a workbook with every column listing them as KEY 1..n, buttons by default.</summary>
	public static string Survey(int n, string dir = null)
	{
		dir = dir ?? Dir();
		var rows = new List<object[]>();
		for (int k = 1; k <= Math.Max(n, 30); k++)
		{
			if (k <= n) Image(dir, "img" + k + ".png", Color.FromArgb(200, 10 * k, 0), Color.FromArgb(0, 0, 200));
			rows.Add(new object[] { k <= n ? (object)k : null, k <= n ? "img" + k + ".png" : null, null, null, null, null, null, k == 1 ? "F" : null, k, null, null, null });
		}
		return Workbook(dir, Columns, rows.ToArray());
	}

	/// <summary>A shown Form1 (a new one unless given) with the workbook opened the way File > Open Database opens it.</summary>
	public static Form1 Open(string xls, List<string> said = null, Form1 f = null)
	{
		if (f == null) { f = new Form1(); f.Show(); }
		UI.Set(f, "ExcelName", xls);
		List<string> s = UI.Modal(() => f.doLoadDB(xls));
		if (said != null) said.AddRange(s);
		Settle(f);
		return f;
	}

	/// <summary>Waits for the background preload to finish.</summary>
	public static void Settle(Form1 f)
	{
		Thread.Sleep(200);
		for (int i = 0; f.alive && i < 400; i++) { Application.DoEvents(); Thread.Sleep(25); }
	}

	/// <summary>Runs a test that writes SamplePoint.ini (beside the test host) and puts the file back as it was.</summary>
	public static void KeepIni(Action test)
	{
		string ini = Path.Combine(Application.StartupPath, "SamplePoint.ini");
		string before = File.Exists(ini) ? File.ReadAllText(ini) : null;
		try { test(); }
		finally { if (before != null) File.WriteAllText(ini, before); else File.Delete(ini); }
	}

	/// <summary>The cells of one row of DATA, read back from the file by a new connection.</summary>
	public static Dictionary<string, object> Row(string xls, int key)
	{
		var db = new DBExcel(xls);
		db.Open();
		var r = db.GetRec("SELECT * FROM DATA WHERE KEY = " + key);
		var row = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
		if (r.Read())
			for (int i = 0; i < r.FieldCount; i++) row[r.GetName(i)] = r.GetValue(i);
		db.Close();
		return row;
	}
}
