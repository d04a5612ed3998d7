/*
 * Plain data record holding type, id, count, index, level and trans values.
 */
using UnityEngine;
using Data;

public class ItemPet
{
    public int type;
    public long id;
    public long count;
    public long index;
    public long level;
    public long trans;
}
