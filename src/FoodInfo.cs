/*
 * Picks which food model a pickup shows and records the matching GoodType. When addRandomFood is
 * set, the choice is made at random in Awake.
 */
using UnityEngine;
public class FoodInfo : MonoBehaviour
{
    public GameObject[] foods;
    public GameObject food;
    public GoodType type = GoodType.Corn;
    public int foodnum;
    public bool addRandomFood;
    // Use this for initialization
    void Awake()
    {
        if (addRandomFood)
        {
            randomFood();
        }

    }
    public void randomFood()
    {
        // The index ranges over foods. Indexes 0, 1 and 2 map to Corn, PapperReds and Watermelons;
        // any higher index leaves type at its current value, which starts as Corn.
        foodnum = Random.Range(0, foods.Length);
        switch (foodnum)
        {
            case 0:
                type = GoodType.Corn;
                break;
            case 1:
                type = GoodType.PapperReds;
                break;
            case 2:
                type = GoodType.Watermelons;
                break;
        }
        foods[foodnum].SetActive(true);
        food = foods[foodnum];
    }
}
