// The host's side of the player: starts the boot scene and turns each input command into what
// the engine would deliver (a touch through NGUI's camera, the Escape key, clock time, the app
// leaving for the background, quitting).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

namespace Example
{
	public static class Host
	{
		public const string BootScene = "Boot";
		const int DragSteps = 10;
		/// <summary>Pixels from the screen centre to each finger where a pinch lands.</summary>
		const float PinchReach = 150f;

		/// <summary>Registers every scene and prefab, resets the engine on dataFolder and loads the boot scene.</summary>
		public static void Start(string dataFolder)
		{
			Directory.CreateDirectory(dataFolder);
			EngineHost.Reset(dataFolder);
			Scenes.Register();
			EngineHost.LoadScene(BootScene);
			EngineHost.Frame();
		}

		/// <summary>Runs one input line; false on quit.</summary>
		public static bool Command(string line)
		{
			line = line.Trim();
			if (line.Length == 0 || line.StartsWith("#"))
				return true;
			EngineHost.Print("> " + line);
			string verb = line.Split(' ')[0];
			string rest = line.Substring(verb.Length).Trim();
			switch (verb)
			{
			case "quit":
				EngineHost.Quit();
				return false;
			case "pinch":
				Pinch(float.Parse(rest, CultureInfo.InvariantCulture));
				break;
			case "background":
				EngineHost.Background(float.Parse(rest, CultureInfo.InvariantCulture));
				break;
			case "wait":
				EngineHost.Wait(float.Parse(rest, CultureInfo.InvariantCulture));
				break;
			case "back":
				EngineHost.PressKey(KeyCode.Escape);
				EngineHost.Frame();
				break;
			case "tap":
				Tap(rest);
				break;
			case "drag":
				string[] parts = rest.Split(' ');
				if (parts.Length < 3)
				{
					EngineHost.Print("[host] drag <object> <dx> <dy>");
					break;
				}
				float dx = float.Parse(parts[parts.Length - 2], CultureInfo.InvariantCulture);
				float dy = float.Parse(parts[parts.Length - 1], CultureInfo.InvariantCulture);
				Drag(string.Join(" ", parts, 0, parts.Length - 2), dx, dy);
				break;
			default:
				EngineHost.Print("[host] unknown command: " + verb);
				break;
			}
			return true;
		}

		public static bool Tap(string spec)
		{
			GameObject go = Find(spec);
			if (go == null)
				return false;
			UICamera.HostPress(go);
			EngineHost.Frame();
			UICamera.HostRelease();
			EngineHost.Frame();
			return true;
		}

		public static bool Drag(string spec, float dx, float dy)
		{
			GameObject go = Find(spec);
			if (go == null)
				return false;
			UICamera.HostPress(go);
			EngineHost.Frame();
			for (int i = 0; i < DragSteps; i++)
			{
				UICamera.HostMove(new Vector2(dx / DragSteps, dy / DragSteps));
				EngineHost.Frame();
			}
			UICamera.HostRelease();
			EngineHost.Frame();
			return true;
		}

		/// <summary>Two fingers land either side of the screen centre, move apart by pixels (together when negative) over 10 frames, and lift.</summary>
		public static void Pinch(float pixels)
		{
			Vector2 centre = new Vector2(Screen.width * 0.5f, Screen.height * 0.5f);
			Vector2 reach = new Vector2(PinchReach, 0f);
			Vector2 step = new Vector2(pixels * 0.5f / DragSteps, 0f);
			// Frame 0 the fingers land, frames 1..DragSteps they move, the frame after they lift.
			for (int i = 0; i <= DragSteps + 1; i++)
			{
				TouchPhase phase = i == 0 ? TouchPhase.Began : i <= DragSteps ? TouchPhase.Moved : TouchPhase.Ended;
				Vector2 spread = reach + step * Math.Min(i, DragSteps);
				EngineHost.Touch(0, phase, centre - spread);
				EngineHost.Touch(1, phase, centre + spread);
				EngineHost.Frame();
			}
		}

		/// <summary>
		/// An active object by name or by path ("UI Root/Screen_Top/Item1"); a path may start anywhere
		/// in the hierarchy, and "name#n" picks the n-th (from 1) of same-named siblings.
		/// </summary>
		public static GameObject Find(string spec)
		{
			string[] segs = spec.Split('/');
			foreach (GameObject go in EngineHost.SceneObjects)
			{
				if (go.activeInHierarchy && Matches(go.transform, segs, segs.Length - 1))
					return go;
			}
			EngineHost.Print("[host] no active object " + spec);
			return null;
		}

		static bool Matches(Transform t, string[] segs, int i)
		{
			if (i < 0)
				return true;
			if (t == null)
				return false;
			string name = segs[i];
			int nth = 0;
			int hash = name.LastIndexOf('#');
			if (hash > 0 && int.TryParse(name.Substring(hash + 1), out nth))
				name = name.Substring(0, hash);
			if (t.name != name)
				return false;
			if (nth > 0 && SameNamedIndex(t) != nth)
				return false;
			return Matches(t.parent, segs, i - 1);
		}

		static int SameNamedIndex(Transform t)
		{
			if (t.parent == null)
				return 1;
			int n = 0;
			for (int i = 0; i < t.parent.childCount; i++)
			{
				Transform c = t.parent.GetChild(i);
				if (c.name == t.name)
					n++;
				if (c == t)
					return n;
			}
			return n;
		}
	}
}
