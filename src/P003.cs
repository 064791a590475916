/*
 * Page controller that, at start, activates either the automatic or the manual scene object
 * depending on GameProgressData.CurrentVideoIndex. Outside debugMode an index of -1 selects manual
 * play. The Next click is forwarded to the manual scene, and going back resets the index to -1.
 */
using UnityEngine;

public class P003 : PMiniGame
{
    public SceneAuto autoMode;
    public SceneManual manualMode;

    public bool debugMode = false;

    protected override void SuperStart()
    {
        base.SuperStart();

        GameUtils.ASSERT(autoMode != null, "autoMode null", false);
        GameUtils.ASSERT(manualMode != null, "manualMode null", false);

        AutoInitRightTopButton();

        // In debugMode the choice is inverted: an index of -1 is set to 0 and leads to the
        // automatic scene, while any other index opens the manual one.
        if (debugMode)
        {
            if (GameProgressData.CurrentVideoIndex != -1)
            {
                manualMode.gameObject.SetActive(true);
            }
            else
            {
                GameProgressData.CurrentVideoIndex = 0;
                autoMode.gameObject.SetActive(true);
            }
        }
        else
        {
            if (GameProgressData.CurrentVideoIndex == -1)
            {
                manualMode.gameObject.SetActive(true);
            }
            else
            {
                autoMode.gameObject.SetActive(true);
            }
        }
    }

    protected override PageNumber GetPageNum()
    {
        return PageNumber.P003;
    }

    protected override void OnClickNext()
    {
        base.OnClickNext();

        manualMode.OnClickNext();
    }

    protected override void OnClickGoback()
    {
        base.OnClickGoback();

        // Resetting to -1 means the next entry into this page starts in manual mode when debugMode
        // is off.
        GameProgressData.CurrentVideoIndex = -1;
    }
}
