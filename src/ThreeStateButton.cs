using UnityEngine;
using UnityEngine.UI;

/// <summary>A menu button that shows whether its panel is the chosen one.</summary>
public class ThreeStateButton : MonoBehaviour
{
    public bool choosed;
    public Image image;
    public Sprite normalSprite;
    public Sprite choosedSprite;

    public void SetChoosed(bool chosen)
    {
        choosed = chosen;
        if (image != null)
        {
            image.sprite = chosen ? choosedSprite : normalSprite;
        }
    }
}
