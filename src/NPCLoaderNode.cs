using UnityEngine;

/// <summary>The spot where a mission's NPC appears: one of the NPC prefabs, at random, standing on it.</summary>
public class NPCLoaderNode : MonoBehaviour
{
    public NPCPersonControl[] npcPrefabs;

    public NPCPersonControl ADDRandomNPC()
    {
        return Instantiate(npcPrefabs[Random.Range(0, npcPrefabs.Length)], transform.position, transform.rotation);
    }
}
