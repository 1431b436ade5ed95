/*
 * Fixes this UI rect at 800×480 and scales it by screen size over that; for example, a 1600×960
 * screen gives a scale of (2, 2).
 */
using UnityEngine;

public class ScreenResolutionManager : MonoBehaviour
{
	void Awake ()
	{
		this.GetComponent<RectTransform> ().sizeDelta = new Vector2 (800, 480);
		transform.gameObject.GetComponent<RectTransform> ().localScale = new Vector3 (Screen.width * 1.0f / 800, Screen.height * 1.0f / 480, 1);
	}
}
