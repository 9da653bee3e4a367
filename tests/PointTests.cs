using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SamplePoint;
using Xunit;

/// <summary>Sample points, classifying, moving between points, zoom and image tools.</summary>
public class PointTests
{
	static readonly Color Left = Color.FromArgb(200, 10, 0), Right = Color.FromArgb(0, 0, 200);
	const int CrossPixels = 76;	// four arms of 19 pixels each

	static string Cell(string xls, string column) { return Convert.ToString(Make.Row(xls, 1)[column]); }
	static string Text(Form f, string box) { return UI.Ctl<TextBox>(f, box).Text; }
	static PictureBox Pbox(Form f) { return UI.Ctl<PictureBox>(f, "pbox"); }

	static int[] Pixels(Image img)
	{
		var b = (Bitmap)img;
		BitmapData d = b.LockBits(new Rectangle(0, 0, b.Width, b.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
		var a = new int[b.Width * b.Height];
		Marshal.Copy(d.Scan0, a, 0, a.Length);
		b.UnlockBits(d);
		return a;
	}

	static int Argb(Color c) { return c.ToArgb(); }
	static int Count(Image img, Color c) { return Pixels(img).Count(p => p == c.ToArgb()); }

	/// <summary>Colour of the right arm of point p's cross (100 grid, 0-based p) on the full image.</summary>
	static int Arm(Form1 f, int p)
	{
		PictureBox pb = Pbox(f);
		double ratio = (double)f.BIG_CUR_IMAGE.Width / pb.Width;
		int x = (int)(pb.Width / 11 * (p / 10 + 1) * ratio), y = (int)(pb.Height / 11 * (p % 10 + 1) * ratio);
		return f.BIG_CUR_IMAGE.GetPixel(x + 10, y).ToArgb();
	}

	static Form1 Begun(string xls)
	{
		Form1 f = Make.Open(xls);
		Assert.Empty(UI.Modal(() => UI.Click(f, "btnBegin")));
		return f;
	}

	static void Key(Form1 f, Keys k)
	{
		Message m = Message.Create(f.Handle, 256, (IntPtr)(int)k, IntPtr.Zero);
		f.PreProcessMessage(ref m);
	}

	[Fact]
	public void Grid_menu_and_random_dialog_choose_the_sample_points()
	{
		string xls = Make.Survey(1);
		Form1 f = Make.Open(xls);
		UI.Menu(f, "mnu36").PerformClick();
		Assert.Empty(UI.Modal(() => UI.Click(f, "btnBegin")));
		Assert.Equal("36", Cell(xls, "GridSize"));
		Assert.Equal(36 * CrossPixels, Count(f.BIG_CUR_IMAGE, Color.Yellow) + Count(f.BIG_CUR_IMAGE, f.ACTIVECOLOR));

		// Begin while zoomed on point 1: the distance still counts at the fitted scale.
		UI.Modal(() => UI.Menu(f, "mnuRandom").PerformClick(), UI.Fill("btnOK", "txtNum", "20", "txtDist", "40"));
		var said = UI.Modal(() => UI.Click(f, "btnBegin"), UI.Press("No"));
		Assert.Equal("20", Cell(xls, "GridSize"));
		Assert.DoesNotContain(said, s => s.Contains("NOT possible"));
		f.Close();
	}

	[Fact]
	public void Random_points_that_cannot_be_placed_are_reported_and_Begin_stops()
	{
		string xls = Make.Survey(1);
		Form1 f = Make.Open(xls);
		UI.Modal(() => UI.Menu(f, "mnuRandom").PerformClick(), UI.Fill("btnOK", "txtNum", "20", "txtDist", "5000"));
		var said = UI.Modal(() => UI.Click(f, "btnBegin"));
		Assert.Contains(said, s => s.Contains("It is NOT possible to find all the random points with this minimum distance."));
		Assert.Equal("", Cell(xls, "GridSize"));
		Assert.Equal("", Text(f, "txtPoint"));
		f.Close();
	}

	[Fact]
	public void Begin_stamps_the_points_saves_the_layout_and_zooms_on_point_1()
	{
		string xls = Make.Survey(1);
		Form1 f = Begun(xls);
		PictureBox pb = Pbox(f);
		Assert.Equal("0", Cell(xls, "ROTATE"));
		Assert.Equal(pb.Width.ToString(), Cell(xls, "WIDTH"));
		Assert.Equal(pb.Height.ToString(), Cell(xls, "HEIGHT"));
		Assert.Equal("100", Cell(xls, "GridSize"));
		Assert.Equal(99 * CrossPixels, Count(f.BIG_CUR_IMAGE, Color.Yellow));
		Assert.Equal(CrossPixels, Count(f.BIG_CUR_IMAGE, f.ACTIVECOLOR));
		Assert.Equal(Argb(f.ACTIVECOLOR), Arm(f, 0));
		Assert.Equal("1", Text(f, "txtPoint"));
		Assert.Equal(pb.Width, pb.Image.Width);
		Assert.Equal(0, Count(pb.Image, Right));	// only the left half around point 1 is in view
		f.Close();
	}

	[Fact]
	public void Begin_asks_before_overwriting_data_and_a_grid_change_mid_run_restarts()
	{
		string xls = Make.Survey(1);
		Form1 f = Begun(xls);
		UI.Click(f, "btnGrass");
		var said = UI.Modal(() => UI.Menu(f, "mnu25").PerformClick());
		Assert.Contains(said, s => s.Contains("Since you changed the grid size in the middle of measurements"));
		said = UI.Modal(() => UI.Click(f, "btnBegin"), UI.Press("No"));
		Assert.Contains(said, s => s.Contains("This DataBase already contains data, did you mean to overwite it?"));
		Assert.Equal("100", Cell(xls, "GridSize"));
		UI.Modal(() => UI.Click(f, "btnBegin"), UI.Press("Yes"));
		Assert.Equal("25", Cell(xls, "GridSize"));
		f.Close();
	}

	[Fact]
	public void Class_buttons_keys_and_num_pad_save_label_and_colour_then_say_all_done()
	{
		string xls = Make.Survey(1);
		Form1 f = Begun(xls);
		UI.Click(f, "btnGrass");
		Assert.Equal("2", Text(f, "txtPoint"));
		Key(f, Keys.NumPad2);
		f.OnKeypress(f, new KeyEventArgs(Keys.H));
		Assert.Equal("4", Text(f, "txtPoint"));
		UI.Ctl<TextBox>(f, "txtPT").Text = "100";
		UI.Click(f, "btnRestart");
		var said = UI.Modal(() => UI.Click(f, "btnGrass"));
		Assert.Contains(said, s => s.Contains("That is all the points"));
		var row = Make.Row(xls, 1);
		Assert.Equal("Grass, 200, 10, 0", row["Point1"]);
		Assert.Equal("Forb, 200, 10, 0", row["Point2"]);
		Assert.Equal("Shrub, 200, 10, 0", row["Point3"]);
		Assert.Equal("Grass, 0, 0, 200", row["Point100"]);
		f.Close();
	}

	[Fact]
	public void SavePoint_asks_before_overwriting_a_classified_point()
	{
		string xls = Make.Survey(1);
		Form1 f = Begun(xls);
		UI.Click(f, "btnGrass");
		UI.Click(f, "btnBack");
		var said = UI.Modal(() => UI.Click(f, "btnForb"), UI.Press("No"));
		Assert.Contains(said, s => s.Contains("This point already contains data, did you mean to overwite it?"));
		Assert.StartsWith("Grass,", Cell(xls, "Point1"));
		UI.Click(f, "btnBack");
		UI.Modal(() => UI.Click(f, "btnForb"), UI.Press("Yes"));
		Assert.StartsWith("Forb,", Cell(xls, "Point1"));
		f.Close();
	}

	[Fact]
	public void Back_returns_to_the_previous_point_and_Restart_jumps_to_point_N()
	{
		string xls = Make.Survey(1);
		Form1 f = Begun(xls);
		UI.Click(f, "btnGrass");
		UI.Click(f, "btnBack");
		Assert.Equal("1", Text(f, "txtPoint"));
		Assert.Equal(Argb(f.ACTIVECOLOR), Arm(f, 0));
		Assert.Equal(Color.Yellow.ToArgb(), Arm(f, 1));
		UI.Ctl<TextBox>(f, "txtPT").Text = "50";
		UI.Click(f, "btnRestart");
		Assert.Equal("50", Text(f, "txtPoint"));
		Assert.Equal(Argb(f.ACTIVECOLOR), Arm(f, 49));
		UI.Click(f, "btnRock");
		Assert.StartsWith("Rock,", Cell(xls, "Point50"));
		Assert.Equal("", Cell(xls, "Point49"));
		f.Close();
	}

	[Fact]
	public void Restart_and_Back_refuse_bad_points_with_a_message()
	{
		Form1 f = Begun(Make.Survey(1));
		var txtPT = UI.Ctl<TextBox>(f, "txtPT");
		txtPT.Text = "abc";
		var said = UI.Modal(() => UI.Click(f, "btnRestart"));
		txtPT.Text = "2";
		said.AddRange(UI.Modal(() => UI.Click(f, "btnRestart")));
		said.AddRange(UI.Modal(() => UI.Click(f, "btnBack")));
		Assert.Equal(3, said.Count);
		Assert.Contains("Bad input for the ReStart Point.", said[0]);
		Assert.Contains("Need a number higher than 2, for the ReStart Point.", said[1]);
		Assert.Contains("You are at the first Point.  Can't go back further!", said[2]);
		Assert.Equal("1", Text(f, "txtPoint"));
		f.Close();
	}

	[Fact]
	public void Right_click_wheel_keys_block_zoom_and_snap_zoom_change_the_view()
	{
		Form1 f = Make.Open(Make.Survey(1));
		PictureBox pb = Pbox(f);
		pb.Refresh();
		UI.Click(f, "btnLines");
		Bitmap screen = new Bitmap(pb.Width, pb.Height);
		using (Graphics g = Graphics.FromImage(screen)) g.CopyFromScreen(pb.PointToScreen(Point.Empty), Point.Empty, pb.Size);
		Assert.Equal(Color.Red.ToArgb(), screen.GetPixel(pb.Width / 11, 5).ToArgb());
		Assert.Equal(Left.ToArgb(), screen.GetPixel(pb.Width / 11 + 3, 5).ToArgb());

		Assert.Empty(UI.Modal(() => UI.Click(f, "btnBegin")));
		f.OnMouseUp(pb, new MouseEventArgs(MouseButtons.Right, 1, 10, 10, 0));	// zoomed: back to the whole picture
		Assert.NotEqual(0, Count(pb.Image, Right));
		f.OnMouseUp(pb, new MouseEventArgs(MouseButtons.Right, 1, pb.Width / 4, pb.Height / 2, 0));
		Assert.Equal(0, Count(pb.Image, Right));
		f.OnMouseWheel(pb, new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
		Assert.Equal("10", Text(f, "txtZoom"));
		Key(f, Keys.Up);
		Assert.Equal("12", Text(f, "txtZoom"));
		Key(f, Keys.Down);
		Assert.Equal("10", Text(f, "txtZoom"));
		Assert.True(Pixels(pb.Image).Distinct().Count() > 3);	// smoothed edges of the crosses
		UI.Ctl<CheckBox>(f, "chkBlock").Checked = true;
		UI.Click(f, "btnFit");
		Assert.Equal(0, Count(pb.Image, Right));
		Assert.All(Pixels(pb.Image), p => Assert.Contains(p, new[] { Left.ToArgb(), Color.Yellow.ToArgb(), 0 }));

		Make.KeepIni(() =>
		{
			UI.Modal(() => UI.Menu(f, "mnuSNAP_ON").PerformClick(), UI.Fill("btnOK", "txtSnap", "12"));
			UI.Click(f, "btnGrass");
			Assert.Equal("12", Text(f, "txtZoom"));
			Assert.Contains("SNAPVALUE = 12", File.ReadAllText(Path.Combine(Application.StartupPath, "SamplePoint.ini")));
		});
		UI.Ctl<TextBox>(f, "txtZoom").Text = "";
		Key(f, Keys.Up);	// an empty zoom box zooms by 1
		Assert.Equal("1", Text(f, "txtZoom"));
		f.Close();
	}

	[Fact]
	public void View_tools_and_button_loading_wait_for_a_database()
	{
		var f = new Form1();
		f.Show();
		var said = UI.Modal(() =>
		{
			foreach (string b in new[] { "btnBegin", "btnFit", "Lighten", "Darken" }) UI.Click(f, b);
			Key(f, Keys.Up);
			Key(f, Keys.Down);
			f.OnMouseWheel(Pbox(f), new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
			UI.Menu(f, "mnuLoadDefault").PerformClick();
			UI.Menu(f, "mnuLoadCustom").PerformClick();
		});
		Assert.Equal(Enumerable.Repeat("ERROR|You must first select an Excel SamplePoint DataBase!", 2), said);
		Make.Open(Make.Survey(1), null, f);
		Assert.Empty(UI.Modal(() => UI.Click(f, "btnBegin")));
		Assert.Equal("1", Text(f, "txtPoint"));
		f.Close();
	}

	[Fact]
	public void Snap_zoom_refuses_a_value_that_is_not_a_number()
	{
		var f = new Form1();
		f.Show();
		var said = UI.Modal(() => UI.Menu(f, "mnuSNAP_ON").PerformClick(), UI.Fill("btnOK", "txtSnap", "abc"));
		Assert.Contains(said, s => s.EndsWith("|Bad Zoom Value, try again."));
		Assert.False(UI.Menu(f, "mnuSNAP_ON").Checked);
		f.Close();
	}

	[Fact]
	public void Lighten_darken_contrast_restore_and_rotate_change_the_image()
	{
		Form1 f = Begun(Make.Survey(1));
		PictureBox pb = Pbox(f);
		// A tool, then a right click to the whole picture: a pixel of each half as shown, then Restore.
		Func<string, int[]> after = b =>
		{
			UI.Click(f, b);
			f.OnMouseUp(pb, new MouseEventArgs(MouseButtons.Right, 1, 10, 10, 0));
			var shown = (Bitmap)pb.Image;
			int[] seen = { shown.GetPixel(5, pb.Height / 2).ToArgb(), shown.GetPixel(pb.Width * 3 / 4, pb.Height / 2).ToArgb() };
			UI.Click(f, "Restore");
			return seen;
		};
		Func<int, int, int[]> expect = (r, g) => new[] { Color.FromArgb(r, g, 0).ToArgb(), Color.FromArgb(0, 0, r).ToArgb() };
		Assert.Equal(expect(216, 10), after("Lighten"));
		Assert.Equal(expect(184, 9), after("Darken"));
		Assert.Equal(expect(216, 9), after("btnMoreContrast"));
		Assert.Equal(expect(184, 10), after("btnLessContrast"));
		Assert.Equal(new[] { Left.ToArgb(), Right.ToArgb() }, after("Restore"));

		var said = UI.Modal(() => UI.Click(f, "btnRotate"), UI.Press("OK"));
		Assert.Contains(said, s => s.Contains("rotating it will neccessitate restarting the Classification!"));
		Assert.Equal(600, f.BIG_CUR_IMAGE.Width);
		Assert.True(pb.Image.Height > pb.Image.Width);
		Assert.Equal("", Text(f, "txtPoint"));
		f.Close();
	}
}
