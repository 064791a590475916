/*
 * Scene controller for automatic play. When SceneBase.Start reaches init, it starts the dance at
 * GameProgressData.CurrentVideoIndex and registers named events. On DanceEnd, it resets the index
 * to -1 and loads the Photo scene half a second later. PauseDance flips a pause flag and passes it
 * to the role controller.
 */
using UnityEngine;
using UnityEngine.UI;

/*自动模式场景*/
public class SceneAuto : SceneBase
{
    public DirectorAuto roleController;
    public GameObject pause;
    private bool pauseMode = false;

    protected override void Start()
    {
        GameUtils.ASSERT((roleController != null), "bar null", false);
        GameUtils.ASSERT((pause != null), "pause null", false);

        base.Start();
    }

    protected override void init()
    {
        roleController.startDance(null, GameProgressData.CurrentVideoIndex);

        PrefabSingleton<GameUtils>.Instance.addEvent("autoDance", delegate ()
        {
            roleController.autoDance();
        });

        PrefabSingleton<GameUtils>.Instance.addEvent("ShowPause", delegate ()
        {
        });

        PrefabSingleton<GameUtils>.Instance.addEvent("DanceEnd", delegate()
        {
            Schedule.scheduleOnce(gameObject, delegate (float f)
            {
                GameProgressData.CurrentVideoIndex = -1;
                
                pbase.GotoScene("Photo", "LoadingScene");
            }, 0.5f);
        });
    }

    //角色Pause

    public void PauseDance()
    {
        // The first call pauses and the next resumes, since the flag starts false.
        pauseMode = !pauseMode;

        roleController.pauseDance(pauseMode);
    }
}
