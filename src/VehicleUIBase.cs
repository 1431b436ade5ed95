/*
 * Base control panel; intial registers it with the UserVehicles singleton.
 */
using UnityEngine;

public class VehicleUIBase : MonoBehaviour
{
     public VehicleType UIType;

	void Start ()
    {
	
	}


   public virtual void intial()
    {
        UserVehicles.GetSington().RegisterMobileUI(this);
    }
	
}
