/*
 * Tracks combo stunts. Each StuntInfo is loaded from the StuntData schema in Awake. It counts
 * distinct objects reported under its own name within a time window, and once needTrigger of them
 * are collected it awards its score through CarParkGameRule. StuntDetector is the scene-wide entry
 * point: AddStunts passes each report to every StuntInfo, Update counts down each window, and
 * StarSlow halves TimeManager.scale for a while.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GameDataEditor;


[System.Serializable]
public class StuntInfo
{
    public string stuntName;
    public string stuntNameEn;
    public List<GameObject> nowTriggers = new List<GameObject>();//连击的目标
    public int needTrigger;//需要多少连击个

    public int nowIndex;//当前在集第几个了
    public float nowLeftTime;

    public int score;

    public bool isStunting;

    public void LoadData(GameDataEditor.GDEStuntDataData data)
    {
        stuntName = data.itemName;
        needTrigger = data.needTrigger;
        stuntNameEn = data.stuntName;
        score = data.score;    
    }

    /// <summary>
    /// 添加新特技
    /// </summary>
    public void AddNewOne(string sname, GameObject target, float keepTime)
    {

        // Reports under another name are ignored, so each info reacts only to its own item name.
        if (sname == stuntName)
        {
            // Hitting the same object again restarts the chain with that object as its first entry
            // instead of counting it twice.
            if (nowTriggers.Contains(target))
            {
                Clear();
                AddNewOne(sname, target, keepTime);
                isStunting = true;
            }
            else
            {
                isStunting = true;
                nowTriggers.Add(target);
                nowIndex++;
                // Each new object resets the window to the full keepTime.
                nowLeftTime = keepTime;
                // Example: with needTrigger 3, the third distinct object awards score times
                // scoreScale, and the chain is then cleared so counting starts over.
                if (nowIndex >= needTrigger)
                {
                    CarParkGameRule.single.AddNewStunt(stuntNameEn, (int)(score * CarParkGameRule.single.scoreScale));
                    // Sounds play only for chains of more than one object; single-trigger stunts
                    // score silently.
                    if(nowIndex >1)
                    {
                        if(stuntNameEn == "Collect Stars")
                        {
                            MasterAudio.PlaySound("perfect");
                        }
                        else
                        {
                            MasterAudio.PlaySound("Cheer");
                        }                       
                    }
                    Clear();
                }
            }
        }
    }

    public void Deal()
    {
        if (isStunting)
        {
            // The window counts down in frame time and clears a partial chain when it runs out.
            nowLeftTime -= Time.deltaTime;
            if (nowLeftTime <= 0)
            {
                Clear();
            }
        }
    
    }

    public void Clear()
    {
        isStunting = false;
        nowTriggers.Clear();
        nowIndex = 0;
        nowLeftTime = 0;
    }
}
public class StuntDetector : MonoBehaviour
{
    public static StuntDetector single;
    public List<StuntInfo> infos;

    bool isSlowing;
    void Awake()
    {
        // Assigned in Awake so other objects can reach single from their Start or from later
        // physics callbacks.
        single = this;

        List<string> allKeys = Main.Sington().GetKeysBySchema("StuntData");
        for (int i = 0; i < allKeys.Count; i++)
        {
            GameDataEditor.GDEStuntDataData data;
            GameDataEditor.GDEDataManager.DataDictionary.TryGetCustom(allKeys[i], out data);
            StuntInfo newInfo = new StuntInfo();
            newInfo.LoadData(data);
            infos.Add(newInfo);
        }
    }
    // Update is called once per frame
    void Update()
    {
        for (int i = 0; i < infos.Count; i++)
        {
            infos[i].Deal();
        }
    }

    public void StarSlow(float keepTime)
    {
        // A new slow-down replaces a running one, so its keepTime counts from now.
        StopAllCoroutines();
        StartCoroutine(DealSlow(keepTime));
    }

    IEnumerator DealSlow(float keepTime)
    {

        isSlowing = false;
        // Game speed is halved until keepTime seconds have passed, then set back to full speed.
        TimeManager.scale = .5f;
        yield return new WaitForSeconds(keepTime);
        TimeManager.scale = 1f;
        isSlowing = true;
    }
    

    public void AddStunts(string sname, GameObject target,float keepTime)
    {
        for (int i = 0; i < infos.Count; i++)
        {
            infos[i].AddNewOne(sname, target,keepTime);
        }
    }


    [ContextMenu("FixedLevel")]
    public void FixedLevel()
    {
    }
}
