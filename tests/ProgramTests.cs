using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using SamplePoint;
using Xunit;

/// <summary>Help, About and the update check.</summary>
public class ProgramTests
{
	/// <summary>
	/// Answers every HTTP request on 127.0.0.1 with body(), the way the update server answers
	/// through a proxy, until the listener is stopped.
	/// </summary>
	static TcpListener Serve(Func<string> body)
	{
		// Port 0 lets the system pick a free port; the test reads it back from LocalEndpoint.
		var l = new TcpListener(IPAddress.Loopback, 0);
		l.Start();
		new Thread(() =>
		{
			try
			{
				// This loops until Stop makes AcceptTcpClient throw, and the catches below end the
				// thread quietly.
				for (;;)
					using (TcpClient c = l.AcceptTcpClient())
					{
						NetworkStream s = c.GetStream();
						var r = new StreamReader(s);
						// This skips the request line and headers up to the blank line. Every
						// request gets the same body, whatever URL it names.
						while (!string.IsNullOrEmpty(r.ReadLine())) { }
						// body() is called for each request, so a test can change the answer
						// between checks.
						byte[] b = Encoding.ASCII.GetBytes(body());
						byte[] h = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: " + b.Length + "\r\nConnection: close\r\n\r\n");
						s.Write(h, 0, h.Length);
						s.Write(b, 0, b.Length);
					}
			}
			catch (SocketException) { }
			catch (ObjectDisposedException) { }
		}) { IsBackground = true }.Start();
		return l;
	}

	[Fact]
	public void Help_file_stands_beside_the_exe_and_About_shows_the_version()
	{
		string pdf = Path.Combine(Path.GetDirectoryName(new Uri(typeof(Form1).Assembly.CodeBase).LocalPath), "SamplePointHelp.pdf");
		Assert.StartsWith("%PDF-", File.ReadAllText(pdf));
		var f = new Form1();
		f.Show();
		var said = UI.Modal(() => UI.Menu(f, "menuItem3").PerformClick());
		Assert.StartsWith("About SamplePoint v1.60  June 25, 2020|SamplePoint v1.60\nReleased:  June 25, 2020", said.Single());
		f.Close();
	}

	[Fact]
	public void Update_check_compares_with_the_server_version()
	{
		string version = "SamplePoint 1.61\n";
		IWebProxy old = WebRequest.DefaultWebProxy;
		TcpListener server = Serve(() => version);
		try
		{
			// With the process-wide proxy pointing here, every WebRequest comes to this listener,
			// whatever host it names.
			WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port);
			var f = new Form1();
			// The silent check at start-up announces 1.61 and does not offer to open the site.
			string said = UI.Modal(f.Show).Single();
			Assert.StartsWith("New Version is Available.|", said);
			Assert.Contains("This is version 1.60 and version 1.61 is available.", said);
			Assert.DoesNotContain("automatically connected", said);
			version = "SamplePoint 1.60\n";
			Assert.Equal("Verion is current|You already have the latest version.", UI.Modal(() => UI.Menu(f, "mnuCkUpdate").PerformClick()).Single());
			// Once stopped, the listener refuses the connection, which is the case the error box
			// reports.
			server.Stop();
			said = UI.Modal(() => UI.Menu(f, "mnuCkUpdate").PerformClick()).Single();
			Assert.StartsWith("Internet ERROR|Unable to connect to the version data on the internet.", said);
			f.Close();
		}
		finally
		{
			// This also runs when an assert fails early, so neither the listener nor the changed
			// proxy carries into later tests.
			server.Stop();
			WebRequest.DefaultWebProxy = old;
		}
	}
}
