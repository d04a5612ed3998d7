/*
 * Shows a text label and one row per ItemAttribute by cloning a hidden template Image into a
 * container. OnInit must run before Updata because it fetches the control and hides the template.
 * Each Updata call first destroys every row the previous call created, so repeated calls replace
 * rows and do not accumulate them. It then sets the container height from the row count and
 * rebuilds the parent layout at once, so the new size takes effect in the same frame.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UINewStoreRightItem3Screen : SubScreenBase
{
    private UINewStoreRightItem3Ctrl m_Ctrl;

    private List<Image> imgs = new List<Image>();

    public UINewStoreRightItem3Screen(UISubCtrlBase _ctrl, ScreenParameter parameter)
        : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UINewStoreRightItem3Ctrl;
        // The template stays hidden; only its clones are switched on.
        m_Ctrl.img.SetActiveEx(false);
    }

    public void Updata(string str, List<ItemAttribute> itemAttributes)
    {
        m_Ctrl.txt.text = str;
        if (imgs != null && imgs.Count > 0)
        {
            for (int i = 0; i < imgs.Count; i++)
            {
                GameObject.Destroy(imgs[i].gameObject);
            }
        }


        imgs.Clear();

        for (int i = 0; i < itemAttributes.Count; i++)
        {
            ItemAttribute itemtemp = itemAttributes[i];

            Image tempImage =
                GameObject.Instantiate<Image>(m_Ctrl.img, m_Ctrl.trans);
            // Child 0 of each clone takes the name and child 1 takes the value. Unequal bounds
            // show as a range, so min 3 and max 7 gives "3~7"; equal bounds show one number, such
            // as "5".
            if (itemtemp.min != itemtemp.max)
            {
                tempImage.transform.GetChild(0).GetComponent<TextMeshProUGUI>().text = itemtemp.name;
                tempImage.transform.GetChild(1).GetComponent<TextMeshProUGUI>().text =
                    string.Format("{0}~{1}", itemtemp.min, itemtemp.max);
            }
            else
            {
                tempImage.transform.GetChild(0).GetComponent<TextMeshProUGUI>().text = itemtemp.name;
                tempImage.transform.GetChild(1).GetComponent<TextMeshProUGUI>().text = itemtemp.min.ToString();
            }


            tempImage.SetActiveEx(true);
            imgs.Add(tempImage);
        }

        // Only the height changes, at 28 per row: 4 attributes give 112, and an empty list gives
        // 0.
        m_Ctrl.trans.rectTransform().sizeDelta =
            new Vector2(m_Ctrl.trans.rectTransform().sizeDelta.x, 28 * itemAttributes.Count);
        LayoutRebuilder.ForceRebuildLayoutImmediate(m_Ctrl.parentCtrl.rectTransform());
    }
}
