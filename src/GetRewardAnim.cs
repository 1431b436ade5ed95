/*
 * Plays a reward pop-up on a copy of targetText in three chained DOTween steps that ignore time
 * scale. The copy rises by moveUpDistance, flies to the scene's FinalPosition object if one exists
 * and is parented under it, then fades out and is destroyed.
 */
using DG.Tweening;
using UnityEngine;

public class GetRewardAnim : MonoBehaviour
{
    public Transform targetText;
    private Transform _targetObj;

	public AnimationCurve animationcurve;

	public float animTime = 2f;

    public float moveUpDistance = 40;
	public float moveUpTimePecent = 0.5f;
	private float disappearTimepesent = 0.1f;
	public Ease loopType = Ease.OutExpo;
	// Use this for initialization
	void Start () 
	{

	}

	[ContextMenu("PlayAnim")]
	public void PlayAnim()
    {
        if (targetText)
        {
            _targetObj = Instantiate(targetText, targetText.position, targetText.rotation);
            // Each step puts its own copy back in _targetObj, so a second PlayAnim before this one
            // ends does not take it over.
            Transform copy = _targetObj;
            _targetObj.gameObject.SetActive(true);
            _targetObj.parent = targetText.parent;
            _targetObj.localScale = Vector3.one;


            _targetObj.DOMoveY(_targetObj.position.y + moveUpDistance, animTime*moveUpTimePecent).SetUpdate(true)
                .OnComplete(() => { _targetObj = copy; Anim2(); });
        }

    }

	public void Anim2()
	{
		// Flight gets the time left after rising and fading: animTime 2 and moveUpTimePecent 0.5
		// give 1 s up, 0.8 s of flight and a 0.2 s fade.
		float flyTime = animTime * (1f - moveUpTimePecent - disappearTimepesent);
		Transform copy = _targetObj;
		if (FindObjectOfType<FinalPosition>() != null)
		{
			Transform finalPos = FindObjectOfType<FinalPosition>().transform;
			Debug.Log("//////finalPosition:"+finalPos.name);
			_targetObj.SetParent(finalPos);
			_targetObj.DOMove(finalPos.position, flyTime).SetUpdate(true).OnComplete(() => { _targetObj = copy; Anim3(); }).SetEase(Ease.InQuad);
		}
		else
		{
			// With no FinalPosition in the scene, the flight step is skipped and the copy fades
			// where it rose to.
			Anim3();
		}
	}

	public void Anim3()
	{
		Transform copy = _targetObj;
		if (_targetObj.GetComponent<CanvasGroup>())
		{
			_targetObj.GetComponent<CanvasGroup>().DOFade(0f, animTime * disappearTimepesent).SetUpdate(true).OnComplete(()=>
			{
				Destroy(copy.gameObject);
			});
		}
		else
		{
			// A CanvasGroup is added when the copy has none, so the fade has something to animate.
			var canvasGroup = _targetObj.gameObject.AddComponent<CanvasGroup>();
			canvasGroup.DOFade(0f, animTime * disappearTimepesent ).SetUpdate(true).OnComplete(()=>
			{
				Destroy(copy.gameObject);
			});
		}
	}
}
