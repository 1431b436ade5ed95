using UnityEngine;

/// <summary>
/// Toggles the car's ladder, cage door, food, player food and man for loading a dinosaur.
/// </summary>
public class DinosaurCarContral : MonoBehaviour {

    public GameObject ladder;
    public GameObject food;
    public GameObject playerFood;
    /// <summary>
    /// Spot the dinosaur walks to and faces when boarding.
    /// </summary>
    public Transform DinosaurPosition;
    public GameObject man;
    // Use this for initialization
    void Start()
    {

    }

	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Opens the ladder.
    /// </summary>
    public void openLadder()
    {
        ladder.SetActive(true);
    }

    /// <summary>
    /// Closes the ladder.
    /// </summary>
    public void closeLadder()
    {
        ladder.SetActive(false);
    }

    /// <summary>
    /// Opens the door.
    /// </summary>
    public void openDoor()
    {
        UITween.ShowTween("cagedoor");
    }

    /// <summary>
    /// Closes the door.
    /// </summary>
    public void closeDoor()
    {
        UITween.HideTween("cagedoor");
    }

    /// <summary>
    /// Shows the food.
    /// </summary>
    public void showFood()
    {
        food.SetActive(true);
    }

    /// <summary>
    /// Hides the food.
    /// </summary>
    public void hideFood()
    {
        food.SetActive(false);
    }

    /// <summary>
    /// Shows the player food.
    /// </summary>
    public void showPlayerFood()
    {
        playerFood.SetActive(true);
    }

    /// <summary>
    /// Hides the player food.
    /// </summary>
    public void hidePlayerFood()
    {
        playerFood.SetActive(false);
    } 

    /// <summary>
    /// Shows the man.
    /// </summary>
    public void showMan()
    {
        man.SetActive(true);
    }

    /// <summary>
    /// Hides the man.
    /// </summary>
    public void hideMan()
    {
        man.SetActive(false);
    }

    /// <summary>
    /// Inits the car.
    /// </summary>
    /// <param name="isloadDino">If set to <c>true</c> isload dino.</param>
    public void initCar(bool isloadDino)
    {
        if(isloadDino)
        {
            openLadder();
            openDoor();
            showFood();
            showPlayerFood();
        }
    }
}
