/*
 * A widget whose gainCoin adds the given coins to the user data's money and plays the Buy sound.
 */
using UnityEngine;
using milaTor.Widget;

public class DailyPanel : milaTor.Widget.Widget {

    void Start()
    {

    }

    void Update()
    {

    }

    public override void DestroyWidget()
    {
        base.DestroyWidget();
    }

    public void gainCoin(int coins) {

        Main.Sington().GetUserData().money += coins;
		
		MasterAudio.PlaySound("Buy");
	}

}
