/*
 * Spawns many TextMeshProUGUI copies under load. After config data is loaded, scheduled CreateTmp
 * calls each clone tmp timeCount times at random screen positions with a localized string.
 * Scheduled Realese calls trim the list down to the 1000 newest clones.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;

public class TMPTest : MonoBehaviour
{
    public TextMeshProUGUI tmp;
    public int count;
    public float interval;
    List<TextMeshProUGUI> list=new List<TextMeshProUGUI> ();
    private int num;
    public int timeCount=1;
    // Start is called before the first frame update
    void Start()
    {

        Common.InitConfigsData(false);
        Scheduler.Get(this, count, interval, CreateTmp).SetDaley(1).StartScheduler();
        Scheduler.Get(this, -1, 1, Realese).SetDaley(1).StartScheduler();
    }
    public void CreateTmp()
    {
        for (int i = 0; i < timeCount; i++)
        {
            var otmp = Instantiate(tmp, transform);
            Vector2 pos = new Vector2(Random.Range(0, Screen.width), Random.Range(0, Screen.height));
            var pos2 = Camera.main.ScreenToWorldPoint(pos);
            pos2.z = 0;
            otmp.transform.position = pos2;
            otmp.text = LanguageUtil.GetLanguageMsgByID(71073);
            list.Add(otmp);
            // num counts every clone ever made and is never reduced by Realese.
            num++;
        }
        Debug.Log("num" + num);
        
    }

    public void Realese()
    {
            // Keeps the newest 1000. For example, with 1200 clones the first 200 are destroyed,
            // then removed from the list in one RemoveRange call.
            if (list.Count > 1000)
            {
                for (int i = 0; i < list.Count - 1000; i++)
                {
                    Destroy(list[i].gameObject);
                }
                list.RemoveRange(0, list.Count - 1000);
            }

    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
