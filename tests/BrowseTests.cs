using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SamplePoint;
using Xunit;

/// <summary>Starting, opening, making and moving through a database.</summary>
public class BrowseTests
{
	static string Key(Form1 f) { return UI.Ctl<Label>(f, "lblKEY").Text; }
	static int Left(Form1 f) { return ((Bitmap)UI.Ctl<PictureBox>(f, "pbox").Image).GetPixel(5, 5).ToArgb(); }

	[Fact]
	public void Start_shows_the_window_and_reads_SamplePoint_ini()
	{
		Make.KeepIni(() =>
		{
			File.WriteAllText(Path.Combine(Application.StartupPath, "SamplePoint.ini"), "SNAPZOOM = ON\nSNAPVALUE = 12\nCOLORVALUE = 0, 255, 255\n");
			var f = new Form1();
			f.Show();
			Assert.Equal(new[] { "File", "Preload", "Grid", "Buttons", "Snap Zoom", "Display", "Help" },
				f.Menu.MenuItems.Cast<MenuItem>().Select(m => m.Text.Replace("&", "")).ToArray());
			Assert.Equal("Invasiv", UI.Ctl<Button>(f, "btn9").Text);
			Assert.False(UI.Ctl<Button>(f, "btn10").Visible);
			Assert.True(UI.Menu(f, "mnuSNAP_ON").Checked);
			Assert.Equal(12, Form1.SNAPVALUE);
			Assert.True(UI.Menu(f, "mnuTeal").Checked);
			Assert.Equal(Color.FromArgb(0, 255, 255).ToArgb(), f.ACTIVECOLOR.ToArgb());
			f.Close();
		});
	}

	[Fact]
	public void Open_database_shows_first_image_and_preloads_the_next()
	{
		string xls = Make.Survey(3);
		var said = new System.Collections.Generic.List<string>();
		Form1 f = Make.Open(xls, said);
		Assert.Equal("1", Key(f));
		Assert.Contains(said, s => s.Contains("There are 3 images to view"));
		var shown = (Bitmap)UI.Ctl<PictureBox>(f, "pbox").Image;
		Assert.Equal(Color.FromArgb(200, 10, 0).ToArgb(), shown.GetPixel(5, 5).ToArgb());
		Assert.Equal("Grass", UI.Ctl<Button>(f, "btnGrass").Text);
		Assert.Equal(Form1.load_state.LOADED, Form1.lstate);
		Assert.EndsWith("img1.png", UI.Ctl<Label>(f, "lblImage").Text);
		f.Close();
	}

	[Fact]
	public void Next_shows_the_next_keys_then_says_the_images_are_exhausted()
	{
		Form1 f = Make.Open(Make.Survey(3));
		UI.Click(f, "btnNext");
		Assert.Equal("2", Key(f));
		Make.Settle(f);
		UI.Click(f, "btnNext");
		Assert.Equal("3", Key(f));
		Assert.Equal(Color.FromArgb(200, 30, 0).ToArgb(), ((Bitmap)UI.Ctl<PictureBox>(f, "pbox").Image).GetPixel(5, 5).ToArgb());
		Make.Settle(f);
		var said = UI.Modal(() => UI.Click(f, "btnNext"));
		Assert.Contains(said, s => s.Contains("You have exhausted all the images!"));
		f.Close();
	}

	[Fact]
	public void Make_database_writes_a_row_per_image_and_opens_it()
	{
		string dir = Make.Dir();
		foreach (string n in new[] { "c.png", "a.png", "b.png" }) Make.Image(dir, n, Color.Green, Color.Blue);
		File.WriteAllText(Path.Combine(dir, "notes.txt"), "not an image");
		var f = new Form1();
		f.Show();
		var said = UI.Modal(() => UI.Menu(f, "MakeDB").PerformClick(), UI.Fill("btnCreate", "txtFolder", dir, "txtName", "survey"));
		Make.Settle(f);
		string xls = Path.Combine(dir, "survey.xls");
		Assert.Equal("frmMkDB", said[0]);
		Assert.Equal("1", Key(f));
		Assert.Equal("a.png", Make.Row(xls, 1)["IMAGE"]);
		Assert.Equal("c.png", Make.Row(xls, 3)["IMAGE"]);
		Assert.Equal("F", Make.Row(xls, 1)["Custom"]);
		UI.Click(f, "btnNext");
		Assert.Equal("2", Key(f));
		f.Close();
	}

	[Fact]
	public void Go_to_KEY_shows_that_image()
	{
		Form1 f = Make.Open(Make.Survey(3));
		UI.Modal(() => UI.Menu(f, "menuItem5").PerformClick(), UI.Fill("btnOK", "txtKEY", "3"));
		Assert.Equal("3", Key(f));
		Assert.Equal(Color.FromArgb(200, 30, 0).ToArgb(), Left(f));
		f.Close();
	}

	[Fact]
	public void Go_to_KEY_ignores_an_empty_entry_and_reports_an_unknown_KEY_or_a_missing_image()
	{
		string xls = Make.Survey(3);
		Form1 f = Make.Open(xls);
		Make.Settle(f);
		var said = UI.Modal(() => UI.Menu(f, "menuItem5").PerformClick(), UI.Fill("btnOK", "txtKEY", ""));
		Assert.Equal(new[] { "GetKey" }, said);
		Assert.Equal("1", Key(f));
		said = UI.Modal(() => UI.Menu(f, "menuItem5").PerformClick(), UI.Fill("btnOK", "txtKEY", "99"));
		Assert.Contains(said, s => s.Contains("This KEY was not found!"));
		File.Delete(Path.Combine(Path.GetDirectoryName(xls), "img2.png"));
		said = UI.Modal(() => UI.Menu(f, "menuItem5").PerformClick(), UI.Fill("btnOK", "txtKEY", "2"));
		Assert.Contains(said, s => s.Contains("Wrong image type or missing image from KEY = 2"));
		Assert.Equal("ERROR", Key(f));
		Assert.Null(UI.Ctl<PictureBox>(f, "pbox").Image);
		f.Close();
	}

	static string[] OpenSays(string columns, params object[][] rows)
	{
		string dir = Make.Dir();
		Make.Image(dir, "img1.png", Color.Red, Color.Blue);
		Make.Image(dir, "img2.png", Color.Red, Color.Blue);
		var said = new System.Collections.Generic.List<string>();
		Make.Open(Make.Workbook(dir, columns, rows), said).Close();
		return said.ToArray();
	}

	[Fact]
	public void KEY_Check_refuses_gaps_duplicates_and_mixed_keys()
	{
		Assert.Contains(OpenSays("KEY, IMAGE", new object[] { 1, "img1.png" }, new object[] { 2, "img2.png" }, new object[] { 4, "img2.png" }),
			s => s.Contains("Bad KEY sequence starting at KEY = 2") && s.Contains("They Must DIFFER by one digit"));
		Assert.Contains(OpenSays("KEY, IMAGE", new object[] { 1, "img1.png" }, new object[] { 1, "img2.png" }),
			s => s.Contains("Bad KEY sequence starting at KEY = 1"));
		Assert.Contains(OpenSays("KEY, IMAGE", new object[] { 1, "img1.png" }, new object[] { "2", "img2.png" }),
			s => s.Contains("KEY sequence contains a mixture of numeric values and string values"));
	}

	[Fact]
	public void Opening_reports_a_missing_sheet_image_cell_or_image_file()
	{
		string dir = Make.Dir();
		var db = new DBExcel(Path.Combine(dir, "other.xls"));
		db.Open();
		db.UpDate("CREATE TABLE OTHER (KEY number)");
		var said = new System.Collections.Generic.List<string>();
		Make.Open(Path.Combine(dir, "other.xls"), said).Close();
		Assert.Contains(said, s => s.Contains("This is a badly formed database!!!"));
		Assert.Contains(OpenSays("KEY, IMAGE", new object[] { 1, null }), s => s.Contains("Image is missing from KEY = 1"));
		// Without its first image the database is open with no image, and Next goes on.
		string xls = Make.Survey(2);
		File.Delete(Path.Combine(Path.GetDirectoryName(xls), "img1.png"));
		said.Clear();
		Form1 f = Make.Open(xls, said);
		Assert.Contains(said, s => s.Contains("Wrong image type or missing image from KEY = 1"));
		Assert.Equal("ERROR", Key(f));
		Assert.Null(UI.Ctl<PictureBox>(f, "pbox").Image);
		UI.Click(f, "btnNext");
		Assert.Equal("2", Key(f));
		f.Close();
	}

	[Fact]
	public void Preload_leaves_a_missing_IMAGE_cell_to_Next()
	{
		string xls = Make.Survey(3);
		var db = new DBExcel(xls);
		db.Open();
		db.UpDate("UPDATE DATA SET IMAGE = ? WHERE KEY = ?", null, 2);
		db.Close();
		var said = new System.Collections.Generic.List<string>();
		Form1 f = Make.Open(xls, said);
		Assert.Equal("1", Key(f));
		Assert.DoesNotContain(said, s => s.Contains("Image is missing"));
		said = UI.Modal(() => UI.Click(f, "btnNext"));
		Assert.Contains(said, s => s.Contains("Image is missing from KEY = 2"));
		UI.Click(f, "btnNext");
		Assert.Equal("3", Key(f));
		f.Close();
	}

	[Fact]
	public void Next_stops_a_preload_that_does_not_finish_and_reads_the_image_itself()
	{
		string xls = Make.Survey(3);
		// The preload that opening starts waits for the workbook, which this thread holds.
		object workbook = typeof(JetExcel.ExcelConnection).GetField("fileLock", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
		var f = new Form1();
		f.Show();
		Monitor.Enter(workbook);
		try
		{
			UI.Set(f, "ExcelName", xls);
			UI.Modal(() => f.doLoadDB(xls));
			for (int i = 0; Form1.lstate != Form1.load_state.LOADING && i < 200; i++) Thread.Sleep(25);
			// Next aborts that preload, whose open then fails: its message box would open on the
			// preload's own thread, where no test answers it.
			Thread preload = f.next;
			Form1.IGNORE = true;
			UI.Click(f, "btnNext");
			Assert.True(preload.Join(5000));
			Assert.Equal("2", Key(f));
		}
		finally { Form1.IGNORE = false; Monitor.Exit(workbook); }
		Make.Settle(f);
		f.Close();
	}

	[Fact]
	public void Preload_state_moves_only_along_its_cycle()
	{
		var f = new Form1();
		f.chg_load_state(Form1.load_state.NOT_LOADED);
		f.chg_load_state(Form1.load_state.LOADING);
		Assert.Equal(Form1.load_state.LOADING, Form1.lstate);
		f.chg_load_state(Form1.load_state.LOADED);
		Assert.Equal(Form1.load_state.LOADED, Form1.lstate);
		f.chg_load_state(Form1.load_state.LOADING);
		Assert.Equal(Form1.load_state.NOT_LOADED, Form1.lstate);
		f.chg_load_state(Form1.load_state.LOADED);
		Assert.Equal(Form1.load_state.NOT_LOADED, Form1.lstate);
		f.Dispose();
	}

	[Fact]
	public void Training_without_the_experts_data_says_it_is_missing()
	{
		Form1 f = Make.Open(Make.Survey(1));
		UI.Ctl<RadioButton>(f, "rbTrain").Checked = true;
		var said = UI.Modal(() => UI.Click(f, "btnBegin"));
		Assert.Contains(said, s => s.Contains("The necessary data is missing."));
		f.Close();
	}
}
