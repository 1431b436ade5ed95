/*
 * Gives access to the game data store. It is a lazily created singleton that lasts across scenes:
 * Sington builds a GameObject named "Main", marks it DontDestroyOnLoad and adds this component.
 * Awake then loads "gde_data", and the accessors read level records, schema keys and a cached user
 * record from that store.
 */
using UnityEngine;

using GameDataEditor;
using System.Collections.Generic;

public class Main : MonoBehaviour
{

    public int nowLevel = 1;

    public int nowCoins = 0;

    public int preShowCar = 0;

    void Awake()
    {
        GDEDataManager.Init("gde_data");

    }
    public Dictionary<string,object> GetGameDate()
    {
        return GDEDataManager.DataDictionary;
    }
    public List<string> GetKeysBySchema(string schemaName)
    {
        List<string> keys;
        GDEDataManager.GetAllDataKeysBySchema(schemaName, out keys);
        return keys;
    }
    public GDELevelDataData GetNowLevelData(int levelIndex)
    {
        GDELevelDataData levelData;
        // Level records are stored under "level" plus the index, so index 3 reads "level3".
        GDEDataManager.DataDictionary.TryGetCustom("level" + levelIndex, out levelData);
        return levelData;
    }

    [SerializeField]
    GDEUserDataData _userData;
    public GDEUserDataData GetUserData()
    {
        // The user record is loaded again only when the cache is null or its Key is empty.
        // Otherwise the same cached object is returned.
        if (_userData==null|| string.IsNullOrEmpty(_userData.Key))
        {
            GDEDataManager.DataDictionary.TryGetCustom("UserData", out _userData);
        }
        return _userData;
    }
    void Update()
    {

    }


    private static Main mainSington;

    public static Main Sington()
    {
        if (mainSington == null)
        {
            GameObject go = new GameObject();
            go.name = "Main";
            DontDestroyOnLoad(go);
            // AddComponent runs Awake, so the data manager is loaded before the new instance is
            // returned.
            mainSington = go.AddComponent<Main>();
            return mainSington;
        }
        else
        {

            return mainSington;
        }
    }



}
