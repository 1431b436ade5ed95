/*
 * Greys out a first-purchase entry once its item is owned. CheckState fetches car or map data by
 * number through firstPurchaseControl. If the item is unlocked, it disables the button and hides
 * the BuyButton and Special children. Locked items are left as they are.
 */
using UnityEngine;
using GameDataEditor;

public class FirstPurchaseButtonStateCheck : MonoBehaviour {

	public FirstPurchaseControl firstPurchaseControl;
	public PurchaseType type;
	public int number;

	void Start () {

	}
	public void CheckState()
	{
		if (type == PurchaseType.Car)
		{
			Debug.Log("islock---->>>"+GetCarData(number).isunlcok);
			if (GetCarData (number).isunlcok) {
			
				transform.FindChild("BuyButton").gameObject.SetActive(false);
				GetComponent<UnityEngine.UI.Button>().enabled = false;
				transform.FindChild("Special").gameObject.SetActive(false);

				// Outside the outlet panel a mask child covers the entry; inside it, the car entry
				// only stops its scale tween.
				if(!gameObject.GetComponent<FirstPurchaseItem>().isOutletPanel)
				{
					transform.FindChild("mask").gameObject.SetActive(true);
				}
				else
				{
					GetComponent<ButtonScaleTween>().enabled = false;			
				}
			}	
		}
		else if (type == PurchaseType.Map) {

			if(GetMapData(number).isunlcok)
			{
				GetComponent<UnityEngine.UI.Button>().enabled = false;
				transform.FindChild("BuyButton").gameObject.SetActive(false);
				transform.FindChild("Special").gameObject.SetActive(false);
				
				if(!gameObject.GetComponent<FirstPurchaseItem>().isOutletPanel)
				{
					transform.FindChild("mask").gameObject.SetActive(true);
				}
			}	
		}
	}


	
public enum PurchaseType
	{
		Car,
		Map
	}

public GDECarData GetCarData(int number)
{
	return firstPurchaseControl.GetCarData (number);
}

public GDESceneDataData GetMapData(int number)
{
	return firstPurchaseControl.GetMapData (number);
}
}
