using UnityEngine;

/// <summary>A button with an on and an off state (the plough button of the level UI).</summary>
public class TwoStateButton : MonoBehaviour
{
}
