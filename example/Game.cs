// The host's part of running the game: the engine's loop in frames of 0.02 s, taps, the
// application messages, the plain physics and pusher, and the screen and speaker as text.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

public class Game
{
	public const float Table = 0.082f, Front = 14.54f, LeftSide = -0.1f, RightSide = -9.6f, Back = -4.6f;
	public const float Gravity = 9.81f, PushSpeed = 0.5f, Jostle = 0.02f;

	public readonly GameController Controller;
	/// <summary>Frames keep to real time, as the game's timers read Environment.TickCount.</summary>
	public bool Paced;
	private readonly HashSet<GameObject> resting = new HashSet<GameObject>();
	private readonly System.Random jostle = new System.Random(1);
	private readonly Dictionary<GameObject, string> shown = new Dictionary<GameObject, string>();
	private readonly GameObject leftWall, rightWall;

	/// <summary>
	/// Builds the scene on a screen of that size, wakes every behaviour and runs the first two
	/// frames: the welcome text shows in the second what the first one's OnGUI worked out.
	/// </summary>
	public Game(int width = 480, int height = 800)
	{
		PlayerLoop.Reset();
		Screen.resolution = new Resolution { width = width, height = height };
		Controller = Scene.Build();
		leftWall = GameObject.Find("Wall1");
		rightWall = GameObject.Find("Wall2");
		PlayerLoop.Awake();
		Frame();
		Frame();
	}

	public void Frame()
	{
		PlayerLoop.Frame(Physics);
	}

	public void Wait(double seconds)
	{
		Stopwatch clock = Stopwatch.StartNew();
		int frames = (int)Math.Round(seconds / PlayerLoop.FrameTime);
		for (int i = 1; i <= frames; i++)
		{
			Frame();
			int due = (int)(i * PlayerLoop.FrameTime * 1000 - clock.ElapsedMilliseconds);
			if (Paced && due > 0) System.Threading.Thread.Sleep(due);
		}
	}

	/// <summary>A touch that ends at pixel x, y from the bottom left, delivered in the next frame.</summary>
	public void Tap(float x, float y)
	{
		Input.touches.Add(new Touch { phase = TouchPhase.Ended, position = new Vector2 { x = x, y = y } });
		Frame();
	}

	/// <summary>A tap at the centre of the rect that GameController.inflateRect computes for the object.</summary>
	public void Tap(string name)
	{
		GameObject target = GameObject.scene.Find(o => o.name == name);
		if (target == null || target.guiTexture == null) throw new ArgumentException("no button named " + name);
		Rect r = (Rect)typeof(GameController).GetMethod("inflateRect", BindingFlags.Instance | BindingFlags.NonPublic)
			.Invoke(Controller, new object[] { target });
		Tap(r.x + r.width / 2, Screen.currentResolution.height - (r.y + r.height / 2));
	}

	/// <summary>The player leaves and comes back: as at the start, the welcome text shows in the second frame.</summary>
	public void Pause()
	{
		PlayerLoop.SendAll("OnApplicationPause");
		Frame();
		Frame();
	}

	public void Quit()
	{
		PlayerLoop.SendAll("OnApplicationQuit");
	}

	private static bool Raised(GameObject wall)
	{
		return wall.transform.position.y > Scene.WallBottom + 5;
	}

	/// <summary>
	/// One step of 0.02 s: what is not resting falls with its velocity and gravity, and comes to rest
	/// on reaching the table's surface over the table; the pusher carries what rests forward and
	/// jostles it sideways. Past the front edge, or a side edge whose wall is down, nothing is held.
	/// </summary>
	private void Physics()
	{
		float dt = Time.deltaTime;
		bool leftUp = Raised(leftWall), rightUp = Raised(rightWall);
		List<GameObject> bodies = GameObject.scene.Where(o => o.rigidbody != null).ToList();
		resting.IntersectWith(bodies);
		foreach (GameObject o in bodies)
		{
			Vector3 p = o.transform.position;
			if (resting.Contains(o))
			{
				p.z += PushSpeed * dt;
				p.x += (float)(jostle.NextDouble() * 2 - 1) * Jostle;
				if (leftUp) p.x = Math.Min(p.x, LeftSide - 0.01f);
				if (rightUp) p.x = Math.Max(p.x, RightSide + 0.01f);
				if (p.z > Front || p.x > LeftSide || p.x < RightSide)
				{
					resting.Remove(o);
					o.rigidbody.velocity = new Vector3(0, 0, 0);
				}
			}
			else
			{
				Vector3 v = o.rigidbody.velocity;
				v.y -= Gravity * dt;
				float before = p.y;
				p = new Vector3(p.x + v.x * dt, p.y + v.y * dt, p.z + v.z * dt);
				bool overTable = p.x <= LeftSide && p.x >= RightSide && p.z <= Front && p.z >= Back;
				if (overTable && before >= Table && p.y <= Table)
				{
					p.y = Table;
					v = new Vector3(0, 0, 0);
					resting.Add(o);
				}
				o.rigidbody.velocity = v;
			}
			o.transform.position = p;
		}
	}

	/// <summary>
	/// What the screen and the speaker show since the last report: animations and sounds started,
	/// the text or texture of each shown GUIText or GUITexture that changed, and a status line that
	/// ends in "walls up" while the castle walls stand raised.
	/// </summary>
	public string Report()
	{
		StringBuilder s = new StringBuilder();
		Started(s, "animations", Animation.started);
		Started(s, "sounds", AudioSource.started);
		foreach (GameObject o in GameObject.scene)
		{
			string now = null;
			if (o.active && o.guiText != null && o.guiText.enabled) now = o.guiText.text.Replace("\n", "\n      ");
			else if (o.active && o.guiTexture != null && o.guiTexture.enabled && o.guiTexture.texture != null) now = "[" + o.guiTexture.texture.name + "]";
			string before;
			shown.TryGetValue(o, out before);
			if (now != before) s.AppendLine("  " + o.name + ": " + (now ?? "(hidden)"));
			if (now == null) shown.Remove(o); else shown[o] = now;
		}
		s.Append("  coins " + World.getCoinNumber() + ", level " + GameController.level.getLevel() + ", xp " + GameController.level.getXP() + ", board:");
		foreach (IGrouping<string, PObject> kind in GameController.objectlist.Cast<PObject>().GroupBy(o => o.GetType().Name))
		{
			s.Append(" " + kind.Key + " " + kind.Count());
		}
		if (Raised(leftWall) && Raised(rightWall)) s.Append(", walls up");
		return s.ToString();
	}

	private static void Started(StringBuilder s, string what, List<string> names)
	{
		if (names.Count > 0)
		{
			s.AppendLine("  " + what + ": " + string.Join(", ", names.GroupBy(n => n).Select(g => g.Count() > 1 ? g.Key + " x" + g.Count() : g.Key)));
		}
		names.Clear();
	}
}
