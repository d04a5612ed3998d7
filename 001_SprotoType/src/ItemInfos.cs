/*
 * Plain holder pairing a SprotoType.ItemInfo record with a long count.
 */
using UnityEngine;
using Data;
public class ItemInfos
{
    public SprotoType.ItemInfo ItemInfo;
    public long count;
}
