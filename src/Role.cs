/*
 * Builds a dress-up character from a prefab and manages what it wears in each slot. Create and
 * Replace instantiate the prefab for a role key and name the object after it, and SuperAwake reads
 * that name back as RoleKey before finding anchors, materials, clothing objects and makeup
 * canvases on the model. InitDresses then applies each slot's saved dress through PutonDress.
 * PutonDress clears a slot with RemoveDress, loads either a DressupTemplate or the role's default,
 * records the key and saves it to GameProgressData. Makeup is painted on XMCanvas objects, baked
 * by SavePaint and written out by SaveMakeUp. SaveRolePList and LoadRolePList export and reimport
 * a look as a plist with copied PNGs.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;

public class Role : AnimatorEntity
{
	/// <summary>
	/// Values start at 1, and Count is one past the last slot, so the loops from Brow to Count
	/// cover every slot. The enum names also serve as the string keys for GameProgressData, the
	/// default templates and the plist.
	/// </summary>
	public enum E_DressUpType
	{
		Brow = 1,
		Eyes,
		Eyelash,
		Eyeline,
		Eyeshadow,
		Blusher,
		Lipstick,
		Lipgloss,
		Facepaint,
		Hair,
		Earring,
		Crown,
		Necklace,
		Dress,
		Glove,
		Bracelets,
		Shoes,
		
		Count
	}

	/// <summary>
	/// SuperAwake overwrites this with the GameObject's name.
	/// </summary>
	protected string			mRoleKey = "1001"; 

	/// <summary>
	/// Only Crown and Hair get entries. Those slots are dressed by instantiating prefabs under
	/// these anchors.
	/// </summary>
	protected Dictionary<E_DressUpType, List<GameObject>> mBindLocations;
	/// <summary>
	/// Slots dressed by swapping the main texture of an existing material on the model.
	/// </summary>
	protected Dictionary<E_DressUpType, Material> mLocationMaterials;
	/// <summary>
	/// Keyed by DressupTemplate key. The values are child objects that already exist on the model
	/// and are shown or hidden rather than instantiated.
	/// </summary>
	protected Dictionary<string, GameObject> mClothes;
	protected Dictionary<string, GameObject> mNecklaces;
	/// <summary>
	/// Left bracelet first, then right. LoadDress assigns comma-separated resource names to them by
	/// this index.
	/// </summary>
	protected List<Material> mBracelets;
	/// <summary>
	/// Filled lazily by LoadNewDress, so each effect point is searched for by name only once.
	/// </summary>
	protected Dictionary<string, GameObject> mEffectPoints = new Dictionary<string, GameObject>();

	/// <summary>
	/// SuperAwake seeds every slot, so indexing by any slot never misses a key.
	/// </summary>
	protected Dictionary<E_DressUpType, string> mCurrentDresses;
	/// <summary>
	/// Lipstick and Lipgloss share one MakeUpElement instance. Painting, baking or loading either
	/// slot therefore acts on the same lipstick canvas.
	/// </summary>
	protected Dictionary<E_DressUpType, List<MakeUpElement>> mMakeUpElements;
	
	protected GameObject mShadow;
	protected string mCurrentAniName = string.Empty;
	/// <summary>
	/// -1 means no voice sound is being tracked.
	/// </summary>
	protected int mLastVoiceSoundID = -1;
	public string RoleKey{ get{ return mRoleKey; } }
	public bool NeedVoice{ get; set; }

	/// <summary>
	/// The object is named before the component is added because SuperAwake takes RoleKey from
	/// gameObject.name.
	/// </summary>
	protected static T Create<T>(string key, GameObject parent) where T : Role
	{
		GameObject go = WJUtils.InstantiatePrefab(RoleTemplate.Tem(key).PrefabPathName, parent, false);
		go.name = key;
		return go.AddComponent<T>();
	}

	/// <summary>
	/// The old object must have a parent. The new role is created under that parent, takes the old
	/// local position, scale and rotation, and then the old object is destroyed.
	/// </summary>
	protected static T Replace<T>(string key, GameObject go) where T : Role
	{
		T role = Create<T>(key, go.transform.parent.gameObject);
		role.transform.localPosition = go.transform.localPosition;
		role.transform.localScale = go.transform.localScale;
		role.transform.localRotation = go.transform.localRotation;
		GameObject.Destroy(go);
		return role; 
	}
	
	public static Role Create(string key, GameObject parent)
	{
		return Create<Role>(key, parent);
	}
	
	public static Role Replace(string key, GameObject go)
	{
		return Replace<Role>(key, go);
	}
	
	/// <summary>
	/// Uses the role currently selected in GameProgressData.
	/// </summary>
	public static Role Create(GameObject parent)
	{
		return Create<Role>(Singleton<GameProgressData>.Instance.SelectRoleKey, parent);
	}
	
	public static Role Replace(GameObject go)
	{
		return Replace<Role>(Singleton<GameProgressData>.Instance.SelectRoleKey, go);
	}
	
	void Start()
	{
		SuperStart();
	}

	void OnDestroy()
	{
		SuperDestroy();
		
	}
	
	protected override void SuperAwake()
	{
		base.SuperAwake();
		
		// RoleKey is the key the role was created for, which Create gives the object as its name.
		// Saved dresses and default templates are looked up under it.
		mRoleKey = gameObject.name;
		NeedVoice = true;
		// Every slot starts empty. The real keys arrive when InitDresses calls PutonDress.
		mCurrentDresses = new Dictionary<E_DressUpType, string>();
		for(int index=(int)E_DressUpType.Brow; index<(int)E_DressUpType.Count; index++)
		{
			E_DressUpType type = (E_DressUpType)index;
			mCurrentDresses.Add(type, string.Empty);
		}
		// InitDresses must come last because LoadDress uses the shadow, anchors, materials,
		// clothing maps and makeup elements that the earlier steps build.
		InitShadow();
		InitBindLocations();
		InitLocationMaterialDic();
		InitBindObjects();
		InitMakeUp();
		InitDresses();
	}
	
	protected virtual void SuperStart()
	{

	}
	
	protected virtual void SuperDestroy()
	{
		StopLastVoiceSound();
	}
	
	/// <summary>
	/// Each anchor is looked up by name among all descendants. A crown is later placed under a
	/// named child of location_crown that matches the hair style.
	/// </summary>
	protected void InitBindLocations()
	{
		mBindLocations = new Dictionary<E_DressUpType, List<GameObject>>();
		List<GameObject> locations = new List<GameObject>();
		
		locations.Add(WJUtils.FindGameObjectByNameInAllChildren(gameObject, "location_crown"));
		mBindLocations.Add(E_DressUpType.Crown, locations);
		
		locations = new List<GameObject>();
		locations.Add(WJUtils.FindGameObjectByNameInAllChildren(gameObject, "location_hair"));
		mBindLocations.Add(E_DressUpType.Hair, locations);
	}
	//********************************************
	//更新perfab材质列表顺序时，此方法需要同步更改
	//********************************************
	protected void InitLocationMaterialDic()
	{
		// Only material indices 2 to 7 are mapped; earrings and bracelets use their own meshes'
		// materials.
		Renderer princess = WJUtils.FindGameObjectByName(gameObject, "princess_01").renderer;
		mLocationMaterials = new Dictionary<E_DressUpType, Material>();
		mLocationMaterials.Add(E_DressUpType.Eyes, princess.materials[2]);
		mLocationMaterials.Add(E_DressUpType.Brow, princess.materials[3]);
		mLocationMaterials.Add(E_DressUpType.Eyelash, princess.materials[4]);
		mLocationMaterials.Add(E_DressUpType.Facepaint, princess.materials[5]);
		mLocationMaterials.Add(E_DressUpType.Glove, princess.materials[6]);
		mLocationMaterials.Add(E_DressUpType.Shoes, princess.materials[7]);
		mLocationMaterials.Add(E_DressUpType.Earring, WJUtils.FindGameObjectByNameInAllChildren(gameObject, "eraringMesh").renderer.material);

		mBracelets = new List<Material>();
		mBracelets.Add(WJUtils.FindGameObjectByNameInAllChildren(gameObject, "bracelet_L").renderer.material);
		mBracelets.Add(WJUtils.FindGameObjectByNameInAllChildren(gameObject, "bracelet_R").renderer.material);
	}
	
	/// <summary>
	/// Dress and Necklace templates are matched to existing children by ResName.
	/// </summary>
	protected void InitBindObjects()
	{
		Dictionary<string, DressupTemplate> dic = DressupTemplate.Dic();
		
		mClothes = new Dictionary<string, GameObject>();
		string typeDress = ConversionDressUpToString(E_DressUpType.Dress);
		mNecklaces = new Dictionary<string, GameObject>();
		string typeNecklace = ConversionDressUpToString(E_DressUpType.Necklace);

		foreach(KeyValuePair<string, DressupTemplate> pair in dic)
		{
			if(pair.Value.Type == typeDress)
			{
				GameObject go = WJUtils.FindGameObjectByNameInAllChildren(gameObject, pair.Value.ResName);
				mClothes.Add(pair.Key, go);
				
				// All dresses are shown here, but InitDresses first calls RemoveDress for the
				// Dress slot, which hides them before the saved or default dress is shown again.
				go.SetActive(true);
			}
			else if(pair.Value.Type == typeNecklace)
			{
				mNecklaces.Add(pair.Key, WJUtils.FindGameObjectByNameInAllChildren(gameObject, pair.Value.ResName));
			}
		}
	}

	/// <summary>
	/// An empty saved key makes PutonDress load the role's default. isParticles is false, so no
	/// effects play while loading.
	/// </summary>
	protected void InitDresses()
	{
		for(int index=(int)E_DressUpType.Brow; index<(int)E_DressUpType.Count; index++)
		{
			E_DressUpType type = (E_DressUpType)index;
			PutonDress(type, Singleton<GameProgressData>.Instance.QueryDress(RoleKey, type.ToString()), false);
		}
	}
	
	/// <summary>
	/// Each pair lists the right side before the left. SaveRolePList and ClearDressSave rely on
	/// these same object names as texture file names.
	/// </summary>
	protected void InitMakeUp()
	{
		mMakeUpElements = new Dictionary<E_DressUpType, List<MakeUpElement>>();
		
		List<MakeUpElement> elements = new List<MakeUpElement>();
		elements.Add(new MakeUpElement(WJUtils.FindGameObjectByNameInAllChildren(gameObject, "eyeline_R")));
		elements.Add(new MakeUpElement(WJUtils.FindGameObjectByNameInAllChildren(gameObject, "eyeline_L")));
		mMakeUpElements.Add(E_DressUpType.Eyeline, elements);
		
		elements = new List<MakeUpElement>();
		elements.Add(new MakeUpElement(WJUtils.FindGameObjectByNameInAllChildren(gameObject, "eyeshadow_R")));
		elements.Add(new MakeUpElement(WJUtils.FindGameObjectByNameInAllChildren(gameObject, "eyeshadow_L")));
		mMakeUpElements.Add(E_DressUpType.Eyeshadow, elements);
		
		elements = new List<MakeUpElement>();
		elements.Add(new MakeUpElement(WJUtils.FindGameObjectByNameInAllChildren(gameObject, "blusher_R")));
		elements.Add(new MakeUpElement(WJUtils.FindGameObjectByNameInAllChildren(gameObject, "blusher_L")));
		mMakeUpElements.Add(E_DressUpType.Blusher, elements);
		
		elements = new List<MakeUpElement>();
		// This one element is reused for Lipgloss below.
		MakeUpElement element = new MakeUpElement(WJUtils.FindGameObjectByNameInAllChildren(gameObject, "lipstick"));
		elements.Add(element);
		mMakeUpElements.Add(E_DressUpType.Lipstick, elements);
		
		elements = new List<MakeUpElement>();
		elements.Add(element);
		mMakeUpElements.Add(E_DressUpType.Lipgloss, elements);
	}
	
	protected void InitShadow()
	{
		mShadow = WJUtils.InstantiatePrefab("Entities/Items/Prefab/shadow", gameObject, true);
		mShadow.transform.localScale = new Vector3(1.2f, 1.0f, 1.6f);
		// The shadow starts fully transparent; ShowShadow fades it to alpha 0.2.
		mShadow.renderer.material.color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
	}

	/// <summary>
	/// Clears the saved dress of every slot for the given key, then removes the persisted makeup
	/// textures by the canvas object names that SaveMakeUp writes them under.
	/// </summary>
	public void ClearDressSave(string _roleKey)
	{
		for(int index=(int)E_DressUpType.Brow; index<(int)E_DressUpType.Count; index++)
		{
			string type = ConversionDressUpToString((E_DressUpType)index);
			Singleton<GameProgressData>.Instance.ClearDress(_roleKey, type);
		}
		GameUtils.RemoveTextureToPersistent("eyeline_R");
		GameUtils.RemoveTextureToPersistent("eyeline_L");
		GameUtils.RemoveTextureToPersistent("eyeshadow_R");
		GameUtils.RemoveTextureToPersistent("eyeshadow_L");
		GameUtils.RemoveTextureToPersistent("blusher_R");
		GameUtils.RemoveTextureToPersistent("blusher_L");
		GameUtils.RemoveTextureToPersistent("lipstick");
	}

	/// <summary>
	/// Makeup slots store a list of canvas object names whose PNGs exist in
	/// Application.persistentDataPath, and those PNGs are copied into destDirectory. Other slots
	/// store the current dress key. A slot is left out when it has no PNGs or its key is empty.
	/// </summary>
	public void SaveRolePList(string destDirectory)
	{
		Dictionary<string, object> dic = new Dictionary<string, object>();
		dic.Add("RoleKey", RoleKey);
		for(int index=(int)E_DressUpType.Brow; index<(int)E_DressUpType.Count; index++)
		{
			E_DressUpType type = (E_DressUpType)index;
			string typeStr = ConversionDressUpToString(type);
			// Lipstick and Lipgloss both resolve to the lipstick object, so that name and file are
			// written under both slots.
			if(type == E_DressUpType.Eyeline || type == E_DressUpType.Eyeshadow || 
			   type == E_DressUpType.Blusher || type == E_DressUpType.Lipstick || type == E_DressUpType.Lipgloss)
			{
				List<object> objList = new List<object>();
				List<MakeUpElement> elementList = mMakeUpElements[type];
				for(int i=0; i<elementList.Count; i++)
				{
					GameObject go = elementList[i].target;
					string srcSaveFile = Application.persistentDataPath + "/" + go.name + ".png";
					string destSaveFile = destDirectory + "/" + go.name + ".png";
					if(System.IO.File.Exists(srcSaveFile))
					{
						if(!System.IO.Directory.Exists(destDirectory))
						{
							System.IO.Directory.CreateDirectory(destDirectory);
						}
						System.IO.File.Copy(srcSaveFile, destSaveFile, true);
						objList.Add(go.name);
					}
				}
				if(objList.Count > 0)
				{
					dic.Add(typeStr, objList);
				}
			}
			else
			{
				if(mCurrentDresses[type] != string.Empty)
				{
					dic.Add(typeStr, mCurrentDresses[type]);
				}
			}
		}

		// Creating the directory here lets role.plist be written even when no PNG was copied.
		if(!System.IO.Directory.Exists(destDirectory))
		{
			System.IO.Directory.CreateDirectory(destDirectory);
		}
		PlistCS.Plist.writeXml(dic, destDirectory + "/role.plist");
	}

	/// <summary>
	/// Deletes the directory recursively. DirectoryInfo.Delete throws if the directory does not
	/// exist.
	/// </summary>
	public void DeleteRolePList(string destDirectory)
	{
		System.IO.DirectoryInfo directoryInfo = new System.IO.DirectoryInfo(destDirectory);
		directoryInfo.Delete(true);
	}
	
	/// <summary>
	/// Slots missing from the plist keep whatever is on the model. RoleKey is skipped, so the look
	/// is applied to this role whatever key was saved.
	/// </summary>
	public void LoadRolePList(string destDirectory)
	{
		Dictionary<string, object> dic = (Dictionary<string, object>)PlistCS.Plist.readPlist(destDirectory + "/role.plist");
		
		foreach(KeyValuePair<string, object> pair in dic)
		{
			string typeKey = pair.Key;
			// Enum.Parse below would throw on this non-slot key.
			if(typeKey == "RoleKey")
			{
				continue;
			}
			E_DressUpType dressType = ConversionDressUpToEnum(typeKey);
			if(dressType == E_DressUpType.Eyeline || dressType == E_DressUpType.Eyeshadow || 
			   dressType == E_DressUpType.Blusher || dressType == E_DressUpType.Lipstick || dressType == E_DressUpType.Lipgloss)
			{
				List<object> objList = pair.Value as List<object>;
				for(int index=0; index<objList.Count; index++)
				{
					string objName = objList[index] as string;
					GameObject go = WJUtils.FindGameObjectByNameInAllChildren(gameObject, objName);
					XMCanvas canvas = go.GetComponent<XMCanvas>();
					if(System.IO.File.Exists(destDirectory + "/" + objName + ".png"))
					{
						Texture2D texture = GameUtils.GetTexture(destDirectory + "/" + objName + ".png");
						canvas.renderer.material.SetTexture("_MainTex", texture);
					}
					canvas.Clear();
				}
			}
			else
			{
				// These calls bypass PutonDress, so mCurrentDresses and GameProgressData keep
				// their previous values.
				RemoveDress(dressType);
				LoadNewDress(dressType, pair.Value.ToString());
			}
		}
	}

	/// <summary>
	/// Makeup slots have no case and are left untouched. Crown and Hair destroy instantiated
	/// children, Dress and Necklace hide every object, and texture slots fall back to the clean
	/// texture.
	/// </summary>
	protected void RemoveDress(E_DressUpType dressType)
	{
		switch(dressType)
		{
		case E_DressUpType.Dress:
			foreach(KeyValuePair<string, GameObject> pair in mClothes)
			{
				if(pair.Value.activeSelf)
				{
					pair.Value.SetActive(false);
				}
			}
			break;
		case E_DressUpType.Necklace:
			foreach(KeyValuePair<string, GameObject> pair in mNecklaces)
			{
				if(pair.Value.activeSelf)
				{
					pair.Value.SetActive(false);
				}
			}
			break;
		case E_DressUpType.Bracelets:
			for(int index=0; index<mBracelets.Count; index++)
			{
				mBracelets[index].mainTexture = Resources.Load<Texture>("Entities/Character/Texture/clean");
			}
			break;
		case E_DressUpType.Brow:
		case E_DressUpType.Eyes:
		case E_DressUpType.Eyelash:
		case E_DressUpType.Facepaint:
		case E_DressUpType.Earring:
		case E_DressUpType.Glove:
		case E_DressUpType.Shoes:
			mLocationMaterials[dressType].mainTexture = Resources.Load<Texture>("Entities/Character/Texture/clean");
			break;
		// The crown anchor has one child per hair style, and a crown prefab is instantiated under
		// one of them. So the first grandchild of each style child is destroyed.
		case E_DressUpType.Crown:
			List<GameObject> locationList = mBindLocations[dressType];
			for (int index=0; index<locationList.Count; index++)
			{
				Transform parent = locationList[index].transform;
				for (int childIndex=0; childIndex<parent.childCount; childIndex++) 
				{
					if(parent.GetChild(childIndex).childCount != 0)
					{
						GameObject child = parent.GetChild(childIndex).GetChild(0).gameObject;
						GameObject.Destroy(child);
					}
				}
			}
			break;
		case E_DressUpType.Hair:
			// The crown hangs on a hair-specific anchor, so it is removed together with the hair.
			// LoadDress re-adds it under the new hair's anchor.
			RemoveDress(E_DressUpType.Crown);

			List<GameObject> hairLocations = mBindLocations[dressType];
			for (int index=0; index<hairLocations.Count; index++)
			{
				GameObject parent = hairLocations[index];
				if(parent.transform.childCount > 0)
				{
					GameObject child = parent.transform.GetChild(0).gameObject;
					GameObject.Destroy(child);
				}
			}
			break;
		}
	}

	protected void InsertMaterialInDressesMaterial(string dressKey, Material mat)
	{
		
	}
	/// <summary>
	/// dressKey selects prebuilt objects for Dress and Necklace and the crown anchor for Hair.
	/// resName is a resource path, except for the makeup slots, where it goes to SetTargetTexture.
	/// locationAdjust rescales the shadow when a dress is worn.
	/// </summary>
	protected void LoadDress(E_DressUpType dressType, string dressKey, string resName, string locationAdjust)
	{
		switch(dressType)
		{
		case E_DressUpType.Dress:
			if(dressKey != string.Empty)
			{
				mClothes[dressKey].SetActive(true);
				InsertMaterialInDressesMaterial(dressKey, mClothes[dressKey].renderer.material);

				if(locationAdjust != string.Empty)
				{
					// The adjustment string is parsed into a Vector3 that replaces the shadow's
					// scale.
					mShadow.transform.localScale = WJUtils.ParseVector3String(locationAdjust);
				}
			}
			break;
		case E_DressUpType.Necklace:
			if(dressKey != string.Empty)
			{
				mNecklaces[dressKey].SetActive(true);
				InsertMaterialInDressesMaterial(dressKey, mNecklaces[dressKey].renderer.material);
			}
			break;
		case E_DressUpType.Bracelets:
			if(resName != string.Empty)
			{
				// The first name goes to the left bracelet and the second to the right.
				string[] resArray = resName.Split(',');
				for(int index=0; index<resArray.Length; index++)
				{
					mBracelets[index].mainTexture = Resources.Load<Texture>(resArray[index]);
				}
			}
			break;
		case E_DressUpType.Eyeline:
		case E_DressUpType.Eyeshadow:
		case E_DressUpType.Blusher:
		case E_DressUpType.Lipstick:
		case E_DressUpType.Lipgloss:
			List<MakeUpElement> makeUpElement = mMakeUpElements[dressType];
			for(int index=0; index<makeUpElement.Count; index++)
			{
				GameObject go = makeUpElement[index].target;
				XMCanvas canvas = go.GetComponent<XMCanvas>();
				
				Texture2D texture = null;
				// A texture baked by SavePaint in this session takes priority over anything on
				// disk.
				if(makeUpElement[index].isSaved)
				{
					texture = makeUpElement[index].saveTexture;
					canvas.renderer.material.SetTexture("_MainTex", texture);
				}
				else
				{
					// 当界面切到妆容，会自动试戴上次的白色底板的妆容，
					// 逻辑中响应此操作为直接换皮，并保存，所以此处需要屏蔽加载正式皮肤
					// 否则正式皮肤会被白色底板皮肤覆盖
					if(Singleton<GameProgressData>.Instance.QueryDress(mRoleKey, ConversionDressUpToString(dressType)) != string.Empty)
					{
						texture = GameUtils.GetTextureFrom(go.name);
					}
					if(texture != null)
					{
						canvas.renderer.material.SetTexture("_MainTex", texture);
					}
				}

				// Clear runs after every load, so a loaded slot starts with a fresh drawing layer.
				canvas.SetTargetTexture(resName);
				canvas.Clear();
			}
			break;
		case E_DressUpType.Brow:
		case E_DressUpType.Eyes:
		case E_DressUpType.Eyelash:
		case E_DressUpType.Facepaint:
		case E_DressUpType.Earring:
		case E_DressUpType.Glove:
		case E_DressUpType.Shoes:
			if(resName != string.Empty)
			{
				mLocationMaterials[dressType].mainTexture = Resources.Load<Texture>(resName);
			}
			break;
		case E_DressUpType.Crown:
			if(resName != string.Empty)
			{
				string dressHairKey = QueryDress(E_DressUpType.Hair);
				// The anchor name keeps the underscore. For hair key "hair_03", LastIndexOf gives
				// 4 and Substring(4) yields "_03". A key without '_' gives -1, and Substring then
				// throws.
				string location = dressHairKey.Substring(dressHairKey.LastIndexOf('_')); 
				List<GameObject> locationList = mBindLocations[dressType];
				for(int index = 0; index < locationList.Count; index++)
				{
					GameObject go = locationList[index];
					go = WJUtils.FindGameObjectByName(go, location);
					go = WJUtils.InstantiatePrefab(resName, go, true);
				}
			}
			break;
		case E_DressUpType.Hair:
			if(resName != string.Empty)
			{
				List<GameObject> locationList = mBindLocations[dressType];
				for(int index = 0; index < locationList.Count; index++)
				{
					GameObject go = locationList[index];
					go = WJUtils.InstantiatePrefab(resName, go, true);
					if(dressKey != string.Empty && go.renderer != null)
					{
						InsertMaterialInDressesMaterial(dressKey, go.renderer.material);
					}
				}
				
				// RemoveDress(Hair) also destroyed the crown, so the current crown is rebuilt
				// here. mCurrentDresses still holds its key, because RemoveDress does not change
				// it.
				string dressHatsKey = QueryDress(E_DressUpType.Crown);
				if(dressHatsKey != string.Empty)
				{
					// dressKey is used instead of QueryDress(Hair) because the new hair key is
					// stored only after LoadDress returns.
					string location = dressKey.Substring(dressKey.LastIndexOf('_')); 
					List<GameObject> crownLocations = mBindLocations[E_DressUpType.Crown];
					for(int index = 0; index < crownLocations.Count; index++)
					{
						GameObject go = crownLocations[index];
						go = WJUtils.FindGameObjectByName(go, location);
						DressupTemplate template = DressupTemplate.Tem(dressHatsKey.ToString());
						go = WJUtils.InstantiatePrefab(template.ResName, go, true);
					}
				}
			}
			break;
		}
	}
	
	/// <summary>
	/// Returns the default key, or empty when the role has no default for the slot.
	/// </summary>
	protected string LoadDefaultDress(E_DressUpType dressType)
	{
		// For role "1001" and the Hair slot, the lookup key is "1001:Hair".
		DefaultDressupTemplate template = DefaultDressupTemplate.Tem(mRoleKey + ":" + dressType.ToString());
		if(template != null)
		{
			LoadDress(dressType, template.DressKey, template.ResName, template.LocationAdjust);
			return template.DressKey;
		}
		return string.Empty;
	}
	
	/// <summary>
	/// An unknown key loads nothing. With isParticles set, each effect name plays at the effect
	/// point with the same index.
	/// </summary>
	protected void LoadNewDress(E_DressUpType dressType, string dressKey, bool isParticles = false)
	{
		DressupTemplate template = DressupTemplate.Tem(dressKey.ToString());
		if(template != null)
		{
			LoadDress(dressType, dressKey, template.ResName, template.LocationAdjust);
			if(isParticles && template.EffectName != string.Empty && template.EffectPoint != string.Empty)
			{
				// Both lists are comma-separated and paired by position; the loop follows the
				// number of effect names.
				string[] pointName = template.EffectPoint.Split(',');
				string[] particlName = template.EffectName.Split(',');
				for(int index=0; index<particlName.Length; index++)
				{
					if(!mEffectPoints.ContainsKey(pointName[index])){
						mEffectPoints.Add(pointName[index], WJUtils.FindGameObjectByNameInAllChildren(gameObject, pointName[index]));
					}
					
					Common.ShowParticles(particlName[index], mEffectPoints[pointName[index]], 5.0f, true);
				}
			}
		}
	}
	
	/// <summary>
	/// An empty key loads the role's default and records the default key as current.
	/// </summary>
	public virtual void PutonDress(E_DressUpType dressType, string dressKey, bool isParticles = false)
	{
		RemoveDress(dressType);

		if(dressKey == string.Empty)
		{
			string defaultDressKey = LoadDefaultDress(dressType);
			mCurrentDresses[dressType] = defaultDressKey;
		}
		else
		{
			LoadNewDress(dressType, dressKey, isParticles);
			mCurrentDresses[dressType] = dressKey;
		}
		
		// The passed key is saved, not the default, so an empty save makes the next load resolve
		// the default again.
		Singleton<GameProgressData>.Instance.SetDress(RoleKey, dressType.ToString(), dressKey);
	}
	
	/// <summary>
	/// ConversionDressUpToEnum is case-sensitive and throws on a name that is not a slot.
	/// </summary>
	public virtual void PutonDress(string dressTypeStr, string dressKey, bool isParticles = false)
	{
		PutonDress(ConversionDressUpToEnum(dressTypeStr), dressKey, isParticles);
	}
	
	/// <summary>
	/// Taking off reverts the slot to the role's default, not to bare.
	/// </summary>
	public virtual void TakeoffDress(E_DressUpType dressType)
	{
		PutonDress(dressType, string.Empty);
	}
	
	public virtual void TakeoffDress(string dressTypeStr)
	{
		PutonDress(dressTypeStr, string.Empty);
	}
	
	/// <summary>
	/// Returns the in-memory key, which can be a default key while GameProgressData stores empty.
	/// </summary>
	public string QueryDress(E_DressUpType dressType)
	{
		return mCurrentDresses[dressType];
	}
	
	public string QueryDress(string dressTypeStr)
	{
		E_DressUpType dressType = ConversionDressUpToEnum(dressTypeStr);
		return mCurrentDresses[dressType];
	}
	
	/// <summary>
	/// Returns true if any canvas of the slot accepted the stroke; non-makeup slots always return
	/// false.
	/// </summary>
	public bool PaintBrush(Vector3 collisionPos, string dressTypeStr, string dressKey)
	{
		bool canPaint = false;
		E_DressUpType dressType = ConversionDressUpToEnum(dressTypeStr);
		switch(dressType)
		{
		case E_DressUpType.Eyeline:
		case E_DressUpType.Eyeshadow:
		case E_DressUpType.Blusher:
		case E_DressUpType.Lipstick:
		case E_DressUpType.Lipgloss:
			List<MakeUpElement> makeUpElement = mMakeUpElements[dressType];
			for(int index=0; index<makeUpElement.Count; index++)
			{
				GameObject go = makeUpElement[index].target;
				XMCanvas canvas = go.GetComponent<XMCanvas>();
				if(canvas != null)
				{
					Vector3 drawPos = Vector3.zero;
					// The hit point is projected to the screen through the UI camera, then back
					// into the world at Camera.main's near clip plane, where the canvas expects
					// draw positions.
					drawPos = UICamera.mainCamera.WorldToScreenPoint(collisionPos);
					drawPos.z = Camera.main.nearClipPlane;
					drawPos = Camera.main.ScreenToWorldPoint(drawPos);

					if(canvas.DrawPoint(drawPos, Color.red, Vector2.one * 1.1f))
					{
						canPaint = true;
					}
				}
			}
			break;
		}
		
		return canPaint;
	}
	
	public void SavePaint(string dressTypeStr)
	{
		E_DressUpType dressType = ConversionDressUpToEnum(dressTypeStr);
		List<MakeUpElement> makeUpElement = mMakeUpElements[dressType];

		// The shader combines the main, target and draw textures into one image; the material is
		// destroyed after the loop.
		Material material = new Material(Shader.Find("Custom/CanvasCleanEffectSave"));
		
		for(int index=0; index<makeUpElement.Count; index++)
		{
			GameObject go = makeUpElement[index].target;
			
			material.SetTexture("_MainTex", go.renderer.material.GetTexture("_MainTex"));
			material.SetTexture("_TargetTex", go.renderer.material.GetTexture("_TargetTex"));
			material.SetTexture("_DrawTex", go.renderer.material.GetTexture("_DrawTex"));
			material.SetFloat("_BeginDraw", 1);
			
			Texture srcTexture = go.renderer.material.GetTexture("_MainTex");
			
			// The previously active target is kept so it can be restored after ReadPixels, which
			// reads from whichever RenderTexture is active.
			RenderTexture preRenderTexture = RenderTexture.active;
			RenderTexture renderTexture = new RenderTexture(srcTexture.width, srcTexture.height, 0, RenderTextureFormat.ARGB32);
			renderTexture.Create();
			RenderTexture.active = renderTexture;
			GL.PushMatrix();
			// Sets a pixel projection with a top-left origin, so the Rect below covers the whole
			// render target.
			GL.LoadPixelMatrix(0, renderTexture.width, renderTexture.height, 0);
			Graphics.DrawTexture(new Rect(0, 0, srcTexture.width, srcTexture.height), srcTexture, material);//选择一种shader绘制生成的基础贴图
			GL.PopMatrix();
			
			//保存绘制后的内容到贴图
			Texture2D saveTexture = makeUpElement[index].saveTexture;
			// Copies the rendered result into the element's saveTexture, which LoadDress prefers
			// while isSaved is set.
			saveTexture.ReadPixels(new Rect(0, 0, renderTexture.width, renderTexture.height), 0, 0);
			saveTexture.Apply();
			
			RenderTexture.active = preRenderTexture;
			
			renderTexture.Release();
			GameObject.Destroy(renderTexture);
			
			// Because of the shared element, baking Lipstick also marks Lipgloss as saved.
			makeUpElement[index].isSaved = true;
		}
		
		GameObject.Destroy(material);
	}
	
	/// <summary>
	/// Only elements baked by SavePaint are written, each under its canvas object's name; the
	/// shared lipstick element is written once per slot.
	/// </summary>
	public void SaveMakeUp()
	{
		//保存
		foreach(KeyValuePair<E_DressUpType, List<MakeUpElement>> pair in mMakeUpElements)
		{
			for(int index=0; index<pair.Value.Count; index++)
			{
				if(pair.Value[index].isSaved)
				{
					GameUtils.SaveTextureToPersistent(pair.Value[index].saveTexture, pair.Value[index].target.name);
				}
			}
		}
	}

	/// <summary>
	/// The object is deactivated only when the fade finishes.
	/// </summary>
	public void HideShadow(float duration = 0.3f)
	{
		// Killing first stops an earlier tween from overriding this fade.
		mShadow.renderer.material.DOKill();
		mShadow.renderer.material.DOColor(new Color(1.0f, 1.0f, 1.0f, 0.0f), duration).OnComplete(
			() => 
			{
				mShadow.SetActive(false);
			});
	}

	public void ShowShadow()
	{
		// DOKill also drops a pending hide, so its completion callback cannot deactivate the
		// shadow after it is shown again.
		mShadow.SetActive(true);
		mShadow.renderer.material.DOKill();
		mShadow.renderer.material.DOColor(new Color(1.0f, 1.0f, 1.0f, 0.2f), 0.3f);
	}

	/// <summary>
	/// Clears the tracked ID even when nothing was playing.
	/// </summary>
	public void StopLastVoiceSound()
	{
		if(mLastVoiceSoundID != -1)
		{
			Common.StopSoundEffect(mLastVoiceSoundID);
		}
		mLastVoiceSoundID = -1;
	}
	
	/// <summary>
	/// Enum.Parse is case-sensitive and throws ArgumentException for names that are not slots.
	/// </summary>
	public static E_DressUpType ConversionDressUpToEnum(string type)
	{
		return (E_DressUpType)(System.Enum.Parse(typeof(E_DressUpType), type));
	}
	
	public static string ConversionDressUpToString(E_DressUpType type)
	{
		return type.ToString();
	}
}
