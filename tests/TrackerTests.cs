using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using SamplePoint;
using Xunit;

/// <summary>
/// The tracker and Exit. Under Mono a UdpClient binds its port with SO_REUSEADDR,
/// so each test starts its own tracker on UDP 9023 and, bound last, that tracker gets every
/// datagram; the sockets of earlier trackers stay bound and idle (the tracker never closes its
/// socket). A tracker runs its own message loop on its own thread, like the separate process it
/// is, so it sees the classifier's datagrams as they come.
/// </summary>
public class TrackerTests
{
	static SPTracker.Form1 StartTracker()
	{
		SPTracker.Form1 t = null;
		var shown = new ManualResetEvent(false);
		var th = new Thread(() =>
		{
			t = new SPTracker.Form1();
			t.Shown += (s, e) => shown.Set();
			// An exception in the tracker's timer leaves Application.Run: it is printed and the loop
			// goes on, so that the test fails instead of waiting on a tracker that no longer answers.
			for (;;)
				try { Application.Run(t); return; }
				catch (Exception e) { Console.WriteLine(e); }
		});
		th.SetApartmentState(ApartmentState.STA);
		th.IsBackground = true;
		th.Start();
		Assert.True(shown.WaitOne(20000));
		return t;
	}

	static void Close(SPTracker.Form1 t) { if (!t.IsDisposed) t.Invoke((Action)t.Close); }

	/// <summary>Reads the tracker on its own thread.</summary>
	static T On<T>(SPTracker.Form1 t, Func<T> f) { return (T)t.Invoke(f); }
	static Color Pixel(SPTracker.Form1 t, double x, double y)
	{
		return On(t, () => { var b = (Bitmap)UI.Ctl<PictureBox>(t, "pbox").Image; return b == null ? Color.Empty : b.GetPixel((int)(x * b.Width), (int)(y * b.Height)); });
	}
	static string Zoom(SPTracker.Form1 t) { return On(t, () => UI.Ctl<TextBox>(t, "txtZoom").Text); }

	static bool Wait(Func<bool> done)
	{
		for (int i = 0; i < 400 && !done(); i++) Thread.Sleep(50);
		return done();
	}

	static bool Near(Color c, int r, int g, int b) { return Math.Abs(c.R - r) <= 1 && Math.Abs(c.G - g) <= 1 && Math.Abs(c.B - b) <= 1; }

	/// <summary>A folder holding an SPTracker.exe that only notes it was started, for Display > Start
	/// Tracker to start: the real one would bind 9023 after this test's tracker and take its datagrams.</summary>
	static string TrackerFolder()
	{
		string dir = Make.Dir(), exe = Path.Combine(dir, "SPTracker.exe");
		File.WriteAllText(exe, "#!/bin/sh\ntouch \"$0.started\"\n");
		Process.Start(new ProcessStartInfo("chmod", "+x " + exe) { UseShellExecute = false }).WaitForExit();
		return dir;
	}

	static void Send(string msg)
	{
		using (var u = new UdpClient()) u.Send(Encoding.ASCII.GetBytes(msg), msg.Length, "127.0.0.1", 9023);
	}

	/// <summary>A classifier with two images open whose tracker has been started from the Display menu.</summary>
	static Form1 OpenWithTracker(out string started)
	{
		Form1 f = Make.Open(Make.Survey(2));
		Form1.init_Path = TrackerFolder();
		started = Path.Combine(Form1.init_Path, "SPTracker.exe.started");
		UI.Menu(f, "mnuTracker").PerformClick();
		return f;
	}

	/// <summary>Whether a datagram to 9023 reaches u, that is whether no socket bound after u listens there.</summary>
	static bool Reaches(UdpClient u)
	{
		Send("PROBE:");
		Thread.Sleep(100);
		bool got = u.Available > 0;
		var from = new IPEndPoint(IPAddress.Any, 0);
		while (u.Available > 0) u.Receive(ref from);
		return got;
	}

	[Fact]
	public void Start_tracker_runs_SPTracker_exe_from_the_classifiers_folder()
	{
		var f = new Form1();
		f.Show();
		Form1.init_Path = Path.GetDirectoryName(new Uri(typeof(Form1).Assembly.CodeBase).LocalPath);
		using (var before = new UdpClient(9023))
		{
			UI.Menu(f, "mnuTracker").PerformClick();
			// The started tracker listens on 9023, bound after this socket, so it takes the datagrams.
			Assert.True(Wait(() => !Reaches(before)));
			// A datagram that is no command leaves it listening.
			Send("hello");
			Thread.Sleep(500);
			Assert.False(Reaches(before));
			// It keeps only the last datagram: give it time to act on EXIT before probing again.
			Send("EXIT:");
			Thread.Sleep(1000);
			Assert.True(Wait(() => Reaches(before)));
		}
		f.Close();
	}

	[Fact]
	public void Start_tracker_shows_the_image_in_the_tracker_and_Begin_zooms_it()
	{
		SPTracker.Form1 t = StartTracker();
		try
		{
			string started;
			Form1 f = OpenWithTracker(out started);
			Assert.True(Wait(() => File.Exists(started)));
			// LOAD: the tracker shows the same image, red left and blue right.
			Assert.True(Wait(() => Near(Pixel(t, 0.75, 0.25), 0, 0, 200)));
			Assert.True(Near(Pixel(t, 0.1, 0.25), 200, 10, 0));
			// Begin zooms on point 1, left in the red half, by 8 (snap zoom off; the ini file may say
			// otherwise): the tracker by 8 + 4 (zoom adder).
			UI.Menu(f, "mnuSNAP_OFF").PerformClick();
			UI.Modal(() => UI.Click(f, "btnBegin"));
			Assert.True(Wait(() => Zoom(t) == "12" && Near(Pixel(t, 0.75, 0.25), 200, 10, 0)));
			f.Close();
		}
		finally { Close(t); }
	}

	[Fact]
	public void Image_tools_and_Next_reach_the_tracker()
	{
		SPTracker.Form1 t = StartTracker();
		try
		{
			string started;
			Form1 f = OpenWithTracker(out started);
			Assert.True(Wait(() => Near(Pixel(t, 0.1, 0.25), 200, 10, 0)));
			UI.Click(f, "Lighten");
			Assert.True(Wait(() => Near(Pixel(t, 0.1, 0.25), 216, 10, 0)));
			UI.Click(f, "btnRotate");
			Assert.True(Wait(() => On(t, () => UI.Ctl<PictureBox>(t, "pbox").Image.Height > UI.Ctl<PictureBox>(t, "pbox").Image.Width)));
			Make.Settle(f);
			UI.Click(f, "btnNext");
			Assert.True(Wait(() => Near(Pixel(t, 0.1, 0.25), 200, 20, 0)));
			f.Close();
		}
		finally { Close(t); }
	}

	[Fact]
	public void Tracker_shows_zooms_stamps_lightens_darkens_and_exits()
	{
		SPTracker.Form1 t = StartTracker();
		try
		{
			// A bitmap file that stores no resolution (libgdiplus reads 0 dpi).
			string img = Path.ChangeExtension(Make.Image(Make.Dir(), "a.png", Color.FromArgb(200, 100, 50), Color.FromArgb(0, 0, 200)), "bmp");
			using (var b = new Bitmap(Path.ChangeExtension(img, "png"))) b.Save(img, System.Drawing.Imaging.ImageFormat.Bmp);
			byte[] bytes = File.ReadAllBytes(img);
			Array.Clear(bytes, 38, 8);
			File.WriteAllBytes(img, bytes);
			Send("LOAD:" + img);
			Assert.True(Wait(() => Near(Pixel(t, 0.1, 0.5), 200, 100, 50)));
			// A yellow stamp at (100, 100), then a zoom there: block zoom by 8 + 4. The tracker keeps
			// only the last datagram, so they come apart as the classifier sends them.
			Send("STAMP:100,100,1");
			Thread.Sleep(300);
			Send("ZOOM:100,100,8,1,100,100");
			Assert.True(Wait(() => Zoom(t) == "12"));
			Assert.True(Wait(() => Enumerable.Range(0, 100).Any(i => Pixel(t, i / 100.0, 0.5).ToArgb() == Color.Yellow.ToArgb())));
			// Block zoom by 12 around (370, 300) shows image columns 337..403, blue from 400 on.
			Send("ZOOM:0,0,8,1,370,300");
			Assert.True(Wait(() => Enumerable.Range(80, 20).Any(i => Near(Pixel(t, i / 100.0, 0.5), 0, 0, 200))));
			// A stamp at the left edge: the arms that fit are drawn.
			Send("STAMP:5,300,1");
			Thread.Sleep(300);
			Send("ZOOM:0,0,8,1,5,300");
			Assert.True(Wait(() => Enumerable.Range(0, 50).Any(i => Pixel(t, i / 100.0, 0.5).ToArgb() == Color.Yellow.ToArgb())));
			// Zoom Adder > 0: the same zoom is no longer raised.
			On(t, () => { ((ToolStripMenuItem)UI.Get(t, "mnu0")).PerformClick(); return 0; });
			Send("ZOOM:100,100,8,1,100,100");
			Assert.True(Wait(() => Zoom(t) == "8"));
			Send("LIGHTEN:");
			Assert.True(Wait(() => Near(Pixel(t, 0.1, 0.5), 216, 108, 54)));
			Send("DARKEN:");
			Assert.True(Wait(() => Near(Pixel(t, 0.1, 0.5), 198, 99, 49)));
			Send("MCONTRAST:");
			Assert.True(Wait(() => Near(Pixel(t, 0.1, 0.5), 213, 91, 45)));
			Send("LCONTRAST:");
			Assert.True(Wait(() => Near(Pixel(t, 0.1, 0.5), 195, 98, 48)));
			// An image that cannot be opened shows nothing, and what follows waits for the next LOAD.
			Send("LOAD:" + img + ".gone");
			Assert.True(Wait(() => On(t, () => UI.Ctl<PictureBox>(t, "pbox").Image == null)));
			Send("ZOOM:100,100,2,1,100,100");
			Thread.Sleep(500);
			Assert.Equal("8", Zoom(t));
			Send("LOAD:" + img);
			Assert.True(Wait(() => Near(Pixel(t, 0.1, 0.5), 200, 100, 50)));
			Send("EXIT:");
			Assert.True(Wait(() => t.IsDisposed));
		}
		finally { Close(t); }
	}

	[Fact]
	public void Exit_sends_EXIT_to_the_tracker_twice_and_closes_the_program()
	{
		var f = new Form1();
		f.Show();
		Form1.init_Path = TrackerFolder();
		UI.Menu(f, "mnuTracker").PerformClick();
		using (var tracker = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
		{
			// The tracker's address, set by Start Tracker, now points at this test's socket.
			UI.Set(f, "endpt", tracker.Client.LocalEndPoint);
			UI.Click(f, "btnExit");
			// Application.Exit leaves a quit message for this thread that would end the next
			// dialog shown on it at once: spend it here.
			Application.DoEvents();
			Assert.True(f.IsDisposed);
			tracker.Client.ReceiveTimeout = 5000;
			var from = new IPEndPoint(IPAddress.Any, 0);
			Assert.Equal("EXIT:", Encoding.ASCII.GetString(tracker.Receive(ref from)));
			Assert.Equal("EXIT:", Encoding.ASCII.GetString(tracker.Receive(ref from)));
		}
	}
}
