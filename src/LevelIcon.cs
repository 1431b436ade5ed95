/*
 * Drives one level-select button. On Start it looks up the level's record through Main's
 * singleton, loads the item icon and fills the number texts from the record's g1st, g2st and g3st
 * values. SetLock and SetUnLock switch the button between locked and unlocked looks: the lock
 * overlay, the star scale, the level labels, optional digit sprites and how many stars show.
 * PlayGetCupAnim stores a per-level PlayerPrefs flag and then animates the cup in. OnClick starts
 * the level only when the button is unlocked, but onNext starts it with no check.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class LevelIcon : MonoBehaviour
{
    /// <summary>
    /// Supplies placeImage slots for the digits and nums sprites indexed by digit value.
    /// </summary>
    public intImageItem intImage;
    public Text levelText;
    public Text levelText2;
    public GameObject lockimage;

    public Image[] stars;
    public Image star;
    public Sprite lightStar, darkStar;

    public int level = 0, starCount = 0;
    public bool islock = false;
    public GameObject intItems;

    public bool isUseImageNum = false;
    public GameObject cup;
    public GameObject starRoot;

    private bool isLevelTypeImage = true;

    GameDataEditor.GDELevelDataData levelData;
    public Text[] numText;
    public Image ItemImage;
    // Use this for initialization
    void Start()
    {
        if (isUseImageNum)
        {
            intItems.SetActive(false);
        }
        // level has to be set before Start runs, because the lookup key is "level" plus this
        // number.
        levelData = Main.Sington().GetNowLevelData(level);

        ItemImage.overrideSprite = Resources.Load<Sprite>("Icon/" + levelData.itemImage);

        // The texts are filled in pairs: indices 0 and 1 get g1st, 2 and 3 get g2st, 4 and 5 get
        // g3st. Indices past 5 are left alone.
        for (int i = 0; i < numText.Length; i++)
        {
            if (i == 0 || i == 1)
            {
                numText[i].text = levelData.g1st.ToString();
            }
            else if (i == 2 || i == 3)
            {
                numText[i].text = levelData.g2st.ToString();
            }
            else if (i == 4 || i == 5)
            {
                numText[i].text = levelData.g3st.ToString();
            }
        }

    }


    // Update is called once per frame
    void Update()
    {

    }

    public void SetLock()
    {
        islock = true;
        lockimage.gameObject.SetActive(true);
        star.transform.localScale = Vector3.zero;
        if (isUseImageNum)
        {
            intItems.SetActive(false);

        }
        levelText.text = "" + level;
        levelText2.text = "" + level;
    }

    public void SetUnLock()
    {

        islock = false;
        lockimage.gameObject.SetActive(false);
        star.transform.localScale = Vector3.one;
        levelText.enabled = true;
        levelText2.enabled = true;

        levelText.text = "" + level;
        levelText2.text = "" + level;


        if (isUseImageNum)
        {
            // Digits are placed left to right. For level 27, count is 2, so slot 0 gets nums[2],
            // slot 1 gets nums[7], and the other slots are hidden.
            int count = level.ToString().Length;
            for (int i = 0; i < intImage.placeImage.Length; i++)
            {

                if (i < count)
                {
                    intImage.placeImage[i].gameObject.SetActive(true);
                    int digit = int.Parse(level.ToString().Substring(i, 1));
                    intImage.placeImage[i].sprite = intImage.nums[digit];
                }
                else
                {
                    intImage.placeImage[i].gameObject.SetActive(false);
                }
            }

        }

        // Only the first starCount stars are shown. With starCount 2 and three stars, stars 0 and
        // 1 show and star 2 is hidden.
        for (int i = 0; i < stars.Length; i++)
        {
            if (i < starCount)
            {
                stars[i].gameObject.SetActive(true);
            }
            else
            {
                stars[i].gameObject.SetActive(false);
            }
        }
        // The digit group is shown again only after its sprites are set.
        if (isUseImageNum)
        {
            intItems.SetActive(true);
        }
    }


    public void PlayGetCupAnim()
    {

        PlayerPrefs.SetInt("levelShowCupAnim" + level, 1);
        cup.gameObject.SetActive(true);
         // The cup starts at 100 times its size and shrinks to normal size in 0.2 seconds. Then
         // the sound, hiding the stars and the particles all run in the completion callback.
         cup.transform.localScale = Vector3.one * 100f;
        cup.transform.DOScale(Vector3.one * 1, 0.2f).OnComplete(() =>
{
    MasterAudio.PlaySound("VS");
    cup.gameObject.SetActive(true);
    starRoot.gameObject.SetActive(false);
    UIParticlesManage.single.PlayParticle(cup.transform.position, UIParticlesManage.single.congratulationParticle, transform);
});




    }

    public void OnClick()
    {
        MasterAudio.PlaySound("Menu_Click01");

        // On a locked button the click only plays the sound.
        if (!islock)
        {
            Main.Sington().GetUserData().nowlevel = level;
            Loading.LoadScene("ingame", "Loading");

        }
    }


    public void onNext()
    {

        Loading.LoadScene("ingame", "Loading");

    }
}
