/*
 * Drives the game through the engine stub the way a player would: typed lines such as tap, drag
 * and wait go to Program.Run, and every line the engine prints is collected in a log that each
 * test inspects alongside the live scene objects. A PromoServer fixture runs Python's http.server
 * on a free loopback port and serves the promo lists; xUnit builds it once and shares it across
 * the whole class. Each test's constructor points Scenes.promo at that server, resets the
 * Application flags, routes Engine.print into the log and calls Program.Start. Run and Calls
 * return only the text logged during their own call, because each one remembers the log's length
 * before it starts.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using UnityEngine;
using Xunit;

// The tests share one engine: one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// The promo server replacement: stubs/promo/ and two broken lists, served on this machine.
public sealed class PromoServer : IDisposable
{
	/// <summary>
	/// Base address of the local server, with a trailing slash, so a test can append a list's file
	/// name to it.
	/// </summary>
	public readonly string url;
	readonly Process process;

	public PromoServer ()
	{
		// Climbs from the test binaries' folder to the first ancestor that holds a stubs folder,
		// so the promo files are found wherever the build output sits.
		string root = AppContext.BaseDirectory;
		while (!Directory.Exists (Path.Combine (root, "stubs"))) root = Path.GetDirectoryName (root);
		// The promo files are copied into a fresh temp folder, and two extra lists are added
		// there: one app with an id but no image, and one with an image but no id.
		string dir = Directory.CreateTempSubdirectory ().FullName;
		foreach (string f in Directory.GetFiles (Path.Combine (root, "stubs", "promo"))) File.Copy (f, Path.Combine (dir, Path.GetFileName (f)));
		File.WriteAllText (Path.Combine (dir, "noimage.xml"), "<apps><app id=\"com.example.noimage\"/></apps>");
		File.WriteAllText (Path.Combine (dir, "noid.xml"), "<apps><app image=\"first.png\"/></apps>");
		// Binding to port 0 makes the system pick a free port; it is read off and released at once
		// so that the Python server can bind it.
		var probe = new TcpListener (System.Net.IPAddress.Loopback, 0);
		probe.Start ();
		int port = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop ();
		process = Process.Start (new ProcessStartInfo ("python3", $"-m http.server {port} --bind 127.0.0.1 --directory {dir}") { RedirectStandardError = true, RedirectStandardOutput = true });
		// Both output streams are redirected and drained asynchronously, so the child process
		// never stalls writing to a pipe that nobody reads.
		process.BeginErrorReadLine ();
		process.BeginOutputReadLine ();
		url = $"http://127.0.0.1:{port}/";
		// Tries to connect up to 100 times, 100 ms apart, which is about ten seconds in all, and
		// returns at the first success; if the server never answers, the constructor still
		// returns.
		for (int i = 0; i < 100; i++) {
			try {
				new TcpClient ("127.0.0.1", port).Dispose ();
				return;
			} catch (SocketException) {
				Thread.Sleep (100);
			}
		}
	}

	public void Dispose () { process.Kill (); }
}

/// <summary>
/// xUnit makes a new GameTests for each test, so the log starts empty every time, while the single
/// PromoServer lives for the whole class.
/// </summary>
public class GameTests : IClassFixture<PromoServer>
{
	readonly StringBuilder log = new StringBuilder ();
	readonly PromoServer server;

	/// <summary>
	/// Ends in a space so that a Sweep path can be appended to the drag of the vacuum.
	/// </summary>
	const string Floor = "wait 2\ndrag may_hutbui ";
	/// <summary>
	/// Two pieces go on each hook, moc0 to moc2, with a second's wait after each pair.
	/// </summary>
	const string Wardrobe = "wait 1\ndrag ao0 moc0\ndrag ao1 moc0\nwait 1\ndrag ao2 moc1\ndrag ao3 moc1\nwait 1\ndrag ao4 moc2\ndrag ao5 moc2";
	const string Bed = "drag do_giuong0 giuong_bed\ndrag do_giuong1 giuong_bed\ndrag do_giuong2 giuong_bed";
	const string Trash = "drag racdo0 thungdo\ndrag racdo1 thungdo\ndrag racxanh0 thungxanh\ndrag racxanh1 thungxanh";
	const string Desk = "drag do_ban0 ban\ndrag do_ban1 ban\ndrag do_ban2 ban";
	const string Books = "drag sach0 kesach\ndrag sach1 kesach\ndrag sach2 kesach";
	const string Frames = "drag tranh0 khung0\ndrag tranh1 khung1\ndrag tranh2 khung2";
	/// <summary>
	/// Static readonly rather than const because it calls Sweep: spray over a patch at 20.6, -0.1,
	/// then wipe with the cloth over the patch at 20, 1.
	/// </summary>
	static readonly string Mirror = "wait 2.5\ndrag binhxit " + Sweep (20.6f, -0.1f) + "\nwait 1\ndrag choi " + Sweep (20, 1);

	public GameTests (PromoServer server)
	{
		this.server = server;
		// The good list is the default; the promo test overrides it and the network state for its
		// failure cases.
		Scenes.promo = server.url + "promo.xml";
		Application.isEditor = false;
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		Engine.print = s => log.AppendLine (s);
		Program.Start ();
	}

	// Runs typed lines as the player does and returns what they printed.
	string Run (params string[] lines)
	{
		// Arguments are split on newlines, so the multi-line constants and Area strings can be
		// passed whole.
		int at = log.Length;
		foreach (string line in lines.SelectMany (l => l.Split ('\n'))) Program.Run (line);
		return log.ToString (at, log.Length - at);
	}

	/// <summary>
	/// Taps an area, waits for it to open, does the chore, waits 2.5 s for it to complete, then
	/// taps babycomplete and waits 2 s to get back.
	/// </summary>
	static string Area (string name, string chore) { return $"tap {name}\nwait 1\n{chore}\nwait 2.5\ntap babycomplete\nwait 2"; }

	// A path over a 2 by 2 patch centred at x, y: rows of its cells, back and forth.
	static string Sweep (float x, float y, int rows = 4)
	{
		// Row k runs from x - 0.9 to x + 0.9 when k is even and back again when k is odd, at
		// height y - 0.75 + 0.5k; Sweep (40, 1) gives 39.1,0.25 40.9,0.25 40.9,0.75 39.1,0.75
		// 39.1,1.25 40.9,1.25 40.9,1.75 39.1,1.75, and with rows = 3 the top row at 1.75 is left
		// out.
		return string.Join (" ", Enumerable.Range (0, rows).SelectMany (k => {
			float a = x - 0.9f * (k % 2 == 0 ? 1 : -1), row = y - 0.75f + 0.5f * k;
			return new[] { a, 2 * x - a }.Select (px => string.Format (CultureInfo.InvariantCulture, "{0},{1}", px, row));
		}));
	}

	/// <summary>
	/// Starts from the intro scene that Program.Start leaves, then goes through home and select
	/// into the room.
	/// </summary>
	void Enter (string room) { Run ("tap btn_play", "wait 1", "tap btn_start", "wait 1", "tap " + room, "wait 2"); }

	static GameObject Find (string name) { return GameObject.Find (name); }
	static string Sprite (string name) { return Find (name).GetComponent<SpriteRenderer> ().sprite.name; }
	static float X (string name) { return Find (name).transform.position.x; }

	/// <summary>
	/// Converts the object's world position to screen pixels through the main camera and sends the
	/// pointer there, so a test can check the state between press and release.
	/// </summary>
	static void Press (string name, bool down = true) { Engine.Pointer (Camera.main.WorldToScreenPoint (Find (name).transform.position), down); }

	[Fact]
	public void NavigationGoesFromIntroToARoom ()
	{
		// The intro sound starts between 1.4 and 1.6 seconds after start.
		Assert.DoesNotContain ("sound intro", Run ("wait 1.4"));
		Assert.Contains ("sound intro", Run ("wait 0.2"));
		// Two taps on play within a second load home only once.
		Assert.Single (Regex.Matches (Run ("tap btn_play", "tap btn_play", "wait 1"), "scene home"));
		Assert.Contains ("scene select", Run ("tap btn_start", "wait 1"));
		// Dragging the room strip scrolls it without opening a scene; here and below, Assert.Equal
		// with a precision of 2 compares the values rounded to two decimals.
		Assert.DoesNotContain ("scene", Run ("drag rooms 0,1", "wait 1"));
		Assert.Equal (1, Find ("room2").transform.position.y, 2);
		Assert.DoesNotContain ("scene", Run ("tap 0,1", "wait 1"));
		Assert.Contains ("scene game2", Run ("tap room2", "wait 1"));
	}

	[Fact]
	public void BedroomRoundOffersOneAreaAtATimeAndEndsWithTheMenus ()
	{
		Enter ("room1");
		// Only the active area has its items; tapping guong before its turn clones nothing.
		Assert.Equal ("hutbui_active", Sprite ("hutbui"));
		Assert.NotNull (Find ("items_hutbui"));
		Assert.Null (Find ("items_guong"));
		Run ("tap guong", "wait 1");
		Assert.Null (Find ("o_guong(Clone)"));
		Run ("tap hutbui", "wait 1");
		// Opening hutbui moves the camera to x 40, which is where the Sweep patch for the floor is
		// centred.
		Assert.Equal (40, Camera.main.transform.position.x, 2);
		Assert.Equal ("hutbui_normal", Sprite ("hutbui"));
		Run (Floor + Sweep (40, 1), "wait 1.5");
		Assert.Equal (40, X ("babycomplete"), 2);
		Assert.Equal ("hutbui_completed", Sprite ("hutbui"));
		Run ("tap babycomplete", "wait 2");
		Assert.Equal (0, Camera.main.transform.position.x, 2);
		Assert.Equal ("tuquanao_active", Sprite ("tuquanao"));
		string end = Run (Area ("tuquanao", Wardrobe), Area ("giuong", Bed), Area ("guong", Mirror), "wait 1");
		Assert.Null (Find ("baby"));
		Assert.NotNull (Find ("chuot"));
		Assert.Contains ("ad hidden", end);
		Assert.False (Find ("Camera").GetComponent<FullScreen> ().EnableBanner);
		Assert.Equal (0, Find ("menu1").transform.position.y, 2);
		Assert.NotNull (Find ("menu_star2"));
		Assert.Equal ("end.png", Sprite ("menu2"));
	}

	[Fact]
	public void MirrorIsSprayedAtTheNozzleThenWipedWithTheCloth ()
	{
		Enter ("room1");
		Run (Area ("hutbui", Floor + Sweep (40, 1)), Area ("tuquanao", Wardrobe), Area ("giuong", Bed), "tap guong", "wait 1.5");
		// The bottle rests at x 25; a second later it sits at 22, and a sweep with phut leaves
		// phut at full alpha.
		Assert.Equal (25, X ("binhxit"), 2);
		Run ("wait 1", "drag phut " + Sweep (20, 1));
		Assert.Equal (22, X ("binhxit"), 2);
		Assert.Equal (1, Find ("phut").GetComponent<SpriteRenderer> ().color.a);
		// Spraying over the patch and then dragging the bottle away to 22,-3 sends it back to 25
		// and brings the cloth choi in at 22.
		Run ("drag binhxit " + Sweep (20.6f, -0.1f), "wait 1", "drag binhxit 22,-3");
		Assert.Equal (25, X ("binhxit"), 2);
		Assert.Equal (22, X ("choi"), 2);
		Run ("drag choi " + Sweep (20, 1));
		// Wiping removes gui_guong and spawns particle0 at once, but completion shows only after
		// about another second.
		Assert.Null (Find ("gui_guong"));
		Assert.NotNull (Find ("particle0(Clone)"));
		Assert.Null (Find ("babycomplete"));
		Run ("wait 1.1");
		Assert.Equal ("guong_completed", Sprite ("guong"));
	}

	[Fact]
	public void FloorIsCleanedOnlyWhileTheVacuumIsHeldAndWhenNearlyAllIsClean ()
	{
		Enter ("room1");
		Run ("tap hutbui", "wait 2");
		var sound = Find ("may_hutbui").GetComponent<AudioSource> ();
		// The vacuum sound plays only while the vacuum is held down.
		Assert.False (sound.enabled);
		Press ("may_hutbui");
		Assert.True (sound.enabled);
		Press ("may_hutbui", false);
		Assert.False (sound.enabled);
		// Three rows leave the top of the patch untouched, so the floor does not complete; a full
		// four-row sweep then does.
		Run ("drag may_hutbui " + Sweep (40, 1, 3), "wait 1.5");
		Assert.Null (Find ("babycomplete"));
		Run ("drag may_hutbui " + Sweep (40, 1), "wait 1.5");
		Assert.Equal ("hutbui_completed", Sprite ("hutbui"));
	}

	[Fact]
	public void WardrobeHangsEachPieceAndMovesOnEverySecondOne ()
	{
		Enter ("room1");
		Run (Area ("hutbui", Floor + Sweep (40, 1)), "tap tuquanao", "wait 2", "drag ao0 moc0", "wait 1");
		// The first piece fills slot0 and leaves the hook at x 60; the second moves moc0 off to 52
		// and brings moc1 to 60.
		Assert.Equal ("ao0", Sprite ("moc0_slot0"));
		Assert.Equal (60, X ("moc0"), 2);
		Run ("drag ao1 moc0", "wait 1");
		Assert.Equal ("ao1", Sprite ("moc0_slot1"));
		Assert.Equal (52, X ("moc0"), 2);
		Assert.Equal (60, X ("moc1"), 2);
		Run ("drag ao2 moc1", "drag ao3 moc1", "wait 1", "drag ao4 moc2", "drag ao5 moc2", "wait 1.5");
		Assert.Null (Find ("babycomplete"));
		Run ("wait 1");
		Assert.Equal ("tuquanao_completed", Sprite ("tuquanao"));
	}

	[Fact]
	public void BedTakesItsItemsWithHints ()
	{
		Enter ("room1");
		Run (Area ("hutbui", Floor + Sweep (40, 1)), Area ("tuquanao", Wardrobe), "tap giuong", "wait 1");
		Press ("do_giuong1");
		// Pressing an item shows only the hint for that item, and releasing hides it again.
		Assert.NotNull (Find ("hint_giuong_bed1"));
		Assert.Null (Find ("hint_giuong_bed0"));
		Press ("do_giuong1", false);
		Assert.Null (Find ("hint_giuong_bed1"));
		Run ("drag do_giuong1 giuong_bed");
		// Slots are filled in drop order, so do_giuong1, dropped first, lands in slot0.
		Assert.Equal ("do_giuong1", Sprite ("giuong_bed_slot0"));
		Assert.Null (Find ("do_giuong1"));
		Run ("drag do_giuong0 giuong_bed", "drag do_giuong2 giuong_bed");
		Assert.NotNull (Find ("star(Clone)"));
		Run ("wait 2.5");
		Assert.Equal ("giuong_completed", Sprite ("giuong"));
	}

	[Fact]
	public void StudyRoundEndsWithChuotAndTugiay ()
	{
		Enter ("room2");
		Run ("tap khungtranh", "wait 1");
		Assert.Null (Find ("o_khungtranh(Clone)"));
		Run (Area ("donrac", Trash), Area ("banhoc", Desk), Area ("tusach", Books), Area ("khungtranh", Frames), "wait 1");
		Assert.Null (Find ("baby"));
		Assert.NotNull (Find ("chuot"));
		Assert.Equal ("tugiay_new", Sprite ("tugiay"));
		// Engine.Show lists positions in the stub's Vector3 format, one decimal and invariant
		// culture.
		Assert.Contains ("star(Clone) (1.5, -1.5, 0.0)", Engine.Show ());
	}

	[Fact]
	public void FramesTakePicturesOnlyInTurn ()
	{
		Enter ("room2");
		Run (Area ("donrac", Trash), Area ("banhoc", Desk), Area ("tusach", Books), "tap khungtranh", "wait 1", "drag tranh1 khung1");
		// A picture dropped out of turn leaves the frame as it was and goes back to x 20.
		Assert.Equal ("khung1", Sprite ("khung1"));
		Assert.Equal (20, X ("tranh1"), 2);
		Run ("drag tranh0 khung0");
		Assert.Equal ("tranh_hung0", Sprite ("khung0"));
		Assert.Null (Find ("tranh0"));
		Assert.NotNull (Find ("particle4(Clone)"));
		// The drag passes through 20,-1 before it reaches khung1.
		Run ("drag tranh1 20,-1 khung1", "drag tranh2 khung2", "wait 2.5");
		Assert.Equal ("tranh_hung1", Sprite ("khung1"));
		Assert.Equal ("khungtranh_completed", Sprite ("khungtranh"));
	}

	[Fact]
	public void TrashGoesOnlyIntoItsOwnBox ()
	{
		Enter ("room2");
		Run ("tap donrac", "wait 1");
		Press ("racxanh0");
		// While racxanh0 is pressed the hint sits over its own bin, thungxanh.
		Assert.Equal (X ("thungxanh"), X ("hint"), 2);
		Press ("racxanh0", false);
		Assert.Null (Find ("hint"));
		// A red item dropped on the green bin stays where it is.
		Run ("drag racdo0 thungxanh");
		Assert.NotNull (Find ("racdo0"));
		Run ("drag racdo0 thungdo");
		Assert.Null (Find ("racdo0"));
		Assert.Equal ("racdo0", Sprite ("rac(Clone)"));
		// particle5 appears only after a delay of up to 0.7 s.
		Assert.Null (Find ("particle5(Clone)"));
		Run ("wait 0.7");
		Assert.NotNull (Find ("particle5(Clone)"));
		Run ("drag racdo1 thungdo", "drag racxanh0 thungxanh");
		Assert.Contains ("rac(Clone) (42.0, 1.5, 0.0) racxanh0", Engine.Show ());
		Run ("drag racxanh1 thungxanh", "wait 2.5");
		Assert.Equal ("donrac_completed", Sprite ("donrac"));
	}

	[Fact]
	public void DeskFillsItsSlotsWithHints ()
	{
		Enter ("room2");
		Run (Area ("donrac", Trash), "tap banhoc", "wait 1");
		Press ("do_ban2");
		Assert.NotNull (Find ("hint_ban2"));
		Press ("do_ban2", false);
		Assert.Null (Find ("hint_ban2"));
		Run ("drag do_ban2 ban");
		Assert.Equal ("do_ban2", Sprite ("ban_slot0"));
		Run ("drag do_ban0 ban", "drag do_ban1 ban");
		Assert.NotNull (Find ("star(Clone)"));
		Run ("wait 2.5");
		Assert.Equal ("banhoc_completed", Sprite ("banhoc"));
	}

	[Fact]
	public void BookshelfTakesTheBooksWithHints ()
	{
		Enter ("room2");
		Run (Area ("donrac", Trash), Area ("banhoc", Desk), "tap tusach", "wait 1");
		Press ("sach0");
		Assert.NotNull (Find ("hint_kesach0"));
		Press ("sach0", false);
		Assert.Null (Find ("hint_kesach0"));
		Run ("drag sach0 kesach");
		Assert.Equal ("sach0", Sprite ("kesach_slot0"));
		Run ("drag sach1 kesach", "drag sach2 kesach", "wait 2.5");
		Assert.Equal ("tusach_completed", Sprite ("tusach"));
	}

	string Calls (Action act)
	{
		// Same as Run, but for direct calls rather than typed lines.
		int at = log.Length;
		act ();
		return log.ToString (at, log.Length - at);
	}

	[Fact]
	public void AdsShowTheBannerInRoomsAndAtMostFourInterstitials ()
	{
		Application.LoadLevel ("intro");
		string again = Run ("wait 0.1");
		// Reloading the intro hides the banner without loading it again.
		Assert.DoesNotContain ("ad loaded: banner", again);
		Assert.Contains ("ad hidden: banner", again);
		// The count is read first, since earlier tests may already have shown interstitials; five
		// calls should then show and load only up to a total of four.
		int before = MyAdsManager.GetNumAdsShow ();
		string shown = Calls (() => { for (int i = 0; i < 5; i++) MyAdsManager.ShowInterStitial (); });
		Assert.Equal (4 - before, Regex.Matches (shown, "ad shown: interstitial").Count);
		Assert.Equal (4 - before, Regex.Matches (shown, "ad loaded: interstitial").Count);
		Assert.Contains ("open market://search?q=pub:", Calls (MyAdsManager.ShowMoreGame));
		Application.isEditor = true;
		// In the editor ShowBanner prints nothing.
		Assert.Empty (Calls (MyAdsManager.ShowBanner));
		Application.isEditor = false;
		Enter ("room1");
		Assert.Contains ("ad shown: banner", log.ToString ());
	}

	[Fact]
	public void ShareSavesAPngOfTheScreenAndSendsIt ()
	{
		string dir = Directory.CreateTempSubdirectory ().FullName;
		// The stub's persistentDataPath creates and returns this fresh folder, so the screenshot
		// is the only file in it.
		Environment.SetEnvironmentVariable ("PERSISTENT_DATA_PATH", dir);
		Enter ("room1");
		GameObject share = Find ("share");
		string sent = Calls (() => {
			// Two presses before a frame must lead to a single share.
			share.SendMessage ("OnMouseDown");
			share.SendMessage ("OnMouseDown");
			Engine.Frame ();
		});
		Assert.Single (Regex.Matches (sent, "startActivity"));
		string file = Directory.GetFiles (dir).Single ();
		Assert.Contains ("startActivity action=android.intent.action.SEND android.intent.extra.STREAM=file://" + file + " type=image/png", sent);
		byte[] png = File.ReadAllBytes (file);
		// Bytes 0 to 3 are the PNG signature and bytes 16 to 23 are the IHDR width and height in
		// big-endian order: 0,0,1,224 is 480 and 0,0,3,32 is 800, the stub's screen size.
		Assert.Equal (new byte[] { 137, 80, 78, 71, 0, 0, 1, 224, 0, 0, 3, 32 }, png.Take (4).Concat (png.Skip (16).Take (8)));
		Assert.Contains ("startActivity", Run ("tap share"));
	}

	[Fact]
	public void PromoShowsWhenTheServerAnswersAndHidesOtherwise ()
	{
		Run ("tap btn_play", "wait 1");
		Assert.Equal ("first.png", Sprite ("promo"));
		Assert.Contains ("open market://details?id=com.example.firstpromo", Run ("tap promo", "wait 0.1"));
		Assert.Null (Find ("promo"));
		// Failure cases: a loopback port 1, the list without an image, the list without an id, and
		// the good list with the network set to unreachable; each restarts the game and expects
		// the menu without a promo.
		foreach (string list in new[] { "http://127.0.0.1:1/promo.xml", server.url + "noimage.xml", server.url + "noid.xml", "no network" }) {
			Scenes.promo = list.StartsWith ("http") ? list : server.url + "promo.xml";
			Application.internetReachability = list.StartsWith ("http") ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
			Program.Start ();
			Run ("tap btn_play", "wait 1");
			Assert.NotNull (Find ("btn_start"));
			Assert.Null (Find ("promo"));
		}
	}
}
