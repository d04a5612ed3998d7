/*
 * Merges partner-info messages into a role's partner table. It also maps each partner type to a
 * resource key and a localized name.
 */
using System.Collections.Generic;
using SprotoType;


public class PartnerLogic
{
	public static PartnerLogic Instance { get { return Singleton<PartnerLogic>.Instance; } }
	/// <summary>
	/// Updates the role found by rid. Known partners take only the level and battle flag present in
	/// the message. Unknown partners are added as received. Every partner id in the message is
	/// returned in the route argument, whether new or updated.
	/// </summary>
	public MessageRouteArg OnPartnerInfoResponse(Sproto.SprotoTypeBase _req, long rid)
	{
		Partner_PartnerInfo.request partneInfo = _req as Partner_PartnerInfo.request;
		MessageRouteArg arg = new MessageRouteArg ();
		arg.partnerIds = new List<long> ();
		Role role = MultiDataMgr<Role>.GetEx (rid);
		foreach (var iter in partneInfo.partnerInfo) {
			arg.partnerIds.Add (iter.Key);
			if (role.partnerInfos.ContainsKey (iter.Key)) {
				if (iter.Value.HasPartnerLevel) {
					role.partnerInfos [iter.Key].partnerLevel = iter.Value.partnerLevel;
				}
				if (iter.Value.HasIsBattle) {
					role.partnerInfos [iter.Key].isBattle = iter.Value.isBattle;
				}

			} else {
				role.partnerInfos.Add (iter.Key, iter.Value);
			}
		}

		return arg;
	}

	public string GetPartnerTypeString(PartnerType partnerType)
	{
		// Any type besides the four listed returns an empty string, here and in
		// GetPartnerTypeName.
		if (partnerType == PartnerType.ATTACK)
			return "partner_2";
		else if (partnerType == PartnerType.DEFENSE)
			return "partner_3";
		else if (partnerType == PartnerType.HEAL)
			return "partner_4";
		else if (partnerType == PartnerType.ASSIST)
			return "partner_5";
		else
			return string.Empty;
	}

	public string GetPartnerTypeName(PartnerType partnerType)
	{
		// The four types map to consecutive language ids 71037 to 71040, in the same order as the
		// keys above.
		if (partnerType == PartnerType.ATTACK)
			return LanguageUtil.GetLanguageMsgByID (71037);
		else if (partnerType == PartnerType.DEFENSE)
			return LanguageUtil.GetLanguageMsgByID (71038);
		else if (partnerType == PartnerType.HEAL)
			return LanguageUtil.GetLanguageMsgByID (71039);
		else if (partnerType == PartnerType.ASSIST)
			return LanguageUtil.GetLanguageMsgByID (71040);
		else
			return string.Empty;
	}
}
