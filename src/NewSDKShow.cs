using UnityEngine;

/// <summary>
/// Button hooks that open the more-games page and the rating page.
/// </summary>
public class NewSDKShow : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
	
	}

	public void showMoreGame()
	{
		//-- 显示打开更多游戏
		MoreGameButton.OpenMoreGames (false, string.Empty);
	}
	public void showRateHandle()
	{
		RatemeButton.ShowGameRatePage();
	}
}
