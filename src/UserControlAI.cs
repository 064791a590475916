using UnityEngine;

/// <summary>
/// Navi寻路，跟动画Idle走，，，
/// </summary>
public class UserControlAI : RoleChange
{
    // The distance between the AI and stopping
    // This controls how close the AI get to the target, before stopping. If the value is too low, the AI will keep moving back and forth by small amounts with every little change in the target. (Basically losing focus when close to the target!).
    public float stoppingDistance = 1.5f;
    public NavMeshAgent agent;
    public Transform target;
    public ED_Void walkCall;

    [HideInInspector]
    public CustomAnimator characterAnimation;
    Role roleCtrl;

    Vector3 targetPos = Vector3.one * float.PositiveInfinity;
    /// <summary>
    /// A new path is only requested after the target moves more than 1 unit, so small jitters do
    /// not restart the agent.
    /// </summary>
    float targetChangeTolerance = 1.0f;

    // Use this for initialization
    void Start()
    {
        // The base Start picks role from the saved selection, so role must be set before the
        // lookups below.
        base.Start();
        
        if (!agent)
        {
            Debug.LogError("No agent");
        }

        roleCtrl = role.GetComponentInChildren<Role>();

        characterAnimation = role.GetComponentInChildren<CustomAnimator>();
    }

    // Update is called once per frame
    void Update()
    {
        if (target != null)
        {
            // targetPos starts at infinity, so the first target always triggers SetDestination.
            if ((target.position - targetPos).magnitude > targetChangeTolerance)
            {
                targetPos = target.position;
                agent.SetDestination(targetPos);
                // The agent was stopped on the last arrival; a new destination sets it walking.
                agent.Resume();

                characterAnimation.animator.SetFloat("Speed", 1f);
            }

            // Vector from the AI to the target
            Vector3 distanceToTarget = targetPos - transform.position;

            // Check the magnitude of the distance
            if (distanceToTarget.magnitude < stoppingDistance)
            {
                characterAnimation.animator.SetFloat("Speed", 0f);

                // Clearing target makes walkCall fire only once per arrival.
                target = null;

                agent.Stop();

                if (walkCall != null)
                {
                    walkCall();
                }
            }
        }
    }

    public void SetPosition(Transform target)
    {
        transform.position = target.position;
        transform.rotation = target.rotation;
    }

    /// <summary>
    /// The catch logs and rethrows, so callers still see the exception.
    /// </summary>
    public void LoadDress(string name)
    {
        try
        {
            string filePath = Application.persistentDataPath + "/" + name;
            roleCtrl.LoadRolePList(filePath);
        }
        catch (System.Exception)
        {
            Debug.LogError("Save Error");
            throw;
        }
    }

    public void SaveDress(string name)
    {
        try
        {
            string filePath = Application.persistentDataPath + "/" + name;
            roleCtrl.SaveRolePList(filePath);
        }
        catch (System.Exception)
        {
            Debug.LogError("Save Error");
            throw;
        }
    }
}
