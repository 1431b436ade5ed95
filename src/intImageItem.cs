using UnityEngine;
using UnityEngine.UI;

/// <summary>A number drawn with digit sprites: one Image per place, nums[d] is the sprite of digit d.</summary>
public class intImageItem : MonoBehaviour
{
    public Image[] placeImage;
    public Sprite[] nums;
}
