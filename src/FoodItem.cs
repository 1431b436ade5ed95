/*
 * Holds the interaction object and pivot that RecieveGoodsNode passes to an NPC's pickUpBox.
 */
using UnityEngine;
using RootMotion.FinalIK;
public class FoodItem : MonoBehaviour
{
    public InteractionObject interactionObject;
    public Transform pivot;
    void Start()
    {

    }
}
