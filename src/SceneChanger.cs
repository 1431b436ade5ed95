/*
 * Applies the current scene's look from game data. FreashScene takes the GDESceneDataData keyed by
 * the user's nowScene, loads its five textures from Resources into the shared materials and sets
 * the "Directional light" intensity. Awake also stores the record's itemSkin in index.
 */
using UnityEngine;
using GameDataEditor;

public class SceneChanger : MonoBehaviour
{
	public Material road;
	public Material cliff;
	public Material two;
	public Material ground;
	public Material bottom;

	/// <summary>
	/// Static so Map.Start can read it to pick its visible variant.
	/// </summary>
	public static int  index = 0;

	public static int loadIndex;

	void Awake ()
	{
		loadIndex = 0;
		FreashScene ();
		GDESceneDataData sceneData;
		DictionaryExtensions.TryGetCustom (Main.Sington ().GetGameDate (), Main.Sington ().GetUserData ().nowScene, out sceneData);
		index = sceneData.itemSkin;
	}

	public void FreashScene ()
	{
		GDESceneDataData sceneData;
		DictionaryExtensions.TryGetCustom (Main.Sington ().GetGameDate (), Main.Sington ().GetUserData ().nowScene, out sceneData);

		road.SetTexture ("_MainTex", (Texture)Resources.Load (sceneData.roadTexture));
		cliff.SetTexture ("_MainTex", (Texture)Resources.Load (sceneData.cliffTexture));
		two.SetTexture ("_MainTex", (Texture)Resources.Load (sceneData.twoTexture));
		ground.SetTexture ("_MainTex", (Texture)Resources.Load (sceneData.groundTexture));
		bottom.SetTexture ("_MainTex", (Texture)Resources.Load (sceneData.bottomTexture));
		GameObject.Find ("Directional light").GetComponent<Light> ().intensity = sceneData.light;
	}
}
