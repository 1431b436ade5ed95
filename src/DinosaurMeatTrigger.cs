/*
 * A meat pickup. When the dinosaur's solid collider enters, it fades the screen, stops the
 * dinosaur and puts it into its eating state, and hides one control. It then moves the dinosaur
 * next to the car's player food, facing the car's dinosaur position, hands movement to DinosaurAI
 * and removes the pickup's parent object.
 */
using UnityEngine;
using TypeSafe;
using DG.Tweening;

public class DinosaurMeatTrigger : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

    void OnTriggerEnter(Collider collider)
    {
        // The dinosaur layer with a solid collider only, so the dinosaur's own trigger volumes are ignored.
        if (collider.gameObject.layer == (int)SRLayers.dinosaur && !collider.isTrigger)
        {
                FadeEffect.DoFade(0.6f, null, string.Empty, 0.6f);
                collider.gameObject.transform.GetComponent<DinosaursContral>().eatFoodState = true;
                CarParkGameRule.single.uiCtrl.ctrls[3].SetActive(false);
                float vertical=CnControls.CnInputManager.GetAxis("VerticalAni");
                float horizontal=CnControls.CnInputManager.GetAxis("HorizontalAni");

                DinosaursContral dinosaur = collider.gameObject.GetComponent<DinosaursContral>();
                dinosaur.setZero();
                // Damped toward zero over 0.1 seconds, so the walk blend settles into idle instead
                // of snapping.
                dinosaur.animator.SetFloat("direction", 0, 0.1f, Time.deltaTime);
                dinosaur.animator.SetFloat("speed", 0, 0.1f, Time.deltaTime);

                Transform dinosaurPosition= CarParkGameRule.single.userCar.GetComponent<DinosaurCarContral>().DinosaurPosition;
                Vector3 playerFoodPos = CarParkGameRule.single.userCar.GetComponent<DinosaurCarContral>().playerFood.transform.position;
                // Placed 0.2 units above the food and 2 units back on the z axis. LookAt then
                // overrides the rotation copied just before it.
                collider.transform.position=new Vector3(playerFoodPos.x,playerFoodPos.y+0.2f,playerFoodPos.z-2);
                collider.transform.rotation=dinosaurPosition.rotation;
                collider.transform.LookAt(dinosaurPosition.transform);

                collider.gameObject.transform.GetComponent<DinosaurAI>().enabled = true;
                // Destroying the parent removes the whole pickup, this trigger included.
                Destroy(this.transform.parent.gameObject);
                

        }
    }

}
