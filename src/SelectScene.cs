/*
 * Runs the character selection screen. Initialize, called from SuperAwake, finds four characters
 * under the Art object, attaches a SelectRole to each and stores it under keys 1001 to 1004. It
 * also hooks touch handlers on each character root and on the photo album. Once loaded,
 * RandomSound plays an ambient line every 20 seconds and makes a random character talk, and each
 * character blinks on its own schedule. Touching a character records its key as the selection,
 * disables every collider and moves to scene P001 after 3.5 seconds; touching the album goes to
 * the Photo scene.
 */
using UnityEngine;
using System.Collections.Generic;

public class SelectScene : PMiniGame
{
    protected Dictionary<string, SelectRole> mRoles;
    protected GameObject mPhotoAlbum;
    protected SelectRole mCurTalkRole;
    //--------------------------------------------------------------
    protected override void SuperAwake()
    {
        base.SuperAwake();

        Initialize();
    }
    //--------------------------------------------------------------
    protected override void SuperStart()
    {
        base.SuperStart();
    }

    //--------------------------------------------------------------
    protected override void OnLoaded()
    {
        base.OnLoaded();

        InvokeRepeating("RandomSound", 20.0f, 20.0f);

        mRoles["1001"].StartInvokeBlink(2.0f);
        mRoles["1002"].StartInvokeBlink(5.0f);
        mRoles["1003"].StartInvokeBlink(3.0f);
        mRoles["1004"].StartInvokeBlink(6.0f);
    }

    //--------------------------------------------------------------
    protected override void OnExit()
    {
        base.OnExit();
    }

    //--------------------------------------------------------------
    protected override void SuperDestroy()
    {
        base.SuperDestroy();
    }

    //--------------------------------------------------------------
    protected override void AutoInitLeftTopButton()
    {
        CreatePopupMenu();
    }

    //--------------------------------------------------------------
    protected override PageNumber GetPageNum()
    {
        return PageNumber.Select;
    }

    //--------------------------------------------------------------
    protected void Initialize()
    {
        GameObject art = GameObject.Find("Art");

        mRoles = new Dictionary<string, SelectRole>();

        for (int i = 1001; i <= 1004; ++i )
        {
            GameObject roleInstanceRoot = WJUtils.FindGameObjectByNameInAllChildren(art, i.ToString() + "_Root");
            // Names follow the loop index: for i 1003 the root is 1003_Root and the model is
            // princess@choose03.
            GameObject roleInstance = WJUtils.FindGameObjectByName(roleInstanceRoot, "princess@choose0" + (i - 1000).ToString());
            // AddComponent runs the new component's Awake on an active object, so its Animator
            // arrays exist before PlayAnimation below.
            SelectRole roleEntity = roleInstance.AddComponent<SelectRole>();

			roleEntity.ClearDressSave(i.ToString());
			
            // Renaming to princess is what OnTouchRoleEnd looks up under the touched root to get
            // this component back.
            roleEntity.name = "princess";
            // mRoleRoot is the model's direct parent, whose NGUIEventDelegate and BoxCollider the
            // handlers below use.
            roleEntity.mRoleRoot = roleInstance.transform.parent.gameObject;
            roleEntity.mNamePlate = WJUtils.FindGameObjectByName(roleEntity.mRoleRoot, "nameplate");
            roleEntity.mLockObject= WJUtils.FindGameObjectByName(roleEntity.mRoleRoot, "LockObject3D");
            roleEntity.PlayAnimation("choose", 0.1f, 1, 1.0f, false, 0);
            mRoles.Add(i.ToString(), roleEntity);

            // 关掉头发的骨骼模拟
            GameObject hairRoot = WJUtils.FindGameObjectByNameInAllChildren(roleInstance, "location_hair");
			if(hairRoot.transform.childCount > 0)
			{
				GameObject hairInstance = hairRoot.transform.GetChild(0).gameObject;
				TORVILOR.SpringSkeleton hairSkeleton = hairInstance.GetComponent<TORVILOR.SpringSkeleton>();
				if (hairSkeleton != null)
				{
					hairSkeleton.DynamicRatio = 0.0f;
				}
			}

            NGUIEventDelegate roleEvents = roleEntity.mRoleRoot.GetComponent<NGUIEventDelegate>();
            roleEvents.OnTouchEnd += OnTouchRoleEnd;
        }

        mPhotoAlbum = WJUtils.FindGameObjectByNameInAllChildren(art, "PhotoAlbum");
        NGUIEventDelegate albumEvents = mPhotoAlbum.GetComponent<NGUIEventDelegate>();
        albumEvents.OnTouchEnd += OnTouchAlbumEnd;
    }

    //--------------------------------------------------------------
    protected void OnTouchRoleEnd(NGUIEventDelegate eventDelegate)
    {
        GameObject go = eventDelegate.gameObject;

        SelectRole role = WJUtils.FindGameObjectByName(go, "princess").GetComponent<SelectRole>();
        role.PlayAnimation("touch", 0.1f, 1, 1.0f, false, 0);
        role.PlayTalk();

        // The root's name up to the first underscore is the key: 1002_Root gives 1002, which is
        // stored as the selection and used in the sound key Home:1002_click.
        string[] nameList = go.name.Split('_');
        Singleton<GameProgressData>.Instance.SelectRoleKey = nameList[0];
        Common.PlaySoundEffect("Home:" + nameList[0] + "_click");

        // mCurTalkRole is set by RandomSound, which also starts Home:001, so the ambient line and
        // its speaker are stopped together.
        if (Common.IsPlaySoundEffect("Home:001"))
        {
            Common.StopSoundEffect("Home:001");
            mCurTalkRole.StopTalk();
        }
        if (Common.IsPlaySoundEffect("Enter:Select"))
        {
            Common.StopSoundEffect("Enter:Select");
        }

        // Disabling every character and album collider blocks a second choice while the selection
        // plays out.
        foreach (KeyValuePair<string, SelectRole> kv in mRoles)
        {
            BoxCollider coll = kv.Value.mRoleRoot.GetComponent<BoxCollider>();
            coll.enabled = false;
        }
        BoxCollider albumCollider = mPhotoAlbum.GetComponent<BoxCollider>();
        albumCollider.enabled = false;

        // Cancelling first leaves exactly one pending scene change, 3.5 seconds after this touch.
        CancelInvoke("RandomSound");
        CancelInvoke("OnVoiceFinish");

        Invoke("OnVoiceFinish", 3.5f);

        Common.ShowParticles("Particles/home/choice", WJUtils.FindGameObjectByNameInAllChildren(role.gameObject, "Epos3"), 5.0f, true);
    }
    //--------------------------------------------------------------
    protected void OnTouchAlbumEnd(NGUIEventDelegate eventDelegate)
    {
        Common.PlaySoundEffect("Common:006");
        GotoScene("Photo", "LoadingScene");
        // Colliders are disabled as in OnTouchRoleEnd, so nothing else reacts while the scene
        // change starts.
        foreach (KeyValuePair<string, SelectRole> kv in mRoles)
        {
            BoxCollider coll = kv.Value.mRoleRoot.GetComponent<BoxCollider>();
            coll.enabled = false;
        }
        BoxCollider albumCollider = mPhotoAlbum.GetComponent<BoxCollider>();
        albumCollider.enabled = false;
    }
    //--------------------------------------------------------------
    protected void OnVoiceFinish()
    {
        GotoScene("P001", "LoadingScene");
    }
    //--------------------------------------------------------------
    protected void RandomSound()
    {
        Common.PlaySoundEffect("Home:001");
        
        // Random.Range with int bounds excludes the upper one, so the key is 1001 to 1004,
        // matching Initialize.
        int roleKey = Random.Range(1001, 1005);
        mCurTalkRole = mRoles[roleKey.ToString()];
        mCurTalkRole.PlayTalk();
    }
}
