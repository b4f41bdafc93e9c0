// The scenes of the game, built in code in place of Unity's scene files. The art is blank
// placeholder sprites named after what they show. The promo server's list is a setting:
// PROMO_URL, by default the server replacement of stubs/promo/ on this machine.
using System;
using System.Linq;
using UnityEngine;
using SCENE = btn_loadScene.SCENE;

public static class Scenes
{
	public static string promo = Environment.GetEnvironmentVariable ("PROMO_URL") ?? "http://127.0.0.1:8000/promo.xml";

	public static void Register ()
	{
		Engine.scenes ["intro"] = intro;
		Engine.scenes ["home"] = home;
		Engine.scenes ["select"] = select;
		Engine.scenes ["game1"] = game1;
		Engine.scenes ["game2"] = game2;
	}

	static GameObject Obj (string name, float x, float y, GameObject parent = null, float z = 0)
	{
		var g = new GameObject (name);
		if (parent != null) g.transform.parent = parent.transform;
		g.transform.localPosition = new Vector3 (x, y, z);
		return g;
	}

	static GameObject Spr (string name, float x, float y, GameObject parent = null, float w = 0, float h = 0, float z = 0)
	{
		GameObject g = Obj (name, x, y, parent, z);
		g.AddComponent<SpriteRenderer> ().sprite = new Sprite (name);
		if (w > 0) g.AddComponent<BoxCollider2D> ().size = new Vector2 (w, h);
		return g;
	}

	static GameObject Off (GameObject g)
	{
		g.SetActive (false);
		return g;
	}

	static GameObject camera (bool room)
	{
		GameObject cam = Obj ("Camera", 0, 0, null, -10);
		cam.AddComponent<Camera> ();
		if (room) {
			cam.AddComponent<CameraMove> ();
			cam.AddComponent<FullScreen> ();
			Spr ("share", 2.3f, 4.3f, cam, 1, 1, 8.5f).AddComponent<Share> ();
		}
		return cam;
	}

	static itemPress button (string name, float x, float y, SCENE scene, GameObject parent = null)
	{
		GameObject b = Spr (name, x, y, parent, parent == null ? 2 : 0, 1);
		b.AddComponent<btn_loadScene> ().scene = scene;
		return parent == null ? null : b.AddComponent<itemPress> ();
	}

	static GameObject promoImage (string name, float x, float y, bool isFirst, float z = 0)
	{
		GameObject g = Spr (name, x, y, null, 2, 2, z);
		XmlImage image = g.AddComponent<XmlImage> ();
		image.isFirst = isFirst;
		image.myXmlImage = g.GetComponent<SpriteRenderer> ();
		return g;
	}

	static void intro ()
	{
		camera (false);
		GameObject app = Obj ("LoadAdsApp", 0, 0);
		app.AddComponent<TestConnect> ().url = promo;
		app.AddComponent<LoadXmlImage> ().url = promo;
		Obj ("ads", 0, 0).AddComponent<MyAdsManager> ();
		GameObject logo = Spr ("intro", 0, 2);
		logo.AddComponent<AudioSource> ();
		logo.AddComponent<intro> ();
		logo.AddComponent<Tween> ();
		logo.AddComponent<paraGlobal> ();
		button ("btn_play", 0, -2, SCENE.HOME);
	}

	static void home ()
	{
		camera (false);
		Obj ("home", 0, 0).AddComponent<HomeMNG> ();
		button ("btn_start", 0, -2, SCENE.SELECT);
		promoImage ("promo", 0, 2, true);
	}

	static void select ()
	{
		camera (false);
		GameObject rooms = Spr ("rooms", 0, 0, null, 6, 3);
		rooms.AddComponent<itemsContainer> ().items = new[] { button ("room1", -1.5f, 0, SCENE.GAME1, rooms), button ("room2", 1.5f, 0, SCENE.GAME2, rooms) };
	}

	// What both rooms hold beside their manager: camera, GM, markers, baby, overlay, prefabs.
	class Room
	{
		public GameObject prefabs, baby, chuot, babycomplete, star;
		public Transform[] at;
		public livingroomitem[] markers;
	}

	static Room room (string[] areas)
	{
		camera (true);
		var r = new Room { prefabs = Off (Obj ("prefabs", 0, 0)) };
		GM gm = Obj ("GM", 0, 0).AddComponent<GM> ();
		gm.particle = Enumerable.Range (0, 6).Select (i => {
			GameObject p = Obj ("particle" + i, 0, 0, r.prefabs);
			p.AddComponent<ParticleSystem> ();
			p.AddComponent<Renderer> ();
			p.AddComponent<particle> ().layer = "Effect";
			return p;
		}).ToArray ();
		r.star = Spr ("star", 0, 0, r.prefabs);
		r.star.AddComponent<starShow> ().sprite = new[] { new Sprite ("star_0"), new Sprite ("star_1") };
		r.at = areas.Select ((a, i) => Obj ("pos_" + a, 20 * (i + 1), 0).transform).ToArray ();
		r.markers = areas.Select ((a, i) => {
			livingroomitem m = Spr (a, -2.25f + 1.5f * i, 2, null, 1.2f, 1.2f).AddComponent<livingroomitem> ();
			m.scene = a;
			m.sprite = new[] { new Sprite (a + "_normal"), new Sprite (a + "_active"), new Sprite (a + "_completed") };
			return m;
		}).ToArray ();
		Obj ("items", 0, 0).AddComponent<itemsAliceContainer> ().items = areas.Select ((a, i) => Off (Spr ("items_" + a, -2.25f + 1.5f * i, 1))).ToArray ();
		r.baby = Spr ("baby", 0, -3);
		r.chuot = Off (Spr ("chuot", 1.5f, -3));
		r.babycomplete = Off (Spr ("babycomplete", 0, 0, null, 6, 10, -1));
		r.babycomplete.AddComponent<babycomplete> ();
		return r;
	}

	// An area's root, with its gui (the hand that shows what to do).
	static GameObject area (string name, Room r, out GameObject gui)
	{
		GameObject root = Obj ("o_" + name, 0, 0, r.prefabs);
		gui = Spr ("gui_" + name, 0, -1.5f, root);
		return root;
	}

	static GameObject[] pieces<T> (string name, int n, float x, GameObject root, string tag, Action<T, int> set = null) where T : Component, new()
	{
		return Enumerable.Range (0, n).Select (i => {
			GameObject g = Spr (name + i, x + i, -3, root, 0.8f, 0.8f, -0.5f);
			g.tag = tag;
			T c = g.AddComponent<T> ();
			set?.Invoke (c, i);
			return g;
		}).ToArray ();
	}

	// A place that takes pieces tagged tag, its empty slots and the hints over it.
	static GameObject[] shelf (string name, GameObject root, string tag, out GameObject[] hints, out GameObject place)
	{
		place = Spr (name, 0, 1.5f, root, 3, 2);
		place.tag = tag;
		GameObject p = place;
		hints = Enumerable.Range (0, 3).Select (i => Spr ("hint_" + name + i, i - 1, 1.5f, root)).ToArray ();
		return Enumerable.Range (0, 3).Select (i => Off (Spr (name + "_slot" + i, i - 1, 0, p))).ToArray ();
	}

	static GameObject patch<T> (string name, GameObject root) where T : CanEraseable, new()
	{
		GameObject g = Spr (name, 0, 1, root, 2, 2);
		g.AddComponent<T> ();
		return g;
	}

	static MoveIn tool (string name, GameObject root, out GameObject g)
	{
		g = Spr (name, 5, -3, root, 1, 1, -0.5f);
		MoveIn m = g.AddComponent<MoveIn> ();
		m.posIn = new Vector3 (2, -3, -0.5f);
		return m;
	}

	static void game1 ()
	{
		string[] areas = { "guong", "hutbui", "tuquanao", "giuong" };
		Room r = room (areas);
		phongnguMNG m = Obj ("phongngu", 0, 0).AddComponent<phongnguMNG> ();
		m.guong = r.at [0];
		m.hutbui = r.at [1];
		m.tuquanao = r.at [2];
		m.giuong = r.at [3];
		m.room = r.markers;
		m.baby = r.baby;
		m.chuot = r.chuot;
		m.babycomplete = r.babycomplete;
		m.star = r.star;
		m.isEnd = true;
		GameObject g, gui;

		GameObject mirror = area ("guong", r, out gui);
		GuongMNG guong = mirror.AddComponent<GuongMNG> ();
		guong.gui = gui;
		Spr ("mirror", 0, 1, mirror);
		phutphut phut = patch<phutphut> ("phut", mirror).GetComponent<phutphut> ();
		GuongErase ban = patch<GuongErase> ("guong_ban", mirror).GetComponent<GuongErase> ();
		guong.binhxit = tool ("binhxit", mirror, out g);
		guong.bxhold = g.AddComponent<binhxitGuonghold> ();
		guong.bxhold.phut = phut;
		guong.choi = tool ("choi", mirror, out g);
		guong.chold = g.AddComponent<giaylau> ();
		guong.chold.choi = ban;
		m.o_guong = mirror;

		GameObject floor = area ("hutbui", r, out gui);
		lauSanMNG lau = floor.AddComponent<lauSanMNG> ();
		lau.gui = gui;
		vetbansannha bui = patch<vetbansannha> ("bui", floor).GetComponent<vetbansannha> ();
		lau.choi = tool ("may_hutbui", floor, out g);
		g.AddComponent<AudioSource> ();
		lau.chold = g.AddComponent<hutbui> ();
		lau.chold.choi = bui;
		m.o_hutbui = floor;

		GameObject wardrobe = area ("tuquanao", r, out gui);
		tuquanaoMNG tu = wardrobe.AddComponent<tuquanaoMNG> ();
		tu.gui = gui;
		Vector3[] outside = { new Vector3 (-8, 2), new Vector3 (8, 2), new Vector3 (0, 9) };
		tu.move = outside.Select ((o, i) => {
			GameObject moc = Spr ("moc" + i, o.x, o.y, wardrobe, 2, 1);
			moc.tag = "quanao";
			moc.AddComponent<tuquanao_Container> ().items_null = new[] { Off (Spr ("moc" + i + "_slot0", -0.5f, 0, moc)), Off (Spr ("moc" + i + "_slot1", 0.5f, 0, moc)) };
			MoveIn move = moc.AddComponent<MoveIn> ();
			move.posIn = new Vector3 (0, 2);
			return move;
		}).ToArray ();
		tu.items = pieces<ItemHold> ("ao", 6, -2.5f, wardrobe, "quanao");
		m.o_tuquanao = wardrobe;

		GameObject bed = area ("giuong", r, out gui);
		giuongMNG giuong = bed.AddComponent<giuongMNG> ();
		giuong.gui = gui;
		giuong.items = pieces<giuong_return_sprite> ("do_giuong", 3, -1, bed, "giuong", (c, i) => c.id = i);
		GameObject place;
		GameObject[] slots = shelf ("giuong_bed", bed, "giuong", out giuong.hint, out place);
		place.AddComponent<ItemsGiuongContainer> ().items_null = slots;
		m.o_giuong = bed;

		m.menu1 = Off (Spr ("menu1", 0, 12, null, 0, 0, -2));
		menuBase menu = m.menu1.AddComponent<menuBase> ();
		m.menu1.AddComponent<MoveIn> ().posIn = new Vector3 (0, 0, -2);
		menu.render = m.menu1.GetComponent<SpriteRenderer> ();
		menu.sprite = new[] { new Sprite ("menu_nostar") };
		menu.star = Enumerable.Range (0, 3).Select (i => Off (Spr ("menu_star" + i, i - 1, 1, m.menu1))).ToArray ();
		menu.bg = Off (Spr ("menu_bg", 0, 0, null, 0, 0, -1.5f));
		m.menu2 = Off (promoImage ("menu2", 0, -2.5f, false, -2.5f));
	}

	static void game2 ()
	{
		string[] areas = { "khungtranh", "donrac", "banhoc", "tusach" };
		Room r = room (areas);
		PhonghocMNG m = Obj ("phonghoc", 0, 0).AddComponent<PhonghocMNG> ();
		m.khungtranh = r.at [0];
		m.donrac = r.at [1];
		m.banhoc = r.at [2];
		m.tusach = r.at [3];
		m.room = r.markers;
		m.baby = r.baby;
		m.chuot = r.chuot;
		m.babycomplete = r.babycomplete;
		m.star = r.star;
		tugiayani tugiay = Spr ("tugiay", 0, 1, r.chuot).AddComponent<tugiayani> ();
		tugiay.sprite = new Sprite ("tugiay_new");
		tugiay.star = r.star;
		GameObject gui, place;

		GameObject frames = area ("khungtranh", r, out gui);
		khungtranh_container k = frames.AddComponent<khungtranh_container> ();
		k.gui = gui;
		for (int i = 0; i < 3; i++) {
			khungtranh frame = Spr ("khung" + i, -2.5f + 2.5f * i, 2, frames, 1, 1).AddComponent<khungtranh> ();
			frame.id = i;
			frame.tag = "tranh";
			frame.sprite = new Sprite ("tranh_hung" + i);
		}
		pieces<donrac_return_sprite> ("tranh", 3, -1, frames, "tranh");
		m.o_khungtranh = frames;

		GameObject trash = area ("donrac", r, out gui);
		boxContainer box = trash.AddComponent<boxContainer> ();
		box.gui = gui;
		Spr ("hint", 0, 0, trash, 0, 0, -0.2f).AddComponent<HintController> ();
		GameObject rac = Spr ("rac", 0, 0, r.prefabs);
		rac.AddComponent<vutrac> ().render = rac.GetComponent<SpriteRenderer> ();
		redbox red = Spr ("thungdo", -2, 1.5f, trash, 1.5f, 1.5f).AddComponent<redbox> ();
		redbox green = Spr ("thungxanh", 2, 1.5f, trash, 1.5f, 1.5f).AddComponent<redbox> ();
		red.rac = green.rac = rac;
		green.itemTag = "greenitem";
		box.redbox = red.transform;
		box.greenbox = green.transform;
		box.items = pieces<reditem> ("racdo", 2, -2.5f, trash, "reditem").Concat (pieces<greenitem> ("racxanh", 2, 0.5f, trash, "greenitem")).ToArray ();
		m.o_donrac = trash;

		GameObject desk = area ("banhoc", r, out gui);
		banhocMNG ban = desk.AddComponent<banhocMNG> ();
		ban.gui = gui;
		ban.items = shelf ("ban", desk, "ban", out ban.hint, out place);
		place.AddComponent<items1_container> ().items_null = ban.items;
		pieces<item_can_return_spriter> ("do_ban", 3, -1, desk, "ban", (c, i) => c.id = i);
		m.o_banhoc = desk;

		GameObject books = area ("tusach", r, out gui);
		tusachMNG sach = books.AddComponent<tusachMNG> ();
		sach.gui = gui;
		GameObject[] slots = shelf ("kesach", books, "sach", out sach.hint, out place);
		place.AddComponent<tusach_container> ().items_null = slots;
		sach.items = pieces<ItemHold> ("sach", 3, -1, books, "sach", (c, i) => c.id = i);
		m.o_tusach = books;
	}
}
