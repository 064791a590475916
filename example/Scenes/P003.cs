// Scene "P003" (the dance): the P003 page with its manual mode (SceneManual: the list of dance moves
// scrollLayer, the four-slot DisplayBar bar, the effect list container) and its replay mode (SceneAuto
// with a Pause button); the two directors sharing the prince, the princess (the selected role's
// prefab with Role, CustomAnimator and the effect particles), the five cameras and their switch
// pairs, the waypoints; the singletons GameUtils, Scheduler and ActiveObject (FireWork, Tip, FireTip);
// the firework sky with its pool; the bar-full NullPop and the SavePop. And the prefabs only P003
// loads: the bar's close button, the rocket ParamoveEntity and the firework particles.
using System.Collections.Generic;
using UnityEngine;

namespace Example
{
	public static partial class Scenes
	{
		public const string P003ClosePath = "UI/Prefabs/P003/close";
		public const string P003RocketPath = "Entities/P003/ParamoveEntity";
		public const string P003FlyPath = "Particles/p003/fly";
		public const string P003BoomPath = "Particles/p003/boom0";
		public const string P003ClickPath = "Particles/p003/click";

		/// <summary>Seconds of each dance move (Dance0..Dance9 of the dancers and the camera, and clipList).</summary>
		public const float P003MoveLength = 2f;

		/// <summary>Move names of the dancers' Animator besides the ten moves: -3 bow, -2 walk, -1 stand, 10 watch, 11 walk dance.</summary>
		static readonly int[] P003OtherMoves = { -3, -2, -1, 10, 11 };
		static readonly string[] P003CameraEffects = { "CameraFlash", "CameraFlash2", "Black", "Black2", "Black3", "Light" };
		static readonly string[] P003Cameras = { "FollowCamera", "PrincessCamera", "WatchCamera", "CameraSwitcher", "FireworkCamera" };

		static partial void RegisterP003()
		{
			RegisterRolePrefabs();
			RegisterScrollItemPrefab();
			EngineHost.Scenes["P003"] = BuildP003;

			EngineHost.Prefabs[P003ClosePath] = () =>
			{
				GameObject root = Build.Obj("close");
				root.layer = UILayer;
				root.AddComponent<UISprite>().SetDimensions(40, 40);
				root.AddComponent<BoxCollider>().size = new Vector3(40f, 40f, 1f);
				root.AddComponent<UIButton>();
				return root;
			};
			// The trail: looping until ParabolaMove fades it out, then it destroys itself.
			EngineHost.Prefabs[P003FlyPath] = () =>
			{
				GameObject root = Build.Obj("fly");
				root.AddComponent<ParticleSystem>();
				root.AddComponent<AutoDestructParticleSystem>();
				root.AddComponent<ParticleControlFade>();
				return root;
			};
			EngineHost.Prefabs[P003RocketPath] = () =>
			{
				GameObject root = Build.Obj("ParamoveEntity");
				ParabolaMove move = root.AddComponent<ParabolaMove>();
				move.particleFly.Add((GameObject)Resources.Load(P003FlyPath));
				move.rangeSpeed.Minimum = 20;
				move.rangeSpeed.Maximum = 30;
				move.rangeAngle.Minimum = 20;
				move.rangeAngle.Maximum = 40;
				return root;
			};
			for (int i = 1; i <= 3; i++)
			{
				string name = "boom0" + i;
				EngineHost.Prefabs[P003BoomPath + i] = () => P003Burst(name);
			}
			EngineHost.Prefabs[P003ClickPath] = () => P003Burst("click");
		}

		/// <summary>A one-shot particle that removes itself once it has played.</summary>
		static GameObject P003Burst(string name)
		{
			GameObject root = Build.Obj(name);
			ParticleSystem ps = root.AddComponent<ParticleSystem>();
			ps.loop = false;
			ps.duration = 1f;
			ps.startLifetime = 1f;
			root.AddComponent<AutoDestructParticleSystem>();
			return root;
		}

		static void BuildP003()
		{
			GameObject uiRoot = Page();
			GameObject top = uiRoot.transform.Find("Screen_Top").gameObject;
			GameObject topRight = uiRoot.transform.Find("Screen_TopRight").gameObject;
			GameObject right = uiRoot.transform.Find("Screen_Right").gameObject;
			GameObject center = uiRoot.transform.Find("Screen_Center").gameObject;

			// Singletons.
			Build.Obj("GameUtils").AddComponent<GameUtils>();
			Build.Obj("Scheduler").AddComponent<Scheduler>();

			// Next (the page makes it slide in and out on the top right).
			GameObject next = Build.Obj("Next", topRight);
			next.AddComponent<UISprite>().SetDimensions(100, 100);
			next.AddComponent<BoxCollider>().size = new Vector3(100f, 100f, 1f);
			next.AddComponent<UIButton>();

			UISprite record = Build.Obj("record", uiRoot, new Vector3(-400f, 300f, 0f)).AddComponent<UISprite>();
			record.SetDimensions(60, 60);
			record.alpha = 0f;

			// The dance moves and the effects, on the right; the bar of four slots on top.
			ScrollLayer moves = P003List("scrollLayer", right, "Dance", true);
			ScrollLayer effects = P003List("container", right, "Particle", false);
			DisplayBar bar = P003Bar(top);

			// Actors, waypoints, cameras.
			UserControlAI prince = P003Actor("prince", new Vector3(-2f, 0f, 0f), false);
			UserControlAI princess = P003Actor("princess", new Vector3(0f, 0f, 3f), true);
			List<Transform> waypoints = new List<Transform>();
			GameObject stage = Build.Obj("Stage");
			string[] names = { "DancePos", "PrincessPosFront", "PrincessPosFront2", "PrincessPos", "PrincessOrigin", "PrincePos", "PrincessWatch" };
			Vector3[] places = { new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, -3f), new Vector3(1f, 0f, 1f), new Vector3(1f, 0f, 2f),
				new Vector3(0f, 0f, 3f), new Vector3(-2f, 0f, 0f), new Vector3(0f, 0f, -5f) };
			for (int i = 0; i < names.Length; i++)
				waypoints.Add(Build.Obj(names[i], stage, places[i]).transform);

			// The follow camera's look point: above the princess where she waits (PrincessOrigin).
			GameObject pivot = Build.Obj("CameraPivot", stage, new Vector3(0f, 1f, 3f));
			Animation turns = pivot.AddComponent<Animation>();
			P003Clip(turns, "TurnToPrince", 0.5f);
			P003Clip(turns, "TurnToPrincess", 0.5f);
			SwitchGameObject switchCamera = Build.Obj("switchCamera").AddComponent<SwitchGameObject>();
			AnimationCamera[] cameras = new AnimationCamera[P003Cameras.Length];
			for (int i = 0; i < P003Cameras.Length; i++)
			{
				cameras[i] = P003Camera(P003Cameras[i], i == 0, i == 0 ? pivot : princess.gameObject);
				if (i > 0)
				{
					RangeOfGameObject pair = new RangeOfGameObject();
					pair.Origin = cameras[i - 1].gameObject;
					pair.Dest = cameras[i].gameObject;
					switchCamera.switchList.List.Add(pair);
				}
			}

			RoleXML roleXML = Build.Obj("roleXML").AddComponent<RoleXML>();
			ShaderEffect replace = Build.Obj("replace").AddComponent<ShaderEffect>();
			replace.targetMaterial = Resources.Load<Material>("Materials/P003/RimLight");
			List<AnimationClip> clips = new List<AnimationClip>();
			for (int i = 0; i < 10; i++)
			{
				AnimationClip clip = Resources.Load<AnimationClip>("Animations/P003/Dance" + i);
				clip.length = P003MoveLength;
				clips.Add(clip);
			}

			DirectorManual manualDirector = Build.Obj("DirectorManual").AddComponent<DirectorManual>();
			manualDirector.replace = replace;
			DirectorAuto autoDirector = Build.Obj("DirectorAuto").AddComponent<DirectorAuto>();
			foreach (DirectorBase d in new DirectorBase[] { manualDirector, autoDirector })
			{
				d.prince = prince;
				d.princess = princess;
				d.followCamera = cameras[0];
				d.switchCamera = switchCamera;
				d.roleXML = roleXML;
				d.clipList = new List<AnimationClip>(clips);
				d.infoList = new List<Transform>(waypoints);
			}

			// The two modes; the page turns one on.
			GameObject manualObj = Build.Obj("manualMode", uiRoot, false);
			SceneManual manual = manualObj.AddComponent<SceneManual>();
			manual.record = record.gameObject;
			manual.roleController = manualDirector;
			manual.scrollLayer = moves;
			manual.container = effects;
			manual.bar = bar;
			manual.enableNextNum = 4;

			GameObject autoObj = Build.Obj("autoMode", uiRoot, false);
			SceneAuto auto = autoObj.AddComponent<SceneAuto>();
			auto.roleController = autoDirector;
			UIButton pause = Button("Pause", autoObj, auto, "PauseDance");
			pause.transform.localPosition = new Vector3(420f, 200f, 0f);
			auto.pause = pause.gameObject;

			// The firework sky (a tap on it launches a rocket), its pool, and the hints.
			GameObject sky = P003Firework();
			GameObject tip = P003Tip("Tip", uiRoot);
			GameObject fireTip = P003Tip("FireTip", uiRoot);
			ActiveObject active = Build.Obj("ActiveObject").AddComponent<ActiveObject>();
			active.activeList.List.Add(sky);
			active.activeList.List.Add(tip);
			active.activeList.List.Add(fireTip);

			// The popups (they hide themselves when they wake).
			NullPop nullPop;
			GameObject nullContent;
			GameObject nullRoot = Popup<NullPop>("NullPop", out nullPop, out nullContent);
			nullRoot.transform.parent = center.transform;
			Button("Close", nullContent, nullPop, "CloseHide");
			SavePop savePop;
			GameObject saveContent;
			GameObject saveRoot = Popup<SavePop>("SavePop", out savePop, out saveContent);
			savePop.manual = manual;
			saveRoot.transform.parent = center.transform;
			Button("Save", saveContent, savePop, "SaveVideo").transform.localPosition = new Vector3(-100f, -100f, 0f);
			Button("Cancel", saveContent, savePop, "CancelSave").transform.localPosition = new Vector3(100f, -100f, 0f);

			P003 page = Build.Obj("P003").AddComponent<P003>();
			page.manualMode = manual;
			page.autoMode = auto;
			// Host setting GAME_REPLAY=1: the page's debugMode, which opens the replay of saved dance 0.
			page.debugMode = System.Environment.GetEnvironmentVariable("GAME_REPLAY") == "1";
		}

		/// <summary>A ScrollLayer of one ItemType: the layer (UIPanel, KeepSideWidget) with a backing widget and its ItemPage.</summary>
		static ScrollLayer P003List(string name, GameObject parent, string type, bool active)
		{
			GameObject root = Build.Obj(name, parent, active);
			root.AddComponent<UIPanel>();
			UISprite back = Build.Obj("Background", root).AddComponent<UISprite>();
			back.SetDimensions(140, 700);
			GameObject page = Build.Obj("ItemPage", root);
			page.AddComponent<UIPanel>();
			page.AddComponent<UIScrollView>().movement = UIScrollView.Movement.Vertical;
			ScrollLayer layer = root.AddComponent<ScrollLayer>();
			layer.ItemType = type;
			layer.ItemPage = page;
			layer.ScrollItemPrefabPath = ScrollItemPrefabPath;
			layer.ItemSpace = 110f;
			layer.ItemOffset = new Vector3(0f, 280f, 0f);
			layer.ItemDragValue = new Vector2(-30f, 0f);
			root.AddComponent<KeepSideWidget>();
			return layer;
		}

		/// <summary>The bar: DisplayBar on a backing widget, with the slots Item1..Item4 where DisplayBar lays out the icons.</summary>
		static DisplayBar P003Bar(GameObject top)
		{
			GameObject root = Build.Obj("bar", top);
			root.AddComponent<UISprite>().SetDimensions(500, 130);
			DisplayBar bar = root.AddComponent<DisplayBar>();
			bar.close = (GameObject)Resources.Load(P003ClosePath);
			bar.runSliderEffect = true;
			root.AddComponent<KeepSideWidget>();
			for (int i = 0; i <= bar.currentItemNum; i++)
			{
				GameObject item = Build.Obj("Item" + (i + 1), root, new Vector3(bar.ORIGIN.x + bar.INTERVAL * i, bar.ORIGIN.y, 0f));
				item.layer = UILayer;
				item.AddComponent<BoxCollider>().size = new Vector3(100f, 100f, 1f);
				BarItem mark = item.AddComponent<BarItem>();
				// The ring that runs round a slot for the length of its move.
				GameObject sliderObj = Build.Obj("RadioSlider", item);
				RadioSlider slider = sliderObj.AddComponent<RadioSlider>();
				slider.forground = Build.Obj("forground", sliderObj).AddComponent<UISprite>();
				slider.forground.SetDimensions(100, 100);
				slider.thumb = Build.Obj("thumb", sliderObj, new Vector3(0f, 50f, 0f)).AddComponent<ThumbFollow>();
				ParticleSystem glow = Build.Obj("glow", slider.thumb.gameObject).AddComponent<ParticleSystem>();
				glow.playOnAwake = false;
				mark.userData = slider;
			}
			return bar;
		}

		/// <summary>
		/// A dancer: UserControlAI with its NavMeshAgent and the four roles 1001..1004 (RoleChange keeps
		/// the selected one). The princess's roles are the role prefabs with Role and the effect particles.
		/// </summary>
		static UserControlAI P003Actor(string name, Vector3 position, bool isPrincess)
		{
			GameObject actor = Build.Obj(name, null, position);
			UserControlAI ai = actor.AddComponent<UserControlAI>();
			ai.agent = actor.AddComponent<NavMeshAgent>();
			List<GameObject> pairs = new List<GameObject>();
			foreach (string key in new string[] { "1001", "1002", "1003", "1004" })
			{
				GameObject role;
				if (isPrincess)
				{
					role = (GameObject)Object.Instantiate(Resources.Load(RoleTemplate.Tem(key).PrefabPathName));
					role.name = key;
					role.transform.parent = actor.transform;
					role.transform.localPosition = Vector3.zero;
					role.transform.localRotation = Quaternion.identity;
				}
				else
				{
					role = Build.Obj(key, actor);
				}
				role.SetActive(false);
				Animator animator = role.GetComponent<Animator>();
				if (animator == null)
					animator = role.AddComponent<Animator>();
				animator.AddState("DanceIdle", 2f, true);
				for (int i = 0; i < 10; i++)
					animator.AddState("Dance" + i, P003MoveLength);
				foreach (int move in P003OtherMoves)
					animator.AddState("Dance" + move, 1f, move == -1 || move == 10);
				if (isPrincess)
				{
					role.AddComponent<Role>();
					for (int i = 1; i <= 10; i++)
					{
						if (i != 5)
							P003Effect(i < 10 ? "show00" + i : "show010", role);
					}
					foreach (string side in new string[] { "Epos5_L", "Epos5_R" })
					{
						GameObject point = WJUtils.FindGameObjectByNameInAllChildren(role, side);
						P003Effect("show005", point != null ? point : Build.Obj(side, role));
					}
				}
				CustomAnimator custom = role.AddComponent<CustomAnimator>();
				custom.animator = animator;
				pairs.Add(role);
			}
			ai.rolePairs = pairs.ToArray();
			return ai;
		}

		static void P003Effect(string name, GameObject parent)
		{
			GameObject go = Build.Obj(name, parent);
			go.AddComponent<ParticleSystem>().playOnAwake = false;
			go.AddComponent<CustomMark>();
		}

		static void P003Clip(Animation animation, string name, float length)
		{
			AnimationClip clip = Resources.Load<AnimationClip>("Animations/P003/Camera/" + name);
			clip.length = length;
			animation.AddClip(clip, name);
		}

		/// <summary>
		/// A dance camera: AnimationCamera with its moves (legacy clips DanceStart, DanceOver), an
		/// Animator with a state per dance move driven by a CustomAnimator, and a ScreenOverlay child
		/// whose Animator plays the flashes and fades.
		/// </summary>
		static AnimationCamera P003Camera(string name, bool active, GameObject target)
		{
			GameObject go = Build.Obj(name, null, new Vector3(0f, 3f, -8f));
			Camera cam = go.AddComponent<Camera>();
			cam.cullingMask = ~(1 << UILayer);
			Animation moves = go.AddComponent<Animation>();
			P003Clip(moves, "DanceStart", 1f);
			P003Clip(moves, "DanceOver", 1f);
			Animator animator = go.AddComponent<Animator>();
			for (int i = 0; i < 10; i++)
				animator.AddState("Dance" + i, P003MoveLength);
			CustomAnimator custom = go.AddComponent<CustomAnimator>();
			custom.animator = animator;
			AnimationCamera ac = go.AddComponent<AnimationCamera>();
			ac.Target = target;
			GameObject overlay = Build.Obj("ScreenOverlay", go);
			overlay.AddComponent<ScreenOverlay>();
			Animator effects = overlay.AddComponent<Animator>();
			foreach (string e in P003CameraEffects)
				effects.AddState(e, 0.5f);
			if (!active)
				go.SetActive(false);
			return ac;
		}

		/// <summary>The firework sky: a wide collider in front of the main camera, the launch point, four corners for random shots, and the pool.</summary>
		static GameObject P003Firework()
		{
			GameObject pool = Build.Obj("FireworkPool");
			pool.AddComponent<PathologicalGames.SpawnPool>().prefabs.Add(((GameObject)Resources.Load(P003RocketPath)).transform);

			GameObject sky = Build.Obj("FireWork", null, new Vector3(0f, 6f, 20f));
			sky.AddComponent<BoxCollider>().size = new Vector3(60f, 30f, 1f);
			sky.AddComponent<DragObject>();
			Firework firework = sky.AddComponent<Firework>();
			firework.shootPosition = Build.Obj("shootPosition", sky, new Vector3(0f, -8f, -10f)).transform;
			firework.randomPosition = new List<Transform>();
			Vector3[] corners = { new Vector3(-10f, 8f, -2f), new Vector3(10f, 8f, -2f), new Vector3(-10f, 2f, -2f), new Vector3(10f, 2f, 2f) };
			for (int i = 0; i < corners.Length; i++)
				firework.randomPosition.Add(Build.Obj("random" + i, sky, corners[i]).transform);
			firework.boomParticle = new List<GameObject>();
			for (int i = 1; i <= 3; i++)
				firework.boomParticle.Add((GameObject)Resources.Load(P003BoomPath + i));
			GameObject refParticle = Build.Obj("refParticle", sky);
			refParticle.AddComponent<ParticleSystem>();
			firework.refParticle = refParticle;
			firework.clickParticle = (GameObject)Resources.Load(P003ClickPath);
			sky.SetActive(false);
			return sky;
		}

		/// <summary>A hint (Flash on a Spine finger), shown by ActiveObject.</summary>
		static GameObject P003Tip(string name, GameObject parent)
		{
			GameObject go = Build.Obj(name, parent, false);
			go.AddComponent<SkeletonAnimation>();
			go.AddComponent<Flash>();
			return go;
		}
	}
}
