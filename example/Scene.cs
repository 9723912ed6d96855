// The host's scene: every object under the name that src/ looks it up by, with its components,
// blank placeholder art and the prefabs that Resources.Load gives.
using System.Reflection;
using UnityEngine;

/// <summary>
/// Build fills GameObject.scene in creation order, which is the order PlayerLoop follows for every
/// message. So it must run after PlayerLoop.Reset has emptied the engine and before
/// PlayerLoop.Awake, which reaches only the behaviours present when it is called.
/// </summary>
public static class Scene
{
	/// <summary>
	/// Ten below the table height 0.082. Game.Raised counts a wall as up only above WallBottom + 5
	/// = -4.918, and the tests expect a raised wall near WallBottom + 10, the table height again.
	/// </summary>
	public const float WallBottom = 0.082f - 10f;
	/// <summary>
	/// The order matters: item buttons 0 to 3 form the upper row and 4 to 7 the lower, and each
	/// gold picture's index is its position plus one, so baoxiang is 1 and zuanshi 8.
	/// </summary>
	public static readonly string[] Items = { "baoxiang", "beizi", "book", "deng", "huangguan", "jiezhi", "touhuan", "zuanshi" };
	public static readonly string[] Colors = { "hong", "huang", "lan", "lv" };

	public static GameController Build()
	{
		GameController controller = Make("GameController").Add(new GameController());
		foreach (string sound in new[] { "EarnCoinSound", "DropCoinSound", "CoinWallShowSound", "LevelUpSound",
			"DropCoinFailedSound", "PrizeBravoSound", "PrizeShowSound", "SpecialCoinShowSound" })
		{
			Make(sound).Add(new AudioSource());
		}
		foreach (string picture in new[] { "threecoinsTexture", "LevelUpTexture", "CoinShowerTexture", "CoinWallTexture",
			"GiantCoinTexture", "GuitercoinTexture", "DropCoinTexture" })
		{
			Picture(picture, 0.3f, 0.4f, 192, 192).Add(new Animation());
		}
		GameObject.Find("DropCoinTexture").Add(new DropCoinTextureController());

		// The walls wait under the two sides; a travel of mDirection = 1 raises them in world y.
		GameObject wall1 = Make("Wall1");
		wall1.transform.position = new Vector3(-0.1f, WallBottom, 7f);
		// With these axes, Translate along local z moves Wall1 up in world y and Wall2 down, while
		// local y moves Wall1 toward -z and Wall2 toward +z; right stays world x for both.
		wall1.transform.up = new Vector3(0, 0, -1);
		wall1.transform.forward = new Vector3(0, 1, 0);
		// Disable clears the flag without OnEnable, so PlayerLoop.Awake sends this wall only
		// Awake, and no frame reaches it until something sets enabled, which then sends OnEnable;
		// the same holds for Wall2.
		wall1.Add(new WallController()).Disable();
		GameObject wall2 = Make("Wall2");
		wall2.transform.position = new Vector3(-9.6f, WallBottom, 7f);
		wall2.transform.up = new Vector3(0, 0, 1);
		wall2.transform.forward = new Vector3(0, -1, 0);
		wall2.Add(new WallController2()).Disable();

		GameObject table = Make("zuozi");
		table.Add(new BoxCollider());
		table.Add(new NewBehaviourScript());

		// Buttons, as a fraction of the screen and a size in pixels; none overlaps another on its screen.
		Button("GUI_prizes", 0.02f, 0.02f, 80, 80);
		Button("GUI_tap", 0f, 0.8f, 480, 100);
		Button("intro_continue", 0.3f, 0.15f, 200, 80);
		Button("intro_wenhao", 0.8f, 0.9f, 64, 64);
		for (int i = 0; i < Items.Length; i++)
		{
			// Columns step by 0.225 of the width from 0.05: i = 5, jiezhi, lands at x 0.275 on the
			// lower row, y 0.48.
			Button("item_" + Items[i], 0.05f + 0.225f * (i % 4), i < 4 ? 0.6f : 0.48f, 96, 80);
		}
		Button("item_back", 0.05f, 0.12f, 160, 60);
		Button("item_sell_button", 0.55f, 0.12f, 160, 60);
		for (int j = 0; j < Colors.Length; j++)
		{
			Button("color_" + Colors[j], 0.05f + 0.225f * j, 0.3f, 96, 60);
		}

		// The prize screen.
		foreach (string part in new[] { "item_color", "item_list", "item_number", "item_gifts_background" })
		{
			Picture(part, 0f, 0f, 480, 800);
		}
		for (int i = 0; i < Items.Length; i++)
		{
			Picture("item_" + Items[i] + "_gold", 0.05f + 0.225f * (i % 4), i < 4 ? 0.7f : 0.58f, 96, 16)
				.Add(new ItemGoldController()).index = i + 1;
		}
		for (int j = 0; j < Colors.Length; j++)
		{
			Text("number_" + Colors[j]).Add(new ItemNumberController()).color = j + 1;
		}
		Text("item_title").Add(new ItemTitleController());
		Text("item_prize_description").Add(new ItemPrizesDescriptionController());
		Text("item_sell_number").Add(new ItemSellNumberController());
		Picture("item_sell_image", 0.3f, 0.2f, 96, 96).Add(new ItemSellImageController());
		Picture("item_text", 0.3f, 0.75f, 96, 96).Add(new ItemController());

		// The welcome and introduction screens, and the HUD.
		Text("GUI_Welcome").Add(new WelcomeView());
		Picture("GUI_Welcome_title", 0.1f, 0.8f, 384, 96);
		Picture("GUI_Background", 0f, 0f, 480, 800).Add(new WelcomeBackgroud());
		Text("GUI_Introduction").Add(new IntroductionView());
		Picture("GUI_Introduction_Title", 0.1f, 0.8f, 384, 96);
		Text("level_number").Add(new LevelNumberController());
		Text("last_coin_second").Add(new LastCoinSecoindController());

		// Blank art for every public Texture field.
		foreach (GameObject o in GameObject.scene)
		{
			foreach (Component c in o.components)
			{
				foreach (FieldInfo f in c.GetType().GetFields())
				{
					// Only exact Texture fields of MonoBehaviours: GUITexture is a Behaviour, so
					// its texture keeps the object's name from Picture, while a field such as
					// oneCoinTexture gets a blank of that same name. A behaviour added after this
					// loop keeps null textures.
					if (f.FieldType == typeof(Texture) && c is MonoBehaviour) f.SetValue(c, Blank(f.Name));
				}
			}
		}

		foreach (string coin in new[] { "BigCoin", "BlueCoin", "DarkBlueCoin", "GoldCoin", "GoldGoldCoin",
			"RedCoin15", "RedCoin30", "RedCoin50", "SilverCoin" })
		{
			Prefab("Coins/" + coin);
		}
		foreach (string item in Items)
		{
			foreach (string color in Colors)
			{
				// Capitalises the first letter: zuanshi with huang gives Prizes/Zuanshi_yellow,
				// jiezhi with lan gives Prizes/Jiezhi_lan; 32 paths in all.
				string prize = char.ToUpper(item[0]) + item.Substring(1);
				Prefab("Prizes/" + prize + "_" + (prize == "Zuanshi" && color == "huang" ? "yellow" : color));
			}
		}
		return controller;
	}

	private static GameObject Make(string name)
	{
		return new GameObject(name);
	}

	private static Texture Blank(string name)
	{
		return new Texture { name = name };
	}

	private static GameObject Picture(string name, float x, float y, float width, float height)
	{
		GameObject o = Make(name);
		o.transform.position = new Vector3(x, y, 0);
		o.Add(new GUITexture { texture = Blank(name), pixelInset = new Rect(0, 0, width, height) });
		return o;
	}

	private static void Button(string name, float x, float y, float width, float height)
	{
		Picture(name, x, y, width, height).Add(new ImageScale());
	}

	private static GameObject Text(string name)
	{
		GameObject o = Make(name);
		o.Add(new GUIText());
		return o;
	}

	/// <summary>A blank object with a Rigidbody, its local x, y, z along world -z, -x and y.</summary>
	private static void Prefab(string path)
	{
		// Kept out of the scene, so Physics, Report and GameObject.Find never see it; the name
		// drops the folder, Coins/BigCoin giving BigCoin, and Instantiate names a copy
		// BigCoin(Clone).
		GameObject o = new GameObject(path.Substring(path.IndexOf('/') + 1), false);
		o.transform.right = new Vector3(0, 0, -1);
		o.transform.up = new Vector3(-1, 0, 0);
		o.transform.forward = new Vector3(0, 1, 0);
		o.Add(new Rigidbody());
		// A repeated path replaces the earlier prefab; Resources.Load gives null for any path
		// never registered here.
		Resources.prefabs[path] = o;
	}
}
