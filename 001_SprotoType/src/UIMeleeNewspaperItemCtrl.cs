/*
 * Row labels filled by index: rank, name, guild, wins, damage.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIMeleeNewspaperItemCtrl : UISubCtrlBase
{
    public List<TextMeshProUGUI> texts;
}
