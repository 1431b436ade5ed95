/*
 * Shows stunt notices as a stack of labels cloned from simpleText. AddNewSuntInfo either adds to
 * the newest label when the same stunt repeats or inserts a new label at the top. Update slides
 * each label toward its slot, counts down its keep time, then fades the label out and destroys it.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

[System.Serializable]
public class StuntTextData
{
    public Text info;
    public string stuntName;
    public int score;
    public float keepTime = 1;

    public void SetText()
    {
        // The text reads as the name, a plus sign and the accumulated score.
        info.text =  stuntName +"+" + score;
    }

}


public class StuntInfoShow : MonoBehaviour
{
    public GameObject simpleText;
    public List<StuntTextData> list = new List<StuntTextData>();
    // Use this for initialization
    void Start()
    {

    }
    // Update is called once per frame
    void Update()
    {
        for (int i = 0; i < list.Count; i++)
        {
            // Slot i sits 30 units below slot i-1, starting at (-100, -100), so index 0 is the
            // newest label at the top; a lerp factor of 10 times deltaTime eases each label into
            // place.
            list[i].info.GetComponent<RectTransform>().anchoredPosition = Vector2.Lerp(list[i].info.GetComponent<RectTransform>().anchoredPosition, new Vector2(-100, -100 - i * 30), 10 * Time.deltaTime);
            list[i].keepTime -= Time.deltaTime;
            if (list[i].keepTime <= 0)
            {
                // Once keepTime runs out, alpha drops by deltaTime each frame, so a label fades
                // from full to nothing in about one second.
                list[i].info.color = new Color(1, 1, 1, list[i].info.color.a - Time.deltaTime);
                if (list[i].info.color.a <= 0)
                {
                    Destroy(list[i].info.gameObject);
                    list.RemoveAt(i);
                }
            }
        }
    }

    public void AddNewSuntInfo(string sname, int score)
    {
        if (list.Count != 0)
        {
            // Only the newest label is compared, so a repeat of an older stunt starts a new label.
            if (sname != list[0].stuntName)
            {

                StuntTextData data = new StuntTextData();
                GameObject label = Instantiate(simpleText);
                // Copying the template's world position and rotation puts a new label where the
                // template sits, and Update then slides it to its slot.
                label.transform.parent = transform;
                label.transform.position = simpleText.transform.position;
                label.transform.rotation = simpleText.transform.rotation;
                label.transform.localScale = Vector3.one;

                data.info = label.GetComponent<Text>();
                data.stuntName = sname;
                data.score = score;
                data.SetText();

                list.Insert(0, data);
            }
            else
            {
                list[0].score += score;
                // Restoring full alpha and keepTime brings back a fading label for a full keep time.
                list[0].info.color = new Color(1, 1, 1, 1);
                list[0].keepTime = 1;
                list[0].SetText();
            }
        }
        else
        {
            StuntTextData data = new StuntTextData();
            GameObject label = Instantiate(simpleText);
            label.transform.parent = transform;
            label.transform.position = simpleText.transform.position;
            label.transform.rotation = simpleText.transform.rotation;
            label.transform.localScale = Vector3.one;

            data.info = label.GetComponent<Text>();
            data.stuntName = sname;
            data.score = score;
            data.SetText();

            list.Insert(0, data);
        }
    }



}
