using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using GameDataEditor;

/// <summary>
/// The file is Items_Name but the class is Item_Name; Unity needs them to match to attach it as a
/// component.
/// </summary>
public class Item_Name : MonoBehaviour
{
    public string name;
    public bool HasHit = false;
}
