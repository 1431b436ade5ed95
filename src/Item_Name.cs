/*
 * Carries a name string and a hit flag for other components to set and read.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using GameDataEditor;

public class Item_Name : MonoBehaviour
{
    public string name;
    public bool HasHit = false;
}
