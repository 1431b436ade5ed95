using System.Collections.Generic;
using UnityEngine;
using GameDataEditor;

/// <summary>
/// The level list of the chosen map: opening it makes one LevelIcon per level of that map, with its
/// number, lock and stars from the level data.
/// </summary>
public class LevelPanel : MonoBehaviour
{
    public LevelIcon levelIcon;
    public Transform content;

    private List<LevelIcon> icons = new List<LevelIcon>();
    private bool open;

    /// <summary>Setting it true opens the list for the map in the user data.</summary>
    public bool isOpen
    {
        get { return open; }
        set
        {
            open = value;
            if (value)
            {
                FreshLevels();
            }
        }
    }

    public void Open()
    {
        isOpen = true;
    }

    void FreshLevels()
    {
        foreach (LevelIcon old in icons)
        {
            Destroy(old.gameObject);
        }
        icons.Clear();
        // Closing the list hides and deactivates it (SceneSelectControl, Garage); opening shows it again.
        content.gameObject.SetActive(true);
        foreach (string key in Main.Sington().GetKeysBySchema("LevelData"))
        {
            GDELevelDataData data;
            Main.Sington().GetGameDate().TryGetCustom(key, out data);
            if (data.belongscene != Main.Sington().GetUserData().nowScene)
            {
                continue;
            }
            LevelIcon icon = Instantiate(levelIcon, content, false);
            icon.level = int.Parse(key.Substring("level".Length));
            icon.name = "Level" + icon.level;
            icon.starCount = data.nowStars;
            if (data.isunlcok)
            {
                icon.SetUnLock();
            }
            else
            {
                icon.SetLock();
            }
            icons.Add(icon);
        }
    }
}
