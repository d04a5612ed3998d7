/*
 * Turns rank, activity and video protocol messages into MessageRouteArg values. Each handler casts
 * the incoming Sproto object to one concrete request or response type and copies chosen fields
 * into a new MessageRouteArg. The handlers keep no state between calls.
 */
using System;
using SprotoType;

public class RankLogic
{
    /// <summary>
    /// The cast uses as, so a message of another type yields null and the first field read throws a
    /// NullReferenceException; each handler must only receive its own message type.
    /// </summary>
    public MessageRouteArg OnGetRankResponse(Sproto.SprotoTypeBase _req, System.Int64 rid)
    {
        var _response = _req as Rank_GetRank.response;
        return new MessageRouteArg 
        {
            rankType = _response.rankType,
            rankInfo = _response.rankInfo,
            rankPetImageList = _response.petImageList,
            rankPetIdList = _response.petIdList,
            rankPetSubSub = _response.isSubSub,
        };
    }

    /// <summary>
    /// Reads a request sent to the client rather than a response, but fills the same five rank
    /// fields in the same way as OnGetRankResponse.
    /// </summary>
    public MessageRouteArg OnSendRankRequest(Sproto.SprotoTypeBase _req, System.Int64 rid)
    {
        var _response = _req as Rank_SendRank.request;
        return new MessageRouteArg 
        {
            rankType = _response.rankType,
            rankInfo = _response.rankInfo,
            rankPetImageList = _response.petImageList,
            rankPetIdList = _response.petIdList,
            rankPetSubSub = _response.isSubSub,
        };
    }

    /// <summary>
    /// The message's rankInfo goes into actvityRankInfo, not rankInfo, as in
    /// OnGetActivityRankResponse.
    /// </summary>
    public MessageRouteArg SendActivityRank(Sproto.SprotoTypeBase _req, System.Int64 rid)
    {
        var _response = _req as Rank_SendActivityRank.request;
        return new MessageRouteArg 
        {
            rankType = _response.rankType,
            actvityRankInfo = _response.rankInfo,
            activityExtra = _response.extra,
        };
    }

    /// <summary>
    /// Only the three detail fields are set; rankType and the other rank fields keep their
    /// defaults.
    /// </summary>
    public MessageRouteArg OnGetRankDetailInfoResponse(Sproto.SprotoTypeBase _req, System.Int64 rid)
    {
        var _response = _req as Rank_GetRankDetailInfo.response;

        return new MessageRouteArg()
        {
            roleInfo = _response.roleAttr,
            itemInfo = _response.itemInfo,
            petInfo = _response.petInfo,
        };
    }

    public MessageRouteArg OnGetActivityRankResponse(Sproto.SprotoTypeBase _req, System.Int64 rid)
    {
        var _response = _req as Rank_GetActivityRank.response;

        return new MessageRouteArg()
        {
            rankType = _response.rankType,
            actvityRankInfo = _response.rankInfo,
            activityExtra = _response.extra,
        };
    }

    /// <summary>
    /// Reads the Other_ activity rank response, whose isOpen maps to ActivityOpenFlg, together with
    /// the pet and reward flags.
    /// </summary>
    public MessageRouteArg OnNewGetActivityRankResponse(Sproto.SprotoTypeBase _req, System.Int64 rid)
    {
        var _response = _req as Other_GetActivityRank.response;

        return new MessageRouteArg()
        {
            actvityRankInfo = _response.rankInfo,
            ActivityOpenFlg = _response.isOpen,
            getPetFlg = _response.getPetFlg,

            getRewardFlg = _response.getRewardFlg,
            sendPetFlg = _response.sendPetFlg,
            action = _response.action,
        };
    }

    public MessageRouteArg OnGetActivityRandFbResponse(Sproto.SprotoTypeBase _req, System.Int64 rid)
    {
        var _response = _req as Activity_RandFb.response;

        return new MessageRouteArg()
        {
            ActivityFuBenType = _response.type,
            activityExtra = _response.extra,
            ActivityTeamInfoList = _response.teamInfo,

            ActivityFuBenRoleNum = _response.roleNum,
            ActivityOpenFlg = _response.openFlg,
        };
    }

    /// <summary>
    /// maxPage and page are narrowed to int with an explicit cast.
    /// </summary>
    public MessageRouteArg OnGetVideosResponse(Sproto.SprotoTypeBase _req, System.Int64 rid)
    {
        var _response = _req as Activity_VideosMgr.response;

        return new MessageRouteArg()
        {
            videosInfo = _response.videosInfos,
            videosMaxPage = (int)_response.maxPage,
            page = (int)_response.page,
        };
    }
}
