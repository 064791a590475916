using UnityEngine;
using UnityEngine.UI;

/*手动模式场景*/
public class SceneManual : SceneBase
{
    public DirectorAuto roleController;
    protected override void Start()
    {
        GameUtils.ASSERT((roleController != null), "bar null", false);

        base.Start();
    }

    protected override void init()
    {
        // No auto event is registered here; in this mode the dance only moves forward through
        // OnClickNext.
        PrefabSingleton<GameUtils>.Instance.addEvent("DanceEnd", delegate()
        {
            Schedule.scheduleOnce(gameObject, delegate (float f)
            {
                GameProgressData.CurrentVideoIndex = -1;
                
                pbase.GotoScene("Photo", "LoadingScene");
            }, 0.5f);
        });
    }

    /// <summary>
    /// Called from P003 when Next is pressed.
    /// </summary>
    public void OnClickNext()
    {
        roleController.autoDance();
    }
}
