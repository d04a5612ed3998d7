/*
 * Plain data holders for items, task items, pets, NPCs and kill targets. Each constructor only
 * copies its arguments into public fields.
 */
using DG.Tweening;

public class ItemSet
{
    /// <summary>
    /// With no arguments, itemId is -1, itemIndex 0 and itemInfo null.
    /// </summary>
    public ItemSet(long _itemId = -1, long _itemIndex = 0, SprotoType.ItemInfo _itemInfo = null)
    {
        itemId = _itemId;
        itemIndex = _itemIndex;
        itemInfo = _itemInfo;
    }
    public long itemId;
    public long itemIndex;
    public SprotoType.ItemInfo itemInfo;
}

public class TaskItemSet
{
    public long itemId;
    public int itemNum;

    public TaskItemSet(long id, int num)
    {
        itemId = id;
        itemNum = num;
    }
}

public class TaskPetSet
{
    public long petId;
    public int petLevel;
    public int petTrun;
    public int reheatTimes;

    public TaskPetSet(long id, int lev, int trun, int _reheatTimes)
    {
        petId = id;
        petLevel = lev;
        petTrun = trun;
        reheatTimes = _reheatTimes;
    }
}

public class TaskNpcSet
{
    public long NpcId;
    public int time;

    public TaskNpcSet(long id, int t)
    {
        NpcId = id;
        time = t;
    }
}

public class TaskKillPet
{
    public long petId;
    public long petNum;

    /// <summary>
    /// num is passed as an int and widened into the long petNum field.
    /// </summary>
    public TaskKillPet(long id, int num)
    {
        petId = id;
        petNum = num;
    }
}
