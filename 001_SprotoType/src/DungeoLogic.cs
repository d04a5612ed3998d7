/*
 * Handlers for two dungeon responses: the finish handler returns null, while the reward handler
 * wraps the cast response unchanged in a new MessageRouteArg's dungeoReward field.
 */
using UnityEngine;

public class DungeoLogic
{
    public MessageRouteArg OnFinishDungeoResponse(Sproto.SprotoTypeBase _req, long rid)
    {
        return null;
    }

    public MessageRouteArg OnRequestRewardResponse(Sproto.SprotoTypeBase _req, long rid)
    {
        SprotoType.Dungeo_RequestReward.response resp = _req as SprotoType.Dungeo_RequestReward.response;

        MessageRouteArg arg = new MessageRouteArg();
        arg.dungeoReward = resp;
        return arg;
    }

}
