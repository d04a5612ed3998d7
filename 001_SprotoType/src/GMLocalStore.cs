/*
 * Stores string lists in PlayerPrefs joined by '|'. For example, ["5","10"] is saved as "5|10" and
 * loaded back as two strings.
 */
using UnityEngine;
public class GMLocalStore : SingletonTemplate<GMLocalStore>
{
    public void SaveData(string key, params string[] datas)
    {
        string str = "";
        for (int i = 0; i < datas.Length; i++)
        {
            str += datas[i];
            if (i < datas.Length - 1)
            {
                str += "|";
            }
        }
        Debug.Log("d::" + str);
        PlayerPrefs.SetString(key, str);
    }

    public string[] LoadData(string key)
    {
        var val = PlayerPrefs.GetString(key);
        // A missing or empty key gives an empty array. GMCommand then falls back to "0" for every
        // parameter.
        if (string.IsNullOrEmpty(val))
        {
            return new string[0];
        }
        return val.Split('|');
    }
}
