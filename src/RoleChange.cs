/*
 * At start, activates only the rolePairs entries whose name equals GameProgressData's selected
 * role key, deactivates the others and stores the match in role. When several entries match, the
 * last one is kept.
 */
using UnityEngine;

/// <summary>
/// ...生成玩家的role...
/// </summary>
public class RoleChange : MonoBehaviour
{
    public GameObject role = null;

    //there load all roles
    public GameObject[] rolePairs = new GameObject[] {};

    // Use this for initialization
    public void Start()
    {
        foreach (var r in rolePairs)
        {
            if (r.name != Singleton<GameProgressData>.Instance.SelectRoleKey)
            {
                r.gameObject.SetActive(false);
            }
            else
            {
                r.gameObject.SetActive(true);

                role = r;
            }
        }
    }
}
