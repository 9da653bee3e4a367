using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SamplePoint;
using Xunit;

/// <summary>Opening, making and moving through a database (J2-J5).</summary>
public class BrowseTests
{
	static string Key(Form1 f) { return UI.Ctl<Label>(f, "lblKEY").Text; }

	[Fact]
	public void J2_Open_database_shows_first_image_and_preloads_the_next()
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
	public void J4_Next_shows_the_next_keys_then_says_the_images_are_exhausted()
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
}
