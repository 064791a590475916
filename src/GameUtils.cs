/*
 * A singleton bundle of game helpers. An instance registry maps names to UnityEvents. Static
 * helpers reparent, clone and re-depth NGUI sprites and run a DOTween alpha flash. Others raycast
 * from a node, the current touch or the mouse, and compute angles and rotations. The rest save and
 * load PNG textures and XML under Application.persistentDataPath and draw random integers, each
 * from a fresh System.Random seeded by a cryptographic generator.
 */
using Holoville.HOTween;
using Holoville.HOTween.Core;
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using UnityEngine.EventSystems;
using DG.Tweening;
using System.Security.Cryptography;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine.UI;
using UnityEngine.Events;

public class GameUtils : PrefabSingleton<GameUtils>
{
	/// <summary>
	/// Maps an event name to its UnityEvent; eventName mirrors the keys in the order they were
	/// added.
	/// </summary>
	Hashtable eventTable = new Hashtable();
	public List<string> eventName = new List<string>();

	/// <summary>
	/// A process-wide flag kept only through IsSpecialIos and SetSpecialIos.
	/// </summary>
	private static bool s_IsSpecialIos = false;

	/// <summary>
	/// Each name gets a new UnityEvent with one listener. Hashtable.Add throws on a duplicate name
	/// before eventName is touched, so both collections stay in step.
	/// </summary>
	public void addEvent(string eName, UnityAction action)
	{
		UnityEvent unityEvent = new UnityEvent();
		unityEvent.AddListener(action);
		eventTable.Add(eName, unityEvent);
		eventName.Add(eName);
	}

	/// <summary>
	/// Scans the entries one by one, invokes only the first whose key matches and returns. It logs
	/// an error when none matches.
	/// </summary>
	public void invokEvent(string eName)
	{
		IDictionaryEnumerator enumerator = eventTable.GetEnumerator();
		while (enumerator.MoveNext())
		{
			if ((string)enumerator.Key == eName)
			{
				UnityEvent unityEvent = enumerator.Value as UnityEvent;
				unityEvent.Invoke();
				return;
			}
		}
		Debug.LogError("No Action " + eName);
	}

	public void clearEvent()
	{
		eventTable.Clear();
		eventName.Clear();
	}

	/// <summary>
	/// An unknown name is ignored without logging.
	/// </summary>
	public void removeEvent(string eName)
	{
		IDictionaryEnumerator enumerator = eventTable.GetEnumerator();
		while (enumerator.MoveNext())
		{
			if ((string)enumerator.Key == eName)
			{
				eventTable.Remove(eName);
				eventName.Remove(eName);
				return;
			}
		}
	}

	/// <summary>
	/// Does nothing when node already has parent as its parent. For a UISprite, the sprite moves to
	/// the panel of the parent's UIWidget when there is one. Other nodes are only reparented.
	/// </summary>
	public static void addChildToAnotherParent(GameObject node, GameObject parent, bool worldPosStay = true, int depth = 0)
	{
		if(node.transform.parent != parent.transform)
		{
			UISprite sprite = node.GetComponent<UISprite>();

			if(sprite)
			{
				UIPanel panel = null;
				if (parent.transform.GetComponent<UIWidget>())
				{
					panel = parent.transform.GetComponent<UIWidget>().panel;
					if (panel)
					{
						//如果原有UIPanel不为空  则先移除父面板原有元素
						if (sprite.panel != null)
						{
							sprite.panel.RemoveWidget(sprite);
						}
						//替换UIPanel
						sprite.GetComponent<UIWidget>().panel = panel;
						//重新添加UISprite到新的版面中
						sprite.panel.AddWidget(sprite);
					}
				}
				
				// Runs for any sprite, panel or not, so leaving depth at its default resets the
				// sprite's depth to 0.
				sprite.depth = depth;
				
			}
			node.transform.SetParent(parent.transform, worldPosStay);
			
		}
	}

	/// <summary>
	/// Fades the sprite's alpha linearly to 1 (show) or to 0 (hide), waits delay, then starts the
	/// opposite phase; a hide phase loops back to show only when repeat is set. The recursive calls
	/// pass no callback, so call runs once, after the first phase. Example: show with time 0.5 and
	/// delay 0 reaches alpha 1 at 0.5 s, calls call, and reaches 0 at 1.0 s.
	/// </summary>
	public static void Flash(GameObject obj, bool show, float time = 0.5f, float delay = 0.0f, bool repeat = false, TweenDelegate.TweenCallback call = null)
	{
		UISprite whiteScreen = obj.GetComponent<UISprite>();

		if (!ASSERT(whiteScreen != null, "whiteScreen null"))
		{
			return;
		}

		if (show)
		{
			// The assert only warns; the tween still starts from whatever alpha the sprite has.
			ASSERT(whiteScreen.alpha == 0.0f, "alpha !=0", true);

			Tween tween = DG.Tweening.DOTween.To(() => whiteScreen.alpha, (alpha) => { whiteScreen.alpha = alpha; }, 1.0f, time).SetEase(Ease.Linear);
			DG.Tweening.Sequence flash = DG.Tweening.DOTween.Sequence();
			flash.Append(tween).AppendInterval(delay).AppendCallback(() =>
			{
				Flash(obj, false, time, delay, repeat);
				if (call != null)
				{
					call();
				}
			});
		}
		else
		{
			ASSERT(whiteScreen.alpha == 1.0f, "alpha !=1.0", true);

			Tween tween = DG.Tweening.DOTween.To(() => whiteScreen.alpha, (alpha) => { whiteScreen.alpha = alpha; }, 0.0f, time).SetEase(Ease.Linear);
			DG.Tweening.Sequence flash = DG.Tweening.DOTween.Sequence();
			flash.Append(tween).AppendInterval(delay).AppendCallback(() =>
			{
				if (repeat)
				{
					Flash(obj, true, time, delay, repeat);
				}

				if (call != null)
				{
					call();
				}
			});
		}
	}

	public static void DisableComponent(MonoBehaviour fx, bool enable)
	{
		if (fx)
		{
			fx.enabled = enable;
		}

	}

	/// <summary>
	/// Returns check unchanged so callers can write if (!ASSERT(...)) return; warning picks
	/// LogWarning over LogError.
	/// </summary>
	public static bool ASSERT(bool check, string info, bool warning = false)
	{
		if (!check)
		{
			if (warning)
			{
				Debug.LogWarning(info);
			}
			else
			{
				Debug.LogError(info);
			}
        
			return false;
		}

		return true;
	}

	public static void LogList<T>(List<T> debugList, string info)
	{
		// An empty list logs this one line, and the loop then does nothing.
		if (debugList.Count == 0)
		{
			Debug.Log("list count is 0");
		}

		for (int i = 0; i < debugList.Count; i++)
		{
			Debug.Log(info + " " + debugList[i]);
		}
	}

	public static void Swap<T>(ref T first, ref T second)
	{
		T temp = first;
		first = second;
		second = temp;
	}

	public static bool IsSpecialIos()
	{
		return s_IsSpecialIos;
	}

	public static void SetSpecialIos(bool value)
	{
		s_IsSpecialIos = value;
	}

	/// <summary>
	/// True when num lies past reference on the reference's side of zero. Example: reference -2
	/// with num -3 gives true; reference 2 with num -3 gives false; reference 0 always gives false.
	/// </summary>
	public static bool CompareAbs(float num, float reference)
	{
		bool retVal = false;

		if (reference > 0 && num > reference)
		{
			retVal = true;
		}
		else if (reference < 0 && num < reference)
		{
			retVal = true;
		}

		return retVal;
	}

	/// <summary>
	/// Treats each character as one digit, so "305" gives [3, 0, 5]; any non-digit character such
	/// as '-' makes int.Parse throw FormatException.
	/// </summary>
	public static List<int> getIntList(string value)
	{
		char[] list = value.ToCharArray();
		List<int> ret = new List<int>();
		for (int index = 0; index < list.Length; index++)
		{
			int oneInt = int.Parse(list[index].ToString());
			ret.Add(oneInt);
		}

		return ret;
	}

	/// <summary>
	/// The tolerance is half a physics step, 0.01 at the default fixedDeltaTime of 0.02.
	/// </summary>
	public static bool floatEquals(float lhs, float rhs)
	{
		float gap = Time.fixedDeltaTime / 2;
		float diff = Math.Abs(lhs - rhs);
		if (diff <= gap)
		{
			return true;
		}

		return false;
	}

	/// <summary>
	/// Atan2 returns radians in (-π, π] measured from +x; normalizing keeps the angle, and a zero
	/// vector yields 0.
	/// </summary>
	public static float getRadian(Vector2 endPos, Vector2 startPos)
	{
		Vector2 radianVec = (endPos - startPos);
		radianVec.Normalize();

		return Mathf.Atan2(radianVec.y, radianVec.x);
	}

	public static float getRadian(Vector2 deltaPos)
	{
		deltaPos.Normalize();

		return Mathf.Atan2(deltaPos.y, deltaPos.x);
	}

	/// <summary>
	/// Example: end (0,1) with start (0,0) gives π/2, so 90 degrees.
	/// </summary>
	public static float getDegree(Vector2 endPos, Vector2 startPos)
	{
		return getRadian(endPos, startPos) * (180 / Mathf.PI);
	}

	public static float getDegree(Vector2 deltaPos)
	{
		return getRadian(deltaPos) * (180 / Mathf.PI);
	}

	/// <summary>
	/// Component-wise product, not a scalar dot product: (1,2,3) with (4,5,6) gives (4,10,18).
	/// </summary>
	public static Vector3 DotValue(Vector3 source, Vector3 dest)
	{
		return new Vector3(source.x * dest.x, source.y * dest.y, source.z * dest.z);
	}

	public static Quaternion getRotation(Transform origin, Vector3 target)
	{
		Vector3 worldAxis = Vector3.forward;
		Vector3 fixAxis = Vector3.up; // 这里设置为up 轴固定

		return getRotation(origin, target, worldAxis, fixAxis);
	}

	public static Quaternion getRotation(Transform origin, Vector3 target, Vector3 worldAxis)
	{
		Vector3 fixAxis = Vector3.up;

		return getRotation(origin, target, worldAxis, fixAxis);
	}

	/// <summary>
	/// up is origin's local worldAxis in world space. dir points to target with each axis zeroed
	/// where fixAxis is non-zero, so the default up keeps it horizontal. Rotating by the angle
	/// between them about their cross product, applied on top of origin.rotation, turns worldAxis
	/// toward dir.
	/// </summary>
	public static Quaternion getRotation(Transform origin, Vector3 target, Vector3 worldAxis, Vector3 fixAxis)
	{
		Vector3 up = origin.TransformDirection(worldAxis);

		// 修正目标跟随轴
		Vector3 dir = target - origin.position;
		dir.y = (fixAxis.y != 0) ? 0 : dir.y;
		dir.x = (fixAxis.x != 0) ? 0 : dir.x;
		dir.z = (fixAxis.z != 0) ? 0 : dir.z;

		Vector3 cross = Vector3.Cross(up, dir);
		float angle = Vector3.Angle(up, dir);

		Quaternion q = Quaternion.AngleAxis(angle, cross);

		return q * origin.rotation;
	}

	/// <summary>
	/// dis is a percentage clamped to 1..100 of the start-to-end distance. Example: start (0,0,0),
	/// end (10,0,0), dis 30 gives (3,0,0); dis 0 clamps to 1 and gives (0.1,0,0).
	/// </summary>
	public static Vector3 getDis(Vector3 end, Vector3 start, float dis)
	{
		dis = Mathf.Clamp(dis, 1.0f, 100.0f);
		Vector3 ret = (end - start).normalized;

		float disToGo = Vector3.Distance(end, start) * dis / 100.0f;

		ret = ret * disToGo;

		return start + ret;
	}

	//在origin目标 射 线
	public static bool raycastHit(GameObject originNode, string hitName, bool is2D, out RaycastHit hit, string layerMask = "", float distance = 100)
	{
		Vector3 pos = NodeToScreen(originNode, is2D);
		Ray ray;
		if (is2D)
		{
			ray = UICamera.mainCamera.ScreenPointToRay(pos);
		}
		else
		{
			ray = Camera.main.ScreenPointToRay(pos);
		}

		if (layerMask != string.Empty)
		{
			if (Physics.Raycast(ray, out hit, distance, LayerMask.GetMask(layerMask)))
			{
				if (hit.collider.gameObject.name == hitName)
				{
					Debug.DrawLine(ray.origin, hit.point, Color.yellow, 1);
					return true;
				}
			}
		}
		else
		{
			if (Physics.Raycast(ray, out hit))
			{
				if (hit.collider.gameObject.name == hitName)
				{
					Debug.DrawLine(ray.origin, hit.point, Color.yellow, 1);
					return true;
				}
			}
		}

		return false;
	}

	/// <summary>
	/// Same as the overload above, but the ray goes through the current NGUI touch position instead
	/// of a node.
	/// </summary>
	public static bool raycastHit(string hitName, bool is2D, out RaycastHit hit, string layerMask = "", float distance = 100)
	{
		Vector3 v = UICamera.currentTouch.pos;
		Ray ray;
		if (is2D)
		{
			ray = UICamera.mainCamera.ScreenPointToRay(v);
		}
		else
		{
			ray = Camera.main.ScreenPointToRay(v);
		}

		if (layerMask != string.Empty)
		{
			if (Physics.Raycast(ray, out hit, distance, LayerMask.GetMask(layerMask)))
			{
				if (hit.collider.gameObject.name == hitName)
				{
					Debug.DrawLine(ray.origin, hit.point, Color.yellow, 1);
					return true;
				}
			}
		}
		else
		{
			if (Physics.Raycast(ray, out hit))
			{
				if (hit.collider.gameObject.name == hitName)
				{
					Debug.DrawLine(ray.origin, hit.point, Color.yellow, 1);
					return true;
				}
			}
		}


		return false;
	}

	/// <summary>
	/// Always uses the main camera, no layer mask and no distance limit.
	/// </summary>
	public static bool raycastHitViewport(string hitName, out RaycastHit hit)
	{
		Vector3 v = UICamera.currentTouch.pos;
		// The touch position is in pixels, so the ray is cast through that screen point.
		Ray ray = Camera.main.ScreenPointToRay(v);
		if (Physics.Raycast(ray, out hit))
		{
			if (hit.collider.gameObject.name == hitName)
			{
				Debug.DrawLine(ray.origin, hit.point, Color.yellow, 1);
				return true;
			}
		}


		return false;
	}

	/// <summary>
	/// Instance method: direction is in originNode's local space and the ray starts at its world
	/// position, not from a camera.
	/// </summary>
	public bool raycastHit(GameObject originNode, string hitName, out RaycastHit hit, Vector3 direction)
	{
		Vector3 dir = originNode.transform.TransformDirection(direction);
		Ray ray = new Ray(originNode.transform.position, dir);
		if (Physics.Raycast(ray, out hit))
		{
			if (hit.collider.gameObject.name == hitName)
			{
				Debug.DrawLine(ray.origin, hit.point, Color.yellow, 1);
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// Tweens node to face the touched world point, pitch included; nothing happens when the ray
	/// hits no collider.
	/// </summary>
	public static void turnToTouchPos(GameObject node, float time = 0.1f)
	{
		RaycastHit hit;
		Ray ray = Camera.main.ScreenPointToRay(UICamera.currentTouch.pos);
		if (Physics.Raycast(ray, out hit))
		{
			Quaternion quaternion = Quaternion.LookRotation(hit.point - node.transform.position);
			node.transform.DORotateQuaternion(quaternion, time);
		}
	}

	/// <summary>
	/// Raycasts the UI EventSystem at the mouse position; results come back nearest first, so an
	/// empty name returns the topmost object, otherwise the first with that name, and null when
	/// none.
	/// </summary>
	public static GameObject OnePointColliderObject(string name)
	{
		PointerEventData pointerEventData = new PointerEventData(UnityEngine.EventSystems.EventSystem.current);
		pointerEventData.position = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
		List<RaycastResult> hitResult = new List<RaycastResult>();
		EventSystem.current.RaycastAll(pointerEventData, hitResult);
		if (hitResult.Count > 0)
		{
			if (string.IsNullOrEmpty(name))
			{
				return hitResult[0].gameObject;
			}
			else
			{
				foreach (RaycastResult hitObject in hitResult)
				{
					if (hitObject.gameObject.name == name)
					{
						return hitObject.gameObject;
					}
				}

				return null;
			}

		}

		return null;
	}

	public static GameObject FindNGUIGameObject(string name)
	{
		return WJUtils.FindGameObjectByNameInAllChildren (WJNGUITools.GetActiveUIRootGameObject(), name);
	}

	/// <summary>
	/// Returns null when no object of that name exists under the active UI root.
	/// </summary>
	public static T FindNGUIComponent<T>(string name) where T : Component
	{
		GameObject obj = FindNGUIGameObject(name);
		return obj == null ? null : obj.GetComponent<T>();
	}

	/// <summary>
	/// A null parent makes the clone a sibling under source.parent with source's local transform
	/// and panel; otherwise it is created under parent with source's depth. Either way atlas,
	/// sprite, type, name, depth, enabled state and size are copied afterwards.
	/// </summary>
	public static UISprite cloneSprite(UISprite source, GameObject parent, bool cloneCollider = true, bool useSameName = true)
	{
		UISprite dest = null;
		if (parent == null)
		{
			parent = source.parent.gameObject;
			dest = NGUITools.AddChild<UISprite>(parent);
			dest.transform.localPosition = source.transform.localPosition;
			dest.transform.localRotation = source.transform.localRotation;
			dest.transform.localScale = source.transform.localScale;

			if (source.panel)
			{
				dest.panel = source.panel;
				dest.panel.AddWidget(dest);
			}

		}
		else
		{
			dest = NGUITools.AddChild<UISprite>(parent);

			addChildToAnotherParent(dest.gameObject, parent, true, source.depth);
		}

		dest.atlas = source.atlas;
		dest.spriteName = source.spriteName;
		dest.type = source.type;
		dest.name = source.name;
		dest.depth = source.depth;
		dest.enabled = source.enabled;
		dest.SetDimensions(source.width, source.height);

		if (!useSameName)
		{
			dest.name = dest.name + "(Clone)";
		}

		// A collider is added only when the clone is active. It copies the source collider's
		// center and size with z set to 0, or else auto-resizes to the widget.
		if (cloneCollider && NGUITools.GetActive(dest))
		{
			BoxCollider destCollider = dest.gameObject.AddComponent<BoxCollider>();
			BoxCollider sourceCollider = null;
			if ((sourceCollider = source.GetComponent<BoxCollider>()) != null)
			{
				dest.autoResizeBoxCollider = source.autoResizeBoxCollider;
				destCollider.center = sourceCollider.center;
				destCollider.size = new Vector3(sourceCollider.size.x, sourceCollider.size.y, 0);
			}
			else
			{
				dest.autoResizeBoxCollider = true;
				if (destCollider != null)
				{
					NGUITools.UpdateWidgetCollider(destCollider, true);
				}
			}
		}

		return dest;
	}

	/// <summary>
	/// Walks the whole hierarchy recursively; isPositive false subtracts. Example: depth 5, ZOrder
	/// 3, isPositive false gives 2.
	/// </summary>
	public static void increaseZOrder(GameObject go, int ZOrder, bool isPositive = true)
	{
		UIWidget widget = go.GetComponent<UIWidget>();
		if (widget != null)
		{
			widget.depth = widget.depth + (isPositive ? ZOrder : (-ZOrder));
		}

		for (int i = 0; i < go.transform.childCount; ++i)
		{
			increaseZOrder(go.transform.GetChild(i).gameObject, ZOrder, isPositive);
		}
	}

	public static Vector3 NodeToScreen(GameObject node, bool is2D)
	{
		if (is2D)
		{
			return UICamera.mainCamera.WorldToScreenPoint(node.transform.position);
		}
		else
		{
			return Camera.main.WorldToScreenPoint(node.transform.position);
		}
	}

	/// <summary>
	/// Returns the world point of the touch, or of node's screen point, with z set to 0, then into
	/// parent's local space when given.
	/// </summary>
	public static Vector3 NGUITouchToWorld(GameObject parent = null, GameObject node = null)
	{
		Vector3 v = Vector3.zero;
		if (node)
		{
			v = UICamera.mainCamera.ScreenToWorldPoint(NodeToScreen(node, true));
		}
		else
		{
			v = UICamera.mainCamera.ScreenToWorldPoint(UICamera.currentTouch.pos);
		}

		// z is zeroed after the conversion so the point lies on the UI plane before any parent
		// transform.
		v.z = 0;

		if (parent)
		{
			v = parent.transform.worldToLocalMatrix.MultiplyPoint(v);
		}

		return v;
	}

	/// <summary>
	/// Writes PNG bytes and overwrites an existing file; a null texture returns false without
	/// touching disk.
	/// </summary>
	public static bool SaveTexture(Texture2D texture, string toFileNameFullPath)
	{
		if (texture != null)
		{
			File.WriteAllBytes(toFileNameFullPath, texture.EncodeToPNG());
			return true;
		}

		return false;
	}

	public static Texture2D GetTexture(string toFileNameFullPath)
	{
		if (File.Exists(toFileNameFullPath))
		{
			byte[] bpTexture = File.ReadAllBytes(toFileNameFullPath);
			// The 2x2 size is a placeholder; LoadImage resizes the texture to the loaded image.
			Texture2D tpTexture = new Texture2D(2, 2, TextureFormat.ARGB32, false);
			tpTexture.LoadImage(bpTexture);
			return tpTexture;
		}

		return null;
	}

	public static bool RemoveTexture(string toFileNameFullPath)
	{
		if (File.Exists(toFileNameFullPath))
		{
			File.Delete(toFileNameFullPath);
			return true;
		}

		return false;
	}

	public static Sprite GetSprite(string name)
	{
		Texture2D tpTexture = GetTextureFrom(name);
		if (!tpTexture)
		{
			return null;
		}

		// Uses the whole texture with the pivot at its centre.
		return Sprite.Create(tpTexture, new Rect(0, 0, tpTexture.width, tpTexture.height), new Vector2(0.5f, 0.5f));
	}

	/// <summary>
	/// This and the two helpers after it share the path persistentDataPath/name.png.
	/// </summary>
	public static bool SaveTextureToPersistent(Texture2D texture, string name)
	{
		return SaveTexture(texture, Application.persistentDataPath + "/" + name + ".png");
	}

	public static Texture2D GetTextureFrom(string name)
	{
		return GetTexture(Application.persistentDataPath + "/" + name + ".png");
	}

	public static bool RemoveTextureToPersistent(string name)
	{
		return RemoveTexture(Application.persistentDataPath + "/" + name + ".png");
	}

	public static void SaveToXml(string filePath, object sourceObj)
	{
		string fullPath = Application.persistentDataPath + "/" + filePath + ".xml";
		Debug.Log(fullPath);
		// fullPath always has the persistent prefix, so only a null sourceObj skips the write; an
		// existing file is overwritten.
		if (!string.IsNullOrEmpty(fullPath) && sourceObj != null)
		{
			using (StreamWriter streamWriter = new StreamWriter(fullPath))
			{
				XmlSerializer xmlSerializer = new XmlSerializer(sourceObj.GetType());
				xmlSerializer.Serialize(streamWriter, sourceObj);
			}
		}
	}

	/// <summary>
	/// Returns null when the file is missing; callers cast the result to type. XmlResolver null
	/// stops the reader from resolving external resources.
	/// </summary>
	public static object LoadFromXml(string filePath, Type type)
	{
		string fullPath = Application.persistentDataPath + "/" + filePath + ".xml";

		object obj = null;

		if (File.Exists(fullPath))
		{
			using (StreamReader streamReader = new StreamReader(fullPath))
			using (XmlReader xmlReader = XmlReader.Create(streamReader, new XmlReaderSettings { XmlResolver = null }))
			{
				XmlSerializer xmlSerializer = new XmlSerializer(type);
				obj = xmlSerializer.Deserialize(xmlReader);
			}
		}

		return obj;
	}

	public static string Serializer(object obj)
	{
		MemoryStream stream = new MemoryStream();
		XmlSerializer serializer = new XmlSerializer(obj.GetType());
		serializer.Serialize(stream, obj);

		// Rewinds the stream so the reader starts from the first serialized byte.
		stream.Position = 0;
		StreamReader sr = new StreamReader(stream);
		string data = sr.ReadToEnd();

		sr.Dispose();
		stream.Dispose();
		return data;
	}

	public static T RandomList<T>(List<T> list)
	{
		if (list.Count != 0)
		{
			// RandomInt includes max, so Count - 1 is the last valid index.
			int index = GameUtils.RandomInt(0, list.Count - 1);
			return list[index];
		}

		return default(T);
	}

	public static T RandomListNotRepeat<T>(List<T> list, HashSet<int> set)
	{
		if (list.Count != 0)
		{
			int index = GameUtils.RandomIntNotRepeat(0, list.Count - 1, set);
			return list[index];
		}

		return default(T);
	}

	/// <summary>
	/// The sign is a 50/50 pick; min 2, max 5 gives a value in 2..5 or -5..-2.
	/// </summary>
	public static int RandomIntOPP(int min, int max)
	{
		int opp = GameUtils.RandomInt(0, 1);
		if (opp > 0)
		{
			return GameUtils.RandomInt(min, max);
		}
		else
		{
			return -GameUtils.RandomInt(min, max);
		}
	}

	/// <summary>
	/// Has a side effect: a value not yet in the set is added before returning false.
	/// </summary>
	static bool IsExist(HashSet<int> set, int value)
	{
		if (!set.Contains(value))
		{
			set.Add(value);
			return false;
		}

		return true;
	}

	/// <summary>
	/// The set records values already returned this round. Once it holds a full round it is cleared
	/// and a new round begins. Example: min 1, max 3 returns 1, 2 and 3 once each in random order,
	/// then the fourth call starts over.
	/// </summary>
	public static int RandomIntNotRepeat(int min, int max, HashSet<int> set)
	{
		int oneRoundSize = (Mathf.Max(min, max) - Mathf.Min(min, max)) + 1;
		if (oneRoundSize == set.Count)
		{
			set.Clear();
		}

		int value = GameUtils.RandomInt(min, max);
		while (IsExist(set, value))
		{
			value = GameUtils.RandomInt(min, max);
		}

		return value;
	}

	/// <summary>
	/// Fills a new set with every integer from min to max.
	/// </summary>
	public static HashSet<int> RandomIntNotRepeat(int min, int max)
	{
		HashSet<int> set = new HashSet<int>();
		int count = Mathf.Max(min, max) - Mathf.Min(min, max) + 1;
		for (int i = 0; i < count; ++i)
		{
			int value = RandomIntNotRepeat(min, max, set);
			set.Add(value);
		}

		return set;
	}

	/// <summary>
	/// Returns true with 50% probability.
	/// </summary>
	public static bool Hit()
	{
		int hit = GameUtils.RandomInt(0, 1);
		if (hit == 1)
		{
			return true;
		}

		return false;
	}

	public static int RandomInt(int min, int max)
	{
		// Random类如果不传入这个种子的话 其实得到的还是默认的种子 值得是基于系统当前时间的Int值
		// 这里显式传入一个种子
		System.Random random = new System.Random(GetRandomSeed());

		// max + 1 makes max inclusive; a fresh generator is built per call with a cryptographic
		// seed, so calls in quick succession do not share a time-based seed.
		return random.Next(min, max + 1);
	}

	static int GetRandomSeed()
	{
		byte[] bytes = new byte[4];
		using (System.Security.Cryptography.RNGCryptoServiceProvider rng = new System.Security.Cryptography.RNGCryptoServiceProvider())
		{
			rng.GetBytes(bytes);
		}
		// The seed is any 32-bit value, negative ones included.
		return BitConverter.ToInt32(bytes, 0);
	}

}
