using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The level's UI: the HUD (score, money, star bar, stunt popups, plough percent), tips and info,
/// the win, fail, pause and result panels, the dinosaur's driving controls and the screen effects.
/// </summary>
public class CarParkUICtrl : MonoBehaviour
{
    public GameObject screenCanvas;
    /// <summary>The driving controls (joystick and buttons).</summary>
    public GameObject[] ctrls;
    public Button changeDinosaurButton;
    public StarToCupAnim scoreVSUIPanel;
    public StuntInfoShow suntShow;
    public GameObject cupRoot;
    public GameObject starRoot;
    public Image ploughPessentImage;
    public Text ploughText;
    public Text scoreText;
    public Text moneyText;
    public Text tipText;
    public Text infoText;

    public GameObject winPanel;
    public GameObject failPanel;
    public GameObject pausePanel;
    public GameObject resultPanel;
    /// <summary>Star coins, money, bonus, then the three "xN  xM" rows.</summary>
    public Text[] winTexts;
    /// <summary>Checkpoint row and total, score row and total, the whole total.</summary>
    public Text[] resultTexts;

    public GameObject poisonScreen;
    public GameObject injuredScreen;
    public GameObject watermelonScreen;
    public GameObject eggScreen;
    public GameObject pumpkinScreen;
    public float splatTime = 3;

    public void ShowTipText(string text, float keepTime)
    {
        tipText.text = text;
        ShowFor(tipText.gameObject, keepTime);
    }

    public void ShowInfo(string info)
    {
        infoText.text = info;
        infoText.gameObject.SetActive(true);
    }

    public void OpenWin()
    {
        winPanel.SetActive(true);
    }

    public void OpenFail()
    {
        failPanel.SetActive(true);
    }

    public void OpenPause()
    {
        pausePanel.SetActive(true);
    }

    public void ClosePause()
    {
        pausePanel.SetActive(false);
    }

    public void SetWinInfo(int starMoney, int money, int bonus, string starRow, string moneyRow, string bonusRow)
    {
        SetTexts(winTexts, starMoney.ToString(), money.ToString(), bonus.ToString(), starRow, moneyRow, bonusRow);
    }

    public void ShowResult(string checkPointRow, string checkPointTotal, string scoreRow, string scoreTotal, string total)
    {
        resultPanel.SetActive(true);
        SetTexts(resultTexts, checkPointRow, checkPointTotal, scoreRow, scoreTotal, total);
    }

    public void SetScoreText(int score)
    {
        scoreText.text = score.ToString();
    }

    public void FreshMoney(int money)
    {
        moneyText.text = money.ToString();
    }

    public void closeDinosaurContral()
    {
        SetCtrls(false);
    }

    public void openDinosaurContral()
    {
        SetCtrls(true);
    }

    public void ShowPoisonOnScreen(float time)
    {
        ShowFor(poisonScreen, time);
    }

    public void ShowInjuredOnScreen(float time)
    {
        ShowFor(injuredScreen, time);
    }

    public void ShowWatermelonOnScreen(float time)
    {
        ShowFor(watermelonScreen, time);
    }

    public void ShowEddOnScreen()
    {
        ShowFor(eggScreen, splatTime);
    }

    public void ShowPumkinOnScreen()
    {
        ShowFor(pumpkinScreen, splatTime);
    }

    void SetCtrls(bool show)
    {
        foreach (GameObject ctrl in ctrls)
        {
            ctrl.SetActive(show);
        }
    }

    static void SetTexts(Text[] texts, params string[] values)
    {
        for (int i = 0; i < texts.Length && i < values.Length; i++)
        {
            texts[i].text = values[i];
        }
    }

    // Shown on scaled time: a paused game keeps the effect on screen.
    static void ShowFor(GameObject shown, float time)
    {
        shown.SetActive(true);
        DOVirtual.DelayedCall(time, () =>
        {
            if (shown != null)
            {
                shown.SetActive(false);
            }
        }, false);
    }
}
