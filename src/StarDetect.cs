/*
 * Drives a score progress bar with three star thresholds. SetStartPosition must run first. It
 * stores the thresholds and uses the third as the full-bar value. It then places the star markers
 * along the bar and hides the stars. FreshStarShow updates the score text and moves the fill and
 * marker, with a tween for jumps above 50 and at once otherwise. Through CheckStarsShow it pops
 * each star once when its threshold is reached, and it returns true once the top threshold is met.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
public class StarDetect : MonoBehaviour {
    #region 数据
    /// <summary>
    /// Bar length in anchored units, measured along x from startPoint to endPoint.
    /// </summary>
    public float totalDistance
    {
        get
        {
            return endPoint.anchoredPosition.x - startPoint.anchoredPosition.x;
        }
    }

    // 总时间
    private float s1Time;
    private float s2Time;
    private float s3Time;
    private float totalTime;

    private float nowTime;

    /// <summary>
    /// One flag per star, true while that star is still hidden, so each star pops only once.
    /// </summary>
    private bool[] starShowFlag = new bool[3] { true,true,true};
    #endregion 
    #region Refence
    public RectTransform startPoint;
    public RectTransform endPoint;

    public Image[] StarsRoot;

    public Image[] Stars;
    public Image fillImage;
    public RectTransform nowPosition;
    public Image fistImage;
    public Image outLineImage;
    public Text scoreText;
    public Text star1Text;
    public Text Star2Text;
    public Text targetScoreText;
    #endregion

    private float testScore = 0;

    #region 功能函数
    public void Start()
    {
    }
    public void SetStartPosition(float _s1Time,float _s2Time,float _s3Time)
    {
        s1Time = _s1Time;
        s2Time = _s2Time;
        s3Time = _s3Time;
        totalTime = _s3Time;
        if(star1Text != null)
        star1Text.text = s1Time.ToString();
        if (Star2Text != null)
            Star2Text.text = s2Time.ToString();
        if (targetScoreText != null)
            targetScoreText.text = totalTime.ToString();

        // Positions follow the thresholds: with thresholds 100, 200 and 400 and a bar 800 wide,
        // the markers land at 200, 400 and 800.
        float _s3Pos = (_s3Time / totalTime) * totalDistance;
        float _s2Pos = (_s2Time / totalTime) * totalDistance;
        float _s1Pos = (_s1Time / totalTime) * totalDistance;

        StarsRoot[0].rectTransform.anchoredPosition = new Vector3(_s1Pos, Stars[0].rectTransform.anchoredPosition.y);
        StarsRoot[1].rectTransform.anchoredPosition = new Vector3(_s2Pos, Stars[1].rectTransform.anchoredPosition.y);
        StarsRoot[2].rectTransform.anchoredPosition = new Vector3(_s3Pos, Stars[2].rectTransform.anchoredPosition.y);

        // The stars start at zero scale; CheckStarsShow tweens them up to full size.
        Stars[0].transform.localScale = Vector3.zero;
        Stars[1].transform.localScale = Vector3.zero;
        Stars[2].transform.localScale = Vector3.zero;

        fillImage.fillAmount = 0;
        nowPosition.anchoredPosition = new Vector3(startPoint.anchoredPosition.x, nowPosition.anchoredPosition.y);
        scoreText.text = 0.ToString();
    }

    [ContextMenu("Test")]
    public void Test()
    {
        testScore += 100;
        FreshStarShow(testScore);
    }


    public bool FreshStarShow(float _nowTime, float duration = 1.0f)
    {

        // Jumps of more than 50 animate from the previous value over duration; smaller steps, and
        // any decrease, update the bar at once.
        if (_nowTime - nowTime > 50)
        {
            float fromTime = nowTime;
            // nowTime is set to the target here, but the tween below rewrites it each update,
            // moving from fromTime toward the target, and UpdataView draws those in-between
            // values.
            nowTime = _nowTime;
            PlayChangeTimeAnim();
            DOTween.To(() => fromTime, x => nowTime = x, _nowTime, duration).OnUpdate(UpdataView);
            // The outline fades to full alpha and back, taking half of duration each way.
            outLineImage.DOColor(new Color(outLineImage.color.r, outLineImage.color.r, outLineImage.color.r, 1), 0.5f * duration).SetLoops(2, LoopType.Yoyo);
            scoreText.text = _nowTime.ToString();
            return CheckStarsShow(_nowTime);
        }
        else
        {
            nowTime = _nowTime;
            scoreText.text = _nowTime.ToString();
             UpdataView();
            return CheckStarsShow(_nowTime);
        }
    }

    public void SetShow(float _nowTime)
    {
        scoreText.text = _nowTime.ToString();
    }

    public bool CheckStarsShow(float _nowTime)
    {
        // The bands are checked from lowest up, and a higher band also shows any lower star not
        // yet shown, so one jump past all three thresholds pops all three stars. It returns true
        // whenever the score is at or above the third threshold, even if that star was shown
        // earlier.
        if (_nowTime >= s1Time && _nowTime < s2Time)
        {
            if (starShowFlag[0])
            {

                Stars[0].transform.DOScale(Vector3.one,0.2f);
                starShowFlag[0] = false;
            }

        }
        else if (_nowTime >= s2Time && _nowTime < s3Time)
        {
            if (starShowFlag[0])
            {
                Stars[0].transform.DOScale(Vector3.one, 0.2f);
                starShowFlag[0] = false;
            }
            if (starShowFlag[1])
            {
                Stars[1].transform.DOScale(Vector3.one, 0.2f);
                starShowFlag[1] = false;
            }
        }
        else if (_nowTime >= s3Time)
        {
            if (starShowFlag[0])
            {
                Stars[0].transform.DOScale(Vector3.one, 0.2f);
                starShowFlag[0] = false;
            }
            if (starShowFlag[1])
            {
                Stars[1].transform.DOScale(Vector3.one, 0.2f);
                starShowFlag[1] = false;
            }
            if (starShowFlag[2])
            {
                Stars[2].transform.DOScale(Vector3.one, 0.2f);
                starShowFlag[2] = false;
            }
            return true;
        }
        return false;
    }


    Tween fistImageTween;
    public void PlayChangeTimeAnim()
    {

        // A new pulse starts only when none is playing, so rapid score changes do not stack
        // relative scale tweens.
        if (fistImageTween == null)
        {
            fistImageTween = fistImage.transform.DOScale(0.1f, 0.1f).SetRelative(true).SetLoops(2, LoopType.Yoyo);
        }     
        else
        {
            if (!fistImageTween.IsPlaying())
            {
                fistImageTween = fistImage.transform.DOScale(0.1f, 0.1f).SetRelative(true).SetLoops(2, LoopType.Yoyo);
            }               
        }
    }

    void UpdataView()
    {
        // The ratio is clamped to 0..1, so scores above the third threshold keep the bar full.
        fillImage.fillAmount = Mathf.Clamp(nowTime / totalTime, 0, 1);
        var _nowMovePos = Mathf.Clamp(nowTime / totalTime, 0, 1) * totalDistance;
        nowPosition.anchoredPosition = new Vector3(_nowMovePos, nowPosition.anchoredPosition.y);
    }
    #endregion
}
