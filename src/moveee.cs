using UnityEngine;

/// <summary>
/// Scrolls the texture diagonally at speed units per second.
/// </summary>
public class moveee : MonoBehaviour
{
    public Material me;
    public float offet;
    public float speed = 10;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        offet += Time.deltaTime * speed;
        // This changes the shared material asset, so every renderer using it scrolls as well.
        me.mainTextureOffset = new Vector2(offet, offet);
	}
}
