/*
 * Parses comma-separated text tables into in-memory lookups for role animation: frame sequences
 * keyed by image id, direction and action; ride placements keyed by anima id, a second id and role
 * image id; and per-frame offset and sound data keyed by image id. SetRoleAnimdInfo sends a file's
 * text to one of three readers, chosen by the file's name. While reading frame sequences, the
 * attack-sound step writes into the offset data. That step does nothing for an image whose offset
 * table is not yet loaded, so an image's offset file must be read before its frame file. The
 * getters answer from these dictionaries and return null or zero when a key is missing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Data;
/// <summary>
/// 角色动作文件
/// </summary>
public class RoleAnima
{
    /// <summary>
    /// Filled only by ReadAnimaInfo; the innermost value holds the delay and frame-id list that
    /// GetAnimaPlayTime and GetAnimaFrames read.
    /// </summary>
    public Dictionary<long, Dictionary<long, Dictionary<long, RoleAnimaInfo>>> m_RoleAnimaDic = new Dictionary<long, Dictionary<long, Dictionary<long, RoleAnimaInfo>>>();//<角色id<方向id<动作ID，【角色动作信息】>>
    /// <summary>
    /// Divisor in GetAnimaPlayTime; raising it shortens every computed frame time.
    /// </summary>
    private float m_RoleSpeed = 2.5f;
    /// <summary>
    /// Filled by ReadRideAnimaInfo and CopyRideAnima; GetRideAnimaOffsetInfo matches the second key
    /// against a mapped ride role id and the innermost key against a role image id.
    /// </summary>
    public Dictionary<long, Dictionary<long, Dictionary<long, RoleRideAnimaOffsetInfo>>> m_RoleRideAnimaDic = new Dictionary<long, Dictionary<long, Dictionary<long, RoleRideAnimaOffsetInfo>>>();//<角色id动作id<方向id<角色座骑位置信息>>
    /// <summary>
    /// Replaced per image id by ReadOffsetAnimaInfo; caleAttackSound edits the frame entries in
    /// place rather than storing copies.
    /// </summary>
    public Dictionary<long, RoleOffsetAnimaInfo> m_RoleOffsetAnimaDic = new Dictionary<long, RoleOffsetAnimaInfo>();

    #region 请求角色动作文件
    /// <summary>
    /// Each non-comment line reads as an ignored first field, then direction, action and delay,
    /// then frame ids from the fifth field on. For example "x,3,2,500,10,11,12" stores delay 500
    /// and frames [10,11,12] under [imageId][3][2]. Reading stops at the first empty line, so
    /// anything after a blank line is skipped. A later line with the same direction and action
    /// replaces the earlier one.
    /// </summary>
    public void ReadAnimaInfo(string animaInfo, long imageId)
    {
        using (StringReader sr = new StringReader(animaInfo))
        {
            string line = string.Empty;
            string[] arr = null;
            int dir = 0;
            int action = 0;
            while (string.IsNullOrEmpty(line = sr.ReadLine()) == false)
            {
                if (!line.StartsWith("#"))
                {
                    arr = line.Split(',');
                    if (!m_RoleAnimaDic.ContainsKey(imageId))
                    {
                        m_RoleAnimaDic[imageId] = new Dictionary<long, Dictionary<long, RoleAnimaInfo>>();
                    }
                    dir = Convert.ToInt32(arr[1]);
                    if (!m_RoleAnimaDic[imageId].ContainsKey(dir))
                    {
                        m_RoleAnimaDic[imageId][dir] = new Dictionary<long, RoleAnimaInfo>();
                    }
                    action = Convert.ToInt32(arr[2]);
                    if (!m_RoleAnimaDic[imageId][dir].ContainsKey(action))
                    {
                        // This placeholder is always overwritten by the assignment after the frame
                        // list is built.
                        m_RoleAnimaDic[imageId][dir][action] = new RoleAnimaInfo();
                    }
                    RoleAnimaInfo info = new RoleAnimaInfo();
                    info.delay = Convert.ToInt32(arr[3]);
                    for (int i = 4; i < arr.Length; i++)
                    {
                        info.frameList.Add(Convert.ToInt32(arr[i]));
                    }

                    // Only attack actions facing direction 3 or 7 get their sound frame worked
                    // out, and the result is stored in the offset data, not in info.
                    if (action == (int)ActionEnum.ATTACK)
                    {
                        if (dir == 3 || dir == 7)
                        {
                            caleAttackSound(info, (int)imageId);
                        }
                    }

                    m_RoleAnimaDic[imageId][dir][action] = info;
                }
            }
        }
    }

    /// <summary>
    /// Returns the soundId of the first fixAttackSound entry whose textureId equals the given frame
    /// id in the image's FixImageDefine config. It returns 0 when there is no config or no match,
    /// and callers treat only values above 0 as an override.
    /// </summary>
    int getFixSoundId(int imageId, int animaId)
    {
        int result = 0;
        FixImageDefine fix = Common.m_Configs.GetFixImageByID(imageId, null);
        if (fix != null)
        {
            for (int i = 0; i < fix.fixAttackSound.Count; i++)
            {
                if (fix.fixAttackSound[i].textureId == animaId)
                {
                    return fix.fixAttackSound[i].soundId;
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Picks which position in the frame list plays the attack sound and records that position as
    /// attackPlaySoundFrame on the chosen frame's offset entry. The first pass tracks two
    /// positions: the last one whose soundNo is at least 10000 or that has a configured override,
    /// and the last one with any positive soundNo. Overrides rewrite soundNo along the way, and
    /// frames absent from the offset data are ignored. Example: soundNos 0, 10002, 300 mark
    /// position 1; soundNos 0, 0, 300 with no override fall back to position 2.
    /// </summary>
    void caleAttackSound(RoleAnimaInfo _RoleAnimaInfo, int imageId)
    {
        int frameId;
        int targetFrame = -1;

        int effectSoundId = 0;

        bool reset = false;
        int haveNoEffectSoundFrameCount = -1;

        for (int i = 0; i < _RoleAnimaInfo.frameList.Count; i++)
        {
            frameId = _RoleAnimaInfo.frameList[i];
            if (m_RoleOffsetAnimaDic.ContainsKey(imageId) && m_RoleOffsetAnimaDic[imageId].imageInfos.ContainsKey(frameId))
            {
                // Later positions overwrite earlier ones in both trackers, so the last qualifying
                // frame wins.
                if (m_RoleOffsetAnimaDic[imageId].imageInfos[frameId].soundNo >= 10000)
                {

                    targetFrame = i;
                }
                if (m_RoleOffsetAnimaDic[imageId].imageInfos[frameId].soundNo > 0)
                {
                    haveNoEffectSoundFrameCount = i;
                }

                effectSoundId = getFixSoundId(imageId, frameId);
                if (effectSoundId > 0)
                {
                    //将配置表规定的特效做音效动作的音效id全部替换
                    m_RoleOffsetAnimaDic[imageId].imageInfos[frameId].soundNo = effectSoundId;
                    targetFrame = i;

                }
            }
        }

        //choose most avaible
        if (targetFrame > -1 && _RoleAnimaInfo.frameList.Count > targetFrame)
        {
            frameId = _RoleAnimaInfo.frameList[targetFrame];
            if (m_RoleOffsetAnimaDic.ContainsKey(imageId) && m_RoleOffsetAnimaDic[imageId].imageInfos.ContainsKey(frameId))
            {
                // The 10000 test runs on soundNo after any override from the first pass, so an
                // override below 10000 is only marked by the branch below.
                if (m_RoleOffsetAnimaDic[imageId].imageInfos[frameId].soundNo >= 10000)
                {
                    m_RoleOffsetAnimaDic[imageId].imageInfos[frameId].attackPlaySoundFrame = targetFrame;
                    reset = true;
                }

                effectSoundId = getFixSoundId(imageId, frameId);
                if (effectSoundId > 0)
                {
                    //将配置表规定的特效做音效动作的音效id全部替换
                    m_RoleOffsetAnimaDic[imageId].imageInfos[frameId].soundNo = effectSoundId;
                    m_RoleOffsetAnimaDic[imageId].imageInfos[frameId].attackPlaySoundFrame = targetFrame;
                    reset = true;

                }
            }
        }

        // This is the fallback when the chosen frame got no mark. It uses the last position with
        // any positive soundNo, which can be a sound below 10000.
        if (!reset && haveNoEffectSoundFrameCount > -1 && _RoleAnimaInfo.frameList.Count > haveNoEffectSoundFrameCount)
        {
            frameId = _RoleAnimaInfo.frameList[haveNoEffectSoundFrameCount];
            if (m_RoleOffsetAnimaDic.ContainsKey(imageId) && m_RoleOffsetAnimaDic[imageId].imageInfos.ContainsKey(frameId))
            {
                m_RoleOffsetAnimaDic[imageId].imageInfos[frameId].attackPlaySoundFrame = haveNoEffectSoundFrameCount;
            }
        }
    }
    #endregion

    #region 请求角色坐骑动作
    /// <summary>
    /// Copies every ride entry of srcAnimaId under desAnimaId through each value's Clone. It
    /// returns false without changes when the source is missing or the destination already exists.
    /// Because of the as cast, a Clone result that is not a RoleRideAnimaOffsetInfo is stored as
    /// null.
    /// </summary>
    public bool CopyRideAnima(long srcAnimaId, long desAnimaId)
    {
        if (!m_RoleRideAnimaDic.ContainsKey(srcAnimaId))
        {
            return false;
        }
        if (m_RoleRideAnimaDic.ContainsKey(desAnimaId))
        {
            return false;
        }
        m_RoleRideAnimaDic[desAnimaId] = new Dictionary<long, Dictionary<long, RoleRideAnimaOffsetInfo>>();
        foreach (var iter in m_RoleRideAnimaDic[srcAnimaId])
        {
            if (!m_RoleRideAnimaDic[desAnimaId].ContainsKey(iter.Key))
            {
                m_RoleRideAnimaDic[desAnimaId][iter.Key] = new Dictionary<long, RoleRideAnimaOffsetInfo>();
            }
            foreach (var ride in iter.Value)
            {
                m_RoleRideAnimaDic[desAnimaId][iter.Key][ride.Key] = ride.Value.Clone() as RoleRideAnimaOffsetInfo;
            }
        }
        return true;
    }
    /// <summary>
    /// Does nothing when animaId is already loaded, so reloading needs ClearRoleAnimaInfo first.
    /// Each line is a role image id followed by groups of eight fields: key id, action direction,
    /// action index, ride role id and four offsets. (arr.Length - 1) / 8 groups are read, so 17
    /// fields give two groups and a partial trailing group is dropped; a line with fewer than nine
    /// fields adds nothing.
    /// </summary>
    public void ReadRideAnimaInfo(string rideAnimaInfo, long animaId, bool isRideEidt = false)
    {
        if (m_RoleRideAnimaDic.ContainsKey(animaId))
        {
            return;
        }
        using (StringReader sr = new StringReader(rideAnimaInfo))
        {
            string line = string.Empty;
            string[] arr = null;
            while (string.IsNullOrEmpty(line = sr.ReadLine()) == false)
            {
                if (!string.IsNullOrEmpty(line) && !line.StartsWith("#")) //实例化动作
                {
                    arr = line.Split(',');
                    if (string.IsNullOrEmpty(arr[0]))   //人物造型文件名id
                    {
                        continue;
                    }
                    // Parsed before the length test, so even a short line must start with a
                    // number.
                    var roleImageId = Convert.ToInt32(arr[0]);

                    if (arr != null && arr.Length >= 1 + 8 && string.IsNullOrEmpty(arr[0]) == false)
                    {
                        //骑乘动画配置文件，允许每个动作配置3个坐骑时，要给其他角色创建动作时方向错误
                        //当其他角色创建时优先查找动作对应的坐骑动作的正确方向，没有则按动作的第一个方向创建，不会出错
                        long dirId;
                        int animaActionDir;
                        int animaActionIndex;
                        int rideRoleId ;
                        int dirOffLeftX ;
                        int dirOffRightX ;
                        int dirOffDownX ;
                        int dirOffUpX ;
                        for (int i = 0; i < (arr.Length - 1) / 8; i++)
                        {
                            int tempIndex = i * 8;
                            dirId = Convert.ToInt32(arr[1 + tempIndex]);
                            animaActionDir = Convert.ToInt32(arr[2 + tempIndex]);
                            animaActionIndex = Convert.ToInt32(arr[3 + tempIndex]);
                            rideRoleId = Convert.ToInt32(arr[4 + tempIndex]);
                            dirOffLeftX = Convert.ToInt32(arr[5+ tempIndex]);
                            dirOffRightX = Convert.ToInt32(arr[6+ tempIndex]);
                            dirOffDownX = Convert.ToInt32(arr[7+ tempIndex]);
                            dirOffUpX = Convert.ToInt32(arr[8+ tempIndex]);
                            if (!m_RoleRideAnimaDic.ContainsKey(animaId))
                            {
                                m_RoleRideAnimaDic[animaId] = new Dictionary<long, Dictionary<long, RoleRideAnimaOffsetInfo>>();
                            }
                            if (!m_RoleRideAnimaDic[animaId].ContainsKey(dirId))
                            {
                                m_RoleRideAnimaDic[animaId][dirId] = new Dictionary<long, RoleRideAnimaOffsetInfo>();
                            }
                            // A repeated key id and role image id pair replaces the earlier group.
                            m_RoleRideAnimaDic[animaId][dirId][roleImageId] = new RoleRideAnimaOffsetInfo(roleImageId, animaActionDir, animaActionIndex, rideRoleId, dirOffLeftX, dirOffRightX, dirOffDownX, dirOffUpX,dirId);
                        }
                    }
                }
            }
        }
    }
    #endregion

    #region 请求解析修正图片位置文件
    /// <summary>
    /// Builds a fresh frame table, then replaces any table already stored for _imageId; the ride
    /// reader, by contrast, keeps the first load. Each line is frame image id, x offset, y offset,
    /// sound number and an optional fifth field. Reading stops at the first empty line.
    /// </summary>
    public void ReadOffsetAnimaInfo(string offsetAnimaInfo, long _imageId)
    {
        using (StringReader sr = new StringReader(offsetAnimaInfo))
        {
            string line = string.Empty;
            string[] arr = null;
            int imageId;
            float offsetX, offsetY;
            int soundNo;
            // Declared outside the loop, so a line without a fifth field reuses the value from the
            // previous line that had one, starting from 0.
            var chgScaleOffsetY = 0;
            var dynamicOffsetInfo = new RoleOffsetAnimaInfo();
            while (string.IsNullOrEmpty(line = sr.ReadLine()) == false)
            {
                if (!line.StartsWith("#")) //实例化修正图片
                {
                    arr = line.Split(',');
                    imageId = Convert.ToInt32(arr[0]);
                    offsetX = (float)Convert.ToDouble(arr[1]);
                    offsetY = (float)Convert.ToDouble(arr[2]);
                    soundNo = Convert.ToInt32(arr[3]);

                    if(arr.Length > 4)
                    {
                        chgScaleOffsetY = Convert.ToInt32(arr[4]);
                    }
                                                              
                    dynamicOffsetInfo.imageInfos[imageId] = new RoleAnimaFrameInfo(imageId, offsetX, offsetY, soundNo,chgScaleOffsetY);
                    
                }
            }

            m_RoleOffsetAnimaDic[_imageId] = dynamicOffsetInfo;
        }

    }
    /// <summary>
    /// Returns the frame image ids of an image's offset table in enumeration order, or null when
    /// none is loaded.
    /// </summary>
    private List<long> GetAllFrameImages(long animaId)
    {
        if (m_RoleOffsetAnimaDic.ContainsKey(animaId))
        {
            var list = new List<long>();
            foreach (var iter in m_RoleOffsetAnimaDic[animaId].imageInfos)
            {
                list.Add(iter.Key);
            }
            return list;
        }
        return null;
    }
    #endregion

    #region 设置角色动作信息
    /// <summary>
    /// Chooses the reader by a case-sensitive substring of fileName. A name containing "Ride" wins
    /// over "Offset", and any other name is read as a frame sequence file.
    /// </summary>
    public void SetRoleAnimdInfo(string fileName, string info, long imageId)
    {
        if (fileName.IndexOf("Ride") >= 0)
        {
            this.ReadRideAnimaInfo(info, imageId);
        }
        else if (fileName.IndexOf("Offset") >= 0)
        {
            this.ReadOffsetAnimaInfo(info, imageId);
        }
        else
        {
            this.ReadAnimaInfo(info, imageId);
        }
    }

    /// <summary>
    /// 检查是否有指定的角色动作
    /// </summary>
    /// <param name="imageId"></param>
    /// <returns></returns>
    public bool CheckRoleAnimaInfo(long imageId)
    {
        return (m_RoleAnimaDic.ContainsKey(imageId));
    }

    /// <summary>
    /// 检查是否有指定的座骑动作
    /// </summary>
    /// <param name="imageId"></param>
    /// <returns></returns>
    public bool CheckRoleRideInfo(long imageId)
    {
        return (m_RoleRideAnimaDic.ContainsKey(imageId));
    }

    /// <summary>
    /// 清理loader已经下载完成的动作()动作)，避免重复下载
    /// </summary>
    /// <param name="animaId"></param>
    public void ClearRoleAnimaInfo(long animaId)
    {
        //清理动作
        if (m_RoleAnimaDic.ContainsKey(animaId))
        {
            // Only the frame and ride tables are cleared; offset data for the id stays, including
            // any attack sound frames written into it.
            m_RoleAnimaDic[animaId].Clear();
            m_RoleAnimaDic.Remove(animaId);
        }
        //清理坐骑
        if (m_RoleRideAnimaDic.ContainsKey(animaId))
        {
            m_RoleRideAnimaDic[animaId].Clear();
            m_RoleRideAnimaDic.Remove(animaId);
        }
    }

    /// <summary>
    /// 释放
    /// </summary>
    public void Release()
    {
        //清理动作
        foreach (var iter in m_RoleAnimaDic)
        {
            // Clears each per-direction action table before dropping the outer entries; offset
            // data is not touched here.
            foreach (var ite in iter.Value)
            {
                ite.Value.Clear();
            }
        }
        m_RoleAnimaDic.Clear();
        //清理坐骑
        foreach (var iter in m_RoleRideAnimaDic)
        {
            foreach (var ite in iter.Value)
            {
                ite.Value.Clear();
            }
        }
        m_RoleRideAnimaDic.Clear();
    }

    /// <summary>
    /// True only when all three levels exist, so callers can index the nested table without a
    /// KeyNotFoundException.
    /// </summary>
    bool CheckContainsKey(long animaId, int dir, int action)
    {
        if (m_RoleAnimaDic.ContainsKey(animaId) && m_RoleAnimaDic[animaId].ContainsKey(dir) && m_RoleAnimaDic[animaId][dir].ContainsKey(action))
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Gives the per-frame time in seconds: delay in milliseconds divided by frame count and by
    /// m_RoleSpeed. For delay 800 and 8 frames: 0.8 / 8 / 2.5 = 0.04. A missing entry returns 0,
    /// and an entry with no frames divides by zero in float arithmetic, giving infinity or NaN.
    /// </summary>
    public float GetAnimaPlayTime(long animaId, int dir, int action)
    {
        if (CheckContainsKey(animaId, dir, action))
        {
            int nFrameCount = m_RoleAnimaDic[animaId][dir][action].frameList.Count;
            return (m_RoleAnimaDic[animaId][dir][action].delay / 1000.0f / nFrameCount / m_RoleSpeed);
        }
        else
        {
            return 0.0f;
        }
    }

    /// <summary>
    /// Returns the cached list itself, so changes made by a caller alter the stored sequence.
    /// </summary>
    public List<int> GetAnimaFrames(long animaId, int dir, int action)
    {
        if (CheckContainsKey(animaId, dir, action))
        {
            return m_RoleAnimaDic[animaId][dir][action].frameList;
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// 获取坐骑动作信息 
    /// </summary>
    /// <param name="animaId">动作方向id</param>
    /// <param name="imageId">动作序列id</param>
    /// <param name="rideRoleImageId">坐骑角色造型id</param>
    /// <returns></returns>
    public RoleRideAnimaOffsetInfo GetRideAnimaOffsetInfo(long animaId, long imageId, int rideRoleImageId)
    {
        // The ride role id must be known to BaseRoleDef and is replaced by its mapped value before
        // lookup; unknown ids give null.
        if (!RoleDefine.BaseRoleDef.ContainsKey(rideRoleImageId))
        {            
            return null;
        }
        rideRoleImageId = (int)RoleDefine.BaseRoleDef[rideRoleImageId];
        //查找动作对应的坐骑动作的正确方向，没有则按动作的第一个方向创建，不会出错
        //没有则按动作的第一个方向创建
        if (m_RoleRideAnimaDic.ContainsKey(animaId) && m_RoleRideAnimaDic[animaId].ContainsKey(rideRoleImageId) && m_RoleRideAnimaDic[animaId][rideRoleImageId].ContainsKey(imageId))
        {
            return m_RoleRideAnimaDic[animaId][rideRoleImageId][imageId];
        }
        // This fallback only runs when the mapped ride role id is absent. If that id is present
        // but lacks imageId, the method returns null.
        if (m_RoleRideAnimaDic.ContainsKey(animaId) && !m_RoleRideAnimaDic[animaId].ContainsKey(rideRoleImageId) && m_RoleRideAnimaDic[animaId].Count > 0)
        {
            foreach (var iter in m_RoleRideAnimaDic[animaId])
            {
                // Takes the first entry in enumeration order. Returns null if imageId is not in
                // that entry.
                RoleRideAnimaOffsetInfo rideInfo;
                iter.Value.TryGetValue(imageId, out rideInfo);
                return rideInfo;
            }
        }
        return null;
    }

    /// <summary>
    /// 获取角色修正信息(坐骑用)
    /// </summary>
    /// <param name="animaId"></param>
    /// <returns></returns>
    public RoleAnimaFrameInfo GetRoleOffsetAndSound(int animaId, int imageId)
    {
        // The int arguments widen to the long keys; the result is null when either the image or
        // the frame is missing.
        if (m_RoleOffsetAnimaDic.ContainsKey(animaId) && m_RoleOffsetAnimaDic[animaId].imageInfos.ContainsKey(imageId))
        {
            return m_RoleOffsetAnimaDic[animaId].imageInfos[imageId];
        }
        return null;
    }
    #endregion

}
