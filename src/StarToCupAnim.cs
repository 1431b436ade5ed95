/*
 * Plays the end-of-level sequence. The first two star markers of a StarDetect fly off one after
 * the other. Then a cup image zooms in from 100 times its size, bursts particles, flies away and
 * reappears at the target position. Each step starts in the completion callback of the step
 * before, so the order is fixed. TimeManager.scale is held at zero for the whole sequence and set
 * back to 1 before the optional callback runs half a second later.
 */
using UnityEngine;
using BRAVONIA.UI;
using DG.Tweening;
using UnityEngine.UI;

public class StarToCupAnim : MonoBehaviour
{

    public StarDetect playerItem;


    public Image cupImage;
    public Transform playerCupPosition;



    #region 变量
    bool haveShow;
    public Vector3[] oldStarPosition;
    public float starTime = 0.2f;

    private string moveSound = "StarMove";
    private string getCupSound = "GetCup";


    #endregion



    void Start()
    {
        // The cup stays hidden until the sequence reveals it.
        cupImage.gameObject.SetActive(false);
    }

    [ContextMenu("Test")]
    public void Test()
    {
        ShowWinAnim();
    }

    public void ShowWinAnim(System.Action _callBack = null)
    {
        // Uses this component's own StarDetect and cup position, with the American star and cup
        // flight paths.
        ShowOverAnim(playerItem, playerCupPosition.position, FlyPathType.AmericanStarPath, FlyPathType.AmericanCupPath, _callBack);
    }

    public void Fly(GameObject _Obj, float _flyTime = 0.5f, FlyPathType flyPathType = FlyPathType.AmericanStarPath, System.Action _CallBack = null)
    {
        FlyingMoneyManage.GetSigleton().PlayAnim(_Obj, flyPathType, _flyTime,1, _CallBack, false, true,UIParticlesManage.single.congratulationParticle);
    }

    public void ShowOverAnim(StarDetect _starDetect, Vector3 _finalCupPosition, FlyPathType _FlyPathType_Star = FlyPathType.AmericanCupPath, FlyPathType _FlyPathType_Cup = FlyPathType.AmericanCupPath, System.Action _callBack = null)
    {
        TimeManager.scale = 0;
        float _flyTime = 1;
        _starDetect.StarsRoot[0].gameObject.SetActive(false);
        MasterAudio.PlaySound(moveSound);
        Fly(_starDetect.StarsRoot[0].gameObject, _flyTime, _FlyPathType_Star, () =>
        {
            _starDetect.StarsRoot[1].gameObject.SetActive(false);
            MasterAudio.PlaySound(moveSound);
            Fly(_starDetect.StarsRoot[1].gameObject, _flyTime, _FlyPathType_Star, () =>
            {
                float time = 0.5f;
                cupImage.gameObject.SetActive(true);
                // Starting at 100 times its size and shrinking to one over half a second makes the
                // cup slam onto the screen.
                cupImage.transform.localScale = Vector3.one * 100;
                // SetUpdate(true) makes this tween ignore Unity's time scale.
                cupImage.transform.DOScale(Vector3.one, time).SetUpdate(true).OnComplete(()=> 
                {
                    UIParticlesManage.single.PlayParticle(cupImage.transform.position, UIParticlesManage.single.starParticle, transform);
                    MasterAudio.PlaySound(getCupSound);
                    DOVirtual.DelayedCall(0.5f, () =>
                    {
                        cupImage.gameObject.SetActive(false);
                        MasterAudio.PlaySound(moveSound);
                        Fly(cupImage.gameObject, _flyTime, _FlyPathType_Cup, () =>
                        {
                            // After the fly-out the cup is placed at _finalCupPosition and shown,
                            // so it stays there when the sequence ends.
                            cupImage.transform.position = _finalCupPosition;
                            cupImage.gameObject.SetActive(true);
                            TimeManager.scale = 1;
                            if (_callBack != null)
                            {
                                DOVirtual.DelayedCall(0.5f, () =>
                                {
                                    _callBack();
                                });
                            }
                        });
                    });
                });
           
            });


        });


    }
}
