/*
 * Plays an animation and a sound when the object is pressed, starts the linked animations on
 * follow objects with the same delay, and replays after each completion. A press starts a run only
 * when nothing is playing. The completion handler hooked up in Start then replays after LoopDelay
 * until the count reaches LoopNum. Start also builds a mesh collider from this object's meshes and
 * its children's meshes, unless a MeshCollider with a mesh is already present.
 */
using UnityEngine;

public enum AnimationPlayMode
{
    Once = 1,
    Loop = 2,
}

/// <summary>
/// 定义跟动画一起播放的对象信息（animation)
/// </summary>
[System.Serializable]
public class FollowInfo
{
    public GameObject mFollowObject;
    public string mAnimationName = "None";
}

public class TouchObject : Entity
{
    public FollowInfo[] FollowObjects;
    public float DelayTime;
    /// <summary>
    /// Counts the plays in the current run, and a press resets it to 1.
    /// </summary>
    protected int PlayedNum = 0;
    public string SoundID = "Common:003";
    public string AnimationName = "None";
    public AnimationPlayMode PlayMode = AnimationPlayMode.Once;
    public int LoopNum = 10;
    public float LoopDelay = 3;


    private void OnPress(bool isPressed)
    {
        if (isPressed)
        {
            if (IsPlaying() == false)
            {
                PlayedNum = 1;
                PlayAnimation(DelayTime);
            }
        }
    }


    private void Start()
    {
        mMaxAniCompletedProcess = 0.999f;
        this.OnAnimationCompleted += new Entity.AnimationCompleted(OnComplete);

        AddCollider();
    }


    private void OnComplete()
    {
        // With LoopNum 10, the press plays once and completions add nine replays, which stop when
        // PlayedNum reaches 10. A LoopNum of -1 repeats without end.
        if (PlayedNum < LoopNum || LoopNum == -1)
        {
            PlayedNum++;
            
            PlayAnimation(LoopDelay + 0.1f);
        }
    }


    void PlayAnimation(float delayTime)
    {
        DelayPlayAnimation(delayTime, this.AnimationName, WrapMode.Once);
        Common.PlaySoundEffect(SoundID);

        Entity entity = null;
        GameObject followObject = null;        
        for (int i=0; i<FollowObjects.Length; i++)
        {
            followObject = FollowObjects[i].mFollowObject;
            if (followObject == null)
                continue;


            entity = followObject.GetComponent<Entity>();
            // A follow object that lacks an Entity gets one added, so it can be driven with the
            // same delay as this object.
            if (entity == null)
                entity = followObject.AddComponent<Entity>();

            entity.DelayPlayAnimation(delayTime, FollowObjects[i].mAnimationName, WrapMode.Once);
            entity = null;
        }
    }

    public string[] GetAllAnimationNames()
    {
        System.Collections.Generic.List<string> anims = new System.Collections.Generic.List<string>();
        foreach (AnimationState state in this.gameObject.animation)
        {
            anims.Add(state.name);
        }
        return anims.ToArray();
    }

    //检查是否添加了碰撞器，如果有就不添加了
    public bool AddCollider()
    {
        MeshCollider collider = this.GetComponent<MeshCollider>();
        // An existing MeshCollider that already has a mesh is kept, and the method returns false.
        if ((collider != null) && (collider.sharedMesh != null))
            return false;

        //获取所有mesh
        MeshFilter[] meshs = this.gameObject.GetComponentsInChildren<MeshFilter>();
        SkinnedMeshRenderer[] skinners = this.gameObject.GetComponentsInChildren<SkinnedMeshRenderer>();
        CombineInstance[] combines = new CombineInstance[meshs.Length + skinners.Length];
        int i = 0;
        for (i=0; i<meshs.Length; i++)
        {
            combines[i].mesh = meshs[i].sharedMesh;
            // Multiplying this object's world-to-local matrix by the child's local-to-world matrix
            // puts the child's vertices into this object's space, which is where the collider mesh
            // lives.
            combines[i].transform = this.gameObject.transform.worldToLocalMatrix * meshs[i].transform.localToWorldMatrix;
        }

        // i carries on from meshs.Length. With 2 filters and 3 skinned renderers, slots 2 to 4
        // take skinners 0 to 2.
        for (; i < combines.Length; i++)
        {
            // A skinned renderer's sharedMesh is its undeformed mesh, so the collider shape does
            // not follow animated poses.
            combines[i].mesh = skinners[i- meshs.Length].sharedMesh;
            combines[i].transform = this.gameObject.transform.worldToLocalMatrix * skinners[i - meshs.Length].transform.localToWorldMatrix;
        }

        Mesh mesh = new Mesh();
        mesh.CombineMeshes(combines);
        if (collider == null)
        {
            collider = this.gameObject.AddComponent<MeshCollider>();
        }
        collider.sharedMesh = mesh;
        return (collider.sharedMesh == null);        
    }
}
