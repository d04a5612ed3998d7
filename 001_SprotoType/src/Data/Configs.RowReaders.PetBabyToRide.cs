/// <summary>
///   <para>AUTO- GENERATED , DO NOT EDIT</para>
/// </summary>
namespace Data
{
public partial class Configs
{
	public static void Deserialize(PetBabyDefine ins, tabtoy.DataReader reader)
	{
		var tag = -1;
		while(-1 != (tag = reader.ReadTag()))
		{
			switch(tag)
			{
			    case 65536:
			        ins.ID = reader.ReadInt32();
			        break;
			    case 65537:
			        ins.petId = reader.ReadInt32();
			        break;
			    case 589826:
			        ins.point = reader.ReadStruct<transferPoint>(transferPointDeserializeHandler);
			        break;
			    case 589827:
			        ins.condtion.Add(reader.ReadStruct<petbabytransrequireInfo>(petbabytransrequireInfoDeserializeHandler));
			        break;
			}
		}
	}
}

public partial class Configs
{
	static tabtoy.DeserializeHandler<PetDataInfo> PetDataInfoDeserializeHandler
	{
		get
		{
			if(_PetDataInfoDeserializeHandler == null)
			{
				_PetDataInfoDeserializeHandler = new tabtoy.DeserializeHandler<PetDataInfo>(Deserialize);
			}

			return _PetDataInfoDeserializeHandler;
		}
	}	

	public static void Deserialize(PetDataInfo ins, tabtoy.DataReader reader)
	{
		var tag = -1;
		while(-1 != (tag = reader.ReadTag()))
		{
			switch(tag)
			{
			    case 131072:
			        ins.itemId = reader.ReadInt64();
			        break;
			    case 65537:
			        ins.itemNum = reader.ReadInt32();
			        break;
			    case 131074:
			        ins.petId = reader.ReadInt64();
			        break;
			    case 524291:
			        ins.currencyType = reader.ReadEnum<PetDataInfooEnumA>();
			        break;
			    case 65540:
			        ins.currencyValue = reader.ReadInt32();
			        break;
			    case 65541:
			        ins.petNum = reader.ReadInt32();
			        break;
			    case 65542:
			        ins.petLevel = reader.ReadInt32();
			        break;
			    case 65543:
			        ins.petTrans = reader.ReadInt32();
			        break;
			    case 65544:
			        ins.petImage = reader.ReadInt32();
			        break;
			    case 65545:
			        ins.scId = reader.ReadInt32();
			        break;
			    case 393226:
			        ins.aruaStr = reader.ReadString();
			        break;
			    case 65547:
			        ins.point = reader.ReadInt32();
			        break;
			    case 458764:
			        ins.notDelPet = reader.ReadBool();
			        break;
			}
		}
	}
}

public partial class Configs
{
	static tabtoy.DeserializeHandler<PetDataDefine> PetDataDefineDeserializeHandler
	{
		get
		{
			if(_PetDataDefineDeserializeHandler == null)
			{
				_PetDataDefineDeserializeHandler = new tabtoy.DeserializeHandler<PetDataDefine>(Deserialize);
			}

			return _PetDataDefineDeserializeHandler;
		}
	}	

	public static void Deserialize(PetDataDefine ins, tabtoy.DataReader reader)
	{
		var tag = -1;
		while(-1 != (tag = reader.ReadTag()))
		{
			switch(tag)
			{
			    case 65536:
			        ins.ID = reader.ReadInt32();
			        break;
			    case 65537:
			        ins.order = reader.ReadInt32();
			        break;
			    case 131074:
			        ins.GroupName = reader.ReadInt64();
			        break;
			    case 131075:
			        ins.ImageID = reader.ReadInt64();
			        break;
			    case 131076:
			        ins.PetId.Add(reader.ReadInt64());
			        break;
			    case 589829:
			        ins.CatchInfo.Add(reader.ReadStruct<PetDataInfo>(PetDataInfoDeserializeHandler));
			        break;
			    case 589830:
			        ins.TxtCn.Add(reader.ReadStruct<PetDataInfo>(PetDataInfoDeserializeHandler));
			        break;
			    case 589831:
			        ins.TxtTn.Add(reader.ReadStruct<PetDataInfo>(PetDataInfoDeserializeHandler));
			        break;
			    case 589832:
			        ins.MakeInfo.Add(reader.ReadStruct<PetDataInfo>(PetDataInfoDeserializeHandler));
			        break;
			    case 589833:
			        ins.collectInfo.Add(reader.ReadStruct<PetDataInfo>(PetDataInfoDeserializeHandler));
			        break;
			    case 589834:
			        ins.allCollectInfo.Add(reader.ReadStruct<PetDataInfo>(PetDataInfoDeserializeHandler));
			        break;
			    case 393227:
			        ins.collectTipCn = reader.ReadString();
			        break;
			    case 393228:
			        ins.collectTipTn = reader.ReadString();
			        break;
			    case 65549:
			        ins.starInfo.Add(reader.ReadInt32());
			        break;
			    case 65550:
			        ins.rankArua.Add(reader.ReadInt32());
			        break;
			    case 65551:
			        ins.riderankArua.Add(reader.ReadInt32());
			        break;
			    case 589840:
			        ins.specilArua.Add(reader.ReadStruct<PetDataInfo>(PetDataInfoDeserializeHandler));
			        break;
			}
		}
	}
}

public partial class Configs
{
	static tabtoy.DeserializeHandler<PetRankDataInfo> PetRankDataInfoDeserializeHandler
	{
		get
		{
			if(_PetRankDataInfoDeserializeHandler == null)
			{
				_PetRankDataInfoDeserializeHandler = new tabtoy.DeserializeHandler<PetRankDataInfo>(Deserialize);
			}

			return _PetRankDataInfoDeserializeHandler;
		}
	}	

	public static void Deserialize(PetRankDataInfo ins, tabtoy.DataReader reader)
	{
		var tag = -1;
		while(-1 != (tag = reader.ReadTag()))
		{
			switch(tag)
			{
			    case 131072:
			        ins.itemId = reader.ReadInt64();
			        break;
			    case 65537:
			        ins.itemNum = reader.ReadInt32();
			        break;
			    case 131074:
			        ins.petId = reader.ReadInt64();
			        break;
			    case 524291:
			        ins.currencyType = reader.ReadEnum<PetRankDataInfooEnumA>();
			        break;
			    case 65540:
			        ins.currencyValue = reader.ReadInt32();
			        break;
			    case 393221:
			        ins.lanStr = reader.ReadString();
			        break;
			    case 65542:
			        ins.petLevel = reader.ReadInt32();
			        break;
			    case 65543:
			        ins.attrId = reader.ReadInt32();
			        break;
			    case 65544:
			        ins.skillId = reader.ReadInt32();
			        break;
			    case 65545:
			        ins.skillLevel = reader.ReadInt32();
			        break;
			    case 65546:
			        ins.rankNum = reader.ReadInt32();
			        break;
			    case 65547:
			        ins.aruaId = reader.ReadInt32();
			        break;
			}
		}
	}
}

public partial class Configs
{
	static tabtoy.DeserializeHandler<PetRankDataDefine> PetRankDataDefineDeserializeHandler
	{
		get
		{
			if(_PetRankDataDefineDeserializeHandler == null)
			{
				_PetRankDataDefineDeserializeHandler = new tabtoy.DeserializeHandler<PetRankDataDefine>(Deserialize);
			}

			return _PetRankDataDefineDeserializeHandler;
		}
	}	

	public static void Deserialize(PetRankDataDefine ins, tabtoy.DataReader reader)
	{
		var tag = -1;
		while(-1 != (tag = reader.ReadTag()))
		{
			switch(tag)
			{
			    case 65536:
			        ins.ID = reader.ReadInt32();
			        break;
			    case 393217:
			        ins.lanCn = reader.ReadString();
			        break;
			    case 393218:
			        ins.lanTn = reader.ReadString();
			        break;
			    case 65539:
			        ins.petDataId = reader.ReadInt32();
			        break;
			    case 589828:
			        ins.petRankAruaList.Add(reader.ReadStruct<PetRankDataInfo>(PetRankDataInfoDeserializeHandler));
			        break;
			    case 589829:
			        ins.roleRankAruaList.Add(reader.ReadStruct<PetRankDataInfo>(PetRankDataInfoDeserializeHandler));
			        break;
			}
		}
	}
}

public partial class Configs
{
	static tabtoy.DeserializeHandler<PetSkinConfigDefine> PetSkinConfigDefineDeserializeHandler
	{
		get
		{
			if(_PetSkinConfigDefineDeserializeHandler == null)
			{
				_PetSkinConfigDefineDeserializeHandler = new tabtoy.DeserializeHandler<PetSkinConfigDefine>(Deserialize);
			}

			return _PetSkinConfigDefineDeserializeHandler;
		}
	}	

	public static void Deserialize(PetSkinConfigDefine ins, tabtoy.DataReader reader)
	{
		var tag = -1;
		while(-1 != (tag = reader.ReadTag()))
		{
			switch(tag)
			{
			    case 65536:
			        ins.ID = reader.ReadInt32();
			        break;
			    case 393217:
			        ins.nameCn = reader.ReadString();
			        break;
			    case 393218:
			        ins.nameTn = reader.ReadString();
			        break;
			    case 393219:
			        ins.skinIcon = reader.ReadString();
			        break;
			    case 65540:
			        ins.skinImage = reader.ReadInt32();
			        break;
			    case 65541:
			        ins.propertyArr.Add(reader.ReadInt32());
			        break;
			    case 65542:
			        ins.removeNeedItem.Add(reader.ReadInt32());
			        break;
			    case 65543:
			        ins.skinAttrID = reader.ReadInt32();
			        break;
			    case 393224:
			        ins.descCn = reader.ReadString();
			        break;
			    case 393225:
			        ins.descTn = reader.ReadString();
			        break;
			    case 65537:
			        break;
			    case 65538:
			        break;
			    case 65539:
			        break;
			    case 393220:
			        break;
			    case 393221:
			        break;
			    case 393222:
			        break;
			    case 393223:
			        break;
			}
		}
	}
}

public partial class Configs
{
	static tabtoy.DeserializeHandler<PetSkinNumberDefine> PetSkinNumberDefineDeserializeHandler
	{
		get
		{
			if(_PetSkinNumberDefineDeserializeHandler == null)
			{
				_PetSkinNumberDefineDeserializeHandler = new tabtoy.DeserializeHandler<PetSkinNumberDefine>(Deserialize);
			}

			return _PetSkinNumberDefineDeserializeHandler;
		}
	}	

	public static void Deserialize(PetSkinNumberDefine ins, tabtoy.DataReader reader)
	{
		var tag = -1;
		while(-1 != (tag = reader.ReadTag()))
		{
			switch(tag)
			{
			    case 65536:
			        ins.ID = reader.ReadInt32();
			        break;
			    case 65537:
			        ins.skinArr.Add(reader.ReadInt32());
			        break;
			    case 65538:
			        ins.maxLimit = reader.ReadInt32();
			        break;
			    case 65539:
			        ins.fullSkinAttrID = reader.ReadInt32();
			        break;
			    case 393220:
			        ins.descCn = reader.ReadString();
			        break;
			    case 393221:
			        ins.descTn = reader.ReadString();
			        break;
			}
		}
	}
}

public partial class Configs
{
	static tabtoy.DeserializeHandler<PetUpListInfo> PetUpListInfoDeserializeHandler
	{
		get
		{
			if(_PetUpListInfoDeserializeHandler == null)
			{
				_PetUpListInfoDeserializeHandler = new tabtoy.DeserializeHandler<PetUpListInfo>(Deserialize);
			}

			return _PetUpListInfoDeserializeHandler;
		}
	}	

	public static void Deserialize(PetUpListInfo ins, tabtoy.DataReader reader)
	{
		var tag = -1;
		while(-1 != (tag = reader.ReadTag()))
		{
			switch(tag)
			{
			    case 65536:
			        ins.physicalAttackPVPFix = reader.ReadInt32();
			        break;
			    case 65537:
			        ins.hpMaxPVPFix = reader.ReadInt32();
			        break;
			    case 65538:
			        ins.physicalDefensePVPFix = reader.ReadInt32();
			        break;
			    case 65539:
			        ins.agilePVPFix = reader.ReadInt32();
			        break;
			    case 65540:
			        ins.physicalAttackPVEFix = reader.ReadInt32();
			        break;
			    case 65541:
			        ins.hpMaxPVEFix = reader.ReadInt32();
			        break;
			    case 65542:
			        ins.physicalDefensePVEFix = reader.ReadInt32();
			        break;
			    case 65543:
			        ins.agilePVEFix = reader.ReadInt32();
			        break;
			}
		}
	}
}

public partial class Configs
{
	static tabtoy.DeserializeHandler<PetUpListDefine> PetUpListDefineDeserializeHandler
	{
		get
		{
			if(_PetUpListDefineDeserializeHandler == null)
			{
				_PetUpListDefineDeserializeHandler = new tabtoy.DeserializeHandler<PetUpListDefine>(Deserialize);
			}

			return _PetUpListDefineDeserializeHandler;
		}
	}	

	public static void Deserialize(PetUpListDefine ins, tabtoy.DataReader reader)
	{
		var tag = -1;
		while(-1 != (tag = reader.ReadTag()))
		{
			switch(tag)
			{
			    case 131072:
			        ins.ID = reader.ReadInt64();
			        break;
			    case 131073:
			        ins.eatItemId = reader.ReadInt64();
			        break;
			    case 589826:
			        ins.petUpInfo = reader.ReadStruct<PetUpListInfo>(PetUpListInfoDeserializeHandler);
			        break;
			}
		}
	}
}

public partial class Configs
{
	static tabtoy.DeserializeHandler<PrivilegeDefine> PrivilegeDefineDeserializeHandler
	{
		get
		{
			if(_PrivilegeDefineDeserializeHandler == null)
			{
				_PrivilegeDefineDeserializeHandler = new tabtoy.DeserializeHandler<PrivilegeDefine>(Deserialize);
			}

			return _PrivilegeDefineDeserializeHandler;
		}
	}	

	public static void Deserialize(PrivilegeDefine ins, tabtoy.DataReader reader)
	{
		var tag = -1;
		while(-1 != (tag = reader.ReadTag()))
		{
			switch(tag)
			{
			    case 131072:
			        ins.ID = reader.ReadInt64();
			        break;
			    case 393217:
			        ins.nameCn = reader.ReadString();
			        break;
			    case 393218:
			        ins.nameTn = reader.ReadString();
			        break;
			    case 131075:
			        ins.type = reader.ReadInt64();
			        break;
			    case 131076:
			        ins.value = reader.ReadInt64();
			        break;
			    case 131073:
			        break;
			    case 131074:
			        break;
			}
		}
	}
}

public partial class Configs
{
	static tabtoy.DeserializeHandler<subRank> subRankDeserializeHandler
	{
		get
		{
			if(_subRankDeserializeHandler == null)
			{
				_subRankDeserializeHandler = new tabtoy.DeserializeHandler<subRank>(Deserialize);
			}

			return _subRankDeserializeHandler;
		}
	}	

	public static void Deserialize(subRank ins, tabtoy.DataReader reader)
	{
		var tag = -1;
		while(-1 != (tag = reader.ReadTag()))
		{
			switch(tag)
			{
			    case 65537:
			        ins.rankName = reader.ReadInt32();
			        break;
			    case 524288:
			        ins.rankType = reader.ReadEnum<subRankType>();
			        break;
			}
		}
	}
}

public partial class Configs
{
	static tabtoy.DeserializeHandler<mainRank> mainRankDeserializeHandler
	{
		get
		{
			if(_mainRankDeserializeHandler == null)
			{
				_mainRankDeserializeHandler = new tabtoy.DeserializeHandler<mainRank>(Deserialize);
			}

			return _mainRankDeserializeHandler;
		}
	}	

	public static void Deserialize(mainRank ins, tabtoy.DataReader reader)
	{
		var tag = -1;
		while(-1 != (tag = reader.ReadTag()))
		{
			switch(tag)
			{
			    case 65537:
			        ins.rankName = reader.ReadInt32();
			        break;
			    case 524288:
			        ins.rankType = reader.ReadEnum<mainRankType>();
			        break;
			}
		}
	}
}

public partial class Configs
{
	static tabtoy.DeserializeHandler<rankInfo> rankInfoDeserializeHandler
	{
		get
		{
			if(_rankInfoDeserializeHandler == null)
			{
				_rankInfoDeserializeHandler = new tabtoy.DeserializeHandler<rankInfo>(Deserialize);
			}

			return _rankInfoDeserializeHandler;
		}
	}	

	public static void Deserialize(rankInfo ins, tabtoy.DataReader reader)
	{
		var tag = -1;
		while(-1 != (tag = reader.ReadTag()))
		{
			switch(tag)
			{
			    case 65537:
			        ins.width = reader.ReadInt32();
			        break;
			    case 131072:
			        ins.name = reader.ReadInt64();
			        break;
			}
		}
	}
}

public partial class Configs
{
	static tabtoy.DeserializeHandler<RankDefine> RankDefineDeserializeHandler
	{
		get
		{
			if(_RankDefineDeserializeHandler == null)
			{
				_RankDefineDeserializeHandler = new tabtoy.DeserializeHandler<RankDefine>(Deserialize);
			}

			return _RankDefineDeserializeHandler;
		}
	}	

	public static void Deserialize(RankDefine ins, tabtoy.DataReader reader)
	{
		var tag = -1;
		while(-1 != (tag = reader.ReadTag()))
		{
			switch(tag)
			{
			    case 65536:
			        ins.ID = reader.ReadInt32();
			        break;
			    case 589825:
			        ins.mainRank = reader.ReadStruct<mainRank>(mainRankDeserializeHandler);
			        break;
			    case 589826:
			        ins.subRank = reader.ReadStruct<subRank>(subRankDeserializeHandler);
			        break;
			    case 589827:
			        ins.rankInfo.Add(reader.ReadStruct<rankInfo>(rankInfoDeserializeHandler));
			        break;
			}
		}
	}
}

public partial class Configs
{
	static tabtoy.DeserializeHandler<ReChargeReward> ReChargeRewardDeserializeHandler
	{
		get
		{
			if(_ReChargeRewardDeserializeHandler == null)
			{
				_ReChargeRewardDeserializeHandler = new tabtoy.DeserializeHandler<ReChargeReward>(Deserialize);
			}

			return _ReChargeRewardDeserializeHandler;
		}
	}	

	public static void Deserialize(ReChargeReward ins, tabtoy.DataReader reader)
	{
		var tag = -1;
		while(-1 != (tag = reader.ReadTag()))
		{
			switch(tag)
			{
			    case 65536:
			        ins.itemId = reader.ReadInt32();
			        break;
			    case 65537:
			        ins.petId = reader.ReadInt32();
			        break;
			    case 65538:
			        ins.vipExp = reader.ReadInt32();
			        break;
			    case 65539:
			        ins.num = reader.ReadInt32();
			        break;
			    case 65540:
			        ins.currencyType = reader.ReadInt32();
			        break;
			    case 131077:
			        ins.currencyValue = reader.ReadInt64();
			        break;
			}
		}
	}
}

public partial class Configs
{
	static tabtoy.DeserializeHandler<ReChargeDefine> ReChargeDefineDeserializeHandler
	{
		get
		{
			if(_ReChargeDefineDeserializeHandler == null)
			{
				_ReChargeDefineDeserializeHandler = new tabtoy.DeserializeHandler<ReChargeDefine>(Deserialize);
			}

			return _ReChargeDefineDeserializeHandler;
		}
	}	

	public static void Deserialize(ReChargeDefine ins, tabtoy.DataReader reader)
	{
		var tag = -1;
		while(-1 != (tag = reader.ReadTag()))
		{
			switch(tag)
			{
			    case 65536:
			        ins.ID = reader.ReadInt32();
			        break;
			    case 65537:
			        ins.needRechargeDenar = reader.ReadInt32();
			        break;
			    case 589826:
			        ins.items.Add(reader.ReadStruct<ReChargeReward>(ReChargeRewardDeserializeHandler));
			        break;
			}
		}
	}
}

public partial class Configs
{
	static tabtoy.DeserializeHandler<ReChargeEReward> ReChargeERewardDeserializeHandler
	{
		get
		{
			if(_ReChargeERewardDeserializeHandler == null)
			{
				_ReChargeERewardDeserializeHandler = new tabtoy.DeserializeHandler<ReChargeEReward>(Deserialize);
			}

			return _ReChargeERewardDeserializeHandler;
		}
	}	

	public static void Deserialize(ReChargeEReward ins, tabtoy.DataReader reader)
	{
		var tag = -1;
		while(-1 != (tag = reader.ReadTag()))
		{
			switch(tag)
			{
			    case 65536:
			        ins.itemId = reader.ReadInt32();
			        break;
			    case 65537:
			        ins.petId = reader.ReadInt32();
			        break;
			    case 65538:
			        ins.vipExp = reader.ReadInt32();
			        break;
			    case 65539:
			        ins.num = reader.ReadInt32();
			        break;
			    case 65540:
			        ins.currencyType = reader.ReadInt32();
			        break;
			    case 131077:
			        ins.currencyValue = reader.ReadInt64();
			        break;
			}
		}
	}
}

public partial class Configs
{
	static tabtoy.DeserializeHandler<ReChargeEveryDayDefine> ReChargeEveryDayDefineDeserializeHandler
	{
		get
		{
			if(_ReChargeEveryDayDefineDeserializeHandler == null)
			{
				_ReChargeEveryDayDefineDeserializeHandler = new tabtoy.DeserializeHandler<ReChargeEveryDayDefine>(Deserialize);
			}

			return _ReChargeEveryDayDefineDeserializeHandler;
		}
	}	

	public static void Deserialize(ReChargeEveryDayDefine ins, tabtoy.DataReader reader)
	{
		var tag = -1;
		while(-1 != (tag = reader.ReadTag()))
		{
			switch(tag)
			{
			    case 65536:
			        ins.ID = reader.ReadInt32();
			        break;
			    case 589825:
			        ins.items.Add(reader.ReadStruct<ReChargeEReward>(ReChargeERewardDeserializeHandler));
			        break;
			}
		}
	}
}

public partial class Configs
{
	static tabtoy.DeserializeHandler<GrowReward> GrowRewardDeserializeHandler
	{
		get
		{
			if(_GrowRewardDeserializeHandler == null)
			{
				_GrowRewardDeserializeHandler = new tabtoy.DeserializeHandler<GrowReward>(Deserialize);
			}

			return _GrowRewardDeserializeHandler;
		}
	}	

	public static void Deserialize(GrowReward ins, tabtoy.DataReader reader)
	{
		var tag = -1;
		while(-1 != (tag = reader.ReadTag()))
		{
			switch(tag)
			{
			    case 131072:
			        ins.itemId = reader.ReadInt64();
			        break;
			    case 131073:
			        ins.petId = reader.ReadInt64();
			        break;
			    case 131074:
			        ins.num = reader.ReadInt64();
			        break;
			    case 131075:
			        ins.currencyType = reader.ReadInt64();
			        break;
			    case 131076:
			        ins.currencyValue = reader.ReadInt64();
			        break;
			    case 131077:
			        ins.lv = reader.ReadInt64();
			        break;
			    case 131078:
			        ins.trans = reader.ReadInt64();
			        break;
			}
		}
	}
}

public partial class Configs
{
	static tabtoy.DeserializeHandler<ReChargeGrowDefine> ReChargeGrowDefineDeserializeHandler
	{
		get
		{
			if(_ReChargeGrowDefineDeserializeHandler == null)
			{
				_ReChargeGrowDefineDeserializeHandler = new tabtoy.DeserializeHandler<ReChargeGrowDefine>(Deserialize);
			}

			return _ReChargeGrowDefineDeserializeHandler;
		}
	}	

	public static void Deserialize(ReChargeGrowDefine ins, tabtoy.DataReader reader)
	{
		var tag = -1;
		while(-1 != (tag = reader.ReadTag()))
		{
			switch(tag)
			{
			    case 65536:
			        ins.ID = reader.ReadInt32();
			        break;
			    case 589825:
			        ins.rewards.Add(reader.ReadStruct<GrowReward>(GrowRewardDeserializeHandler));
			        break;
			}
		}
	}
}

public partial class Configs
{
	static tabtoy.DeserializeHandler<ReChargeRankInfo> ReChargeRankInfoDeserializeHandler
	{
		get
		{
			if(_ReChargeRankInfoDeserializeHandler == null)
			{
				_ReChargeRankInfoDeserializeHandler = new tabtoy.DeserializeHandler<ReChargeRankInfo>(Deserialize);
			}

			return _ReChargeRankInfoDeserializeHandler;
		}
	}	

	public static void Deserialize(ReChargeRankInfo ins, tabtoy.DataReader reader)
	{
		var tag = -1;
		while(-1 != (tag = reader.ReadTag()))
		{
			switch(tag)
			{
			    case 65537:
			        ins.itemNum = reader.ReadInt32();
			        break;
			    case 65538:
			        ins.currencyType = reader.ReadInt32();
			        break;
			    case 65539:
			        ins.currencyValue = reader.ReadInt32();
			        break;
			    case 131072:
			        ins.itemId = reader.ReadInt64();
			        break;
			}
		}
	}
}

public partial class Configs
{
	static tabtoy.DeserializeHandler<ReChargeRankDefine> ReChargeRankDefineDeserializeHandler
	{
		get
		{
			if(_ReChargeRankDefineDeserializeHandler == null)
			{
				_ReChargeRankDefineDeserializeHandler = new tabtoy.DeserializeHandler<ReChargeRankDefine>(Deserialize);
			}

			return _ReChargeRankDefineDeserializeHandler;
		}
	}	

	public static void Deserialize(ReChargeRankDefine ins, tabtoy.DataReader reader)
	{
		var tag = -1;
		while(-1 != (tag = reader.ReadTag()))
		{
			switch(tag)
			{
			    case 131072:
			        ins.ID = reader.ReadInt64();
			        break;
			}
		}
	}
}

public partial class Configs
{
	static tabtoy.DeserializeHandler<RegCodeInfo> RegCodeInfoDeserializeHandler
	{
		get
		{
			if(_RegCodeInfoDeserializeHandler == null)
			{
				_RegCodeInfoDeserializeHandler = new tabtoy.DeserializeHandler<RegCodeInfo>(Deserialize);
			}

			return _RegCodeInfoDeserializeHandler;
		}
	}	

	public static void Deserialize(RegCodeInfo ins, tabtoy.DataReader reader)
	{
		var tag = -1;
		while(-1 != (tag = reader.ReadTag()))
		{
			switch(tag)
			{
			    case 65537:
			        ins.itemNum = reader.ReadInt32();
			        break;
			    case 131072:
			        ins.itemId = reader.ReadInt64();
			        break;
			}
		}
	}
}

public partial class Configs
{
	static tabtoy.DeserializeHandler<RegCodeDefine> RegCodeDefineDeserializeHandler
	{
		get
		{
			if(_RegCodeDefineDeserializeHandler == null)
			{
				_RegCodeDefineDeserializeHandler = new tabtoy.DeserializeHandler<RegCodeDefine>(Deserialize);
			}

			return _RegCodeDefineDeserializeHandler;
		}
	}	

	public static void Deserialize(RegCodeDefine ins, tabtoy.DataReader reader)
	{
		var tag = -1;
		while(-1 != (tag = reader.ReadTag()))
		{
		}
	}
}

public partial class Configs
{
	static tabtoy.DeserializeHandler<RemoteSweepingDefine> RemoteSweepingDefineDeserializeHandler
	{
		get
		{
			if(_RemoteSweepingDefineDeserializeHandler == null)
			{
				_RemoteSweepingDefineDeserializeHandler = new tabtoy.DeserializeHandler<RemoteSweepingDefine>(Deserialize);
			}

			return _RemoteSweepingDefineDeserializeHandler;
		}
	}	

	public static void Deserialize(RemoteSweepingDefine ins, tabtoy.DataReader reader)
	{
		var tag = -1;
		while(-1 != (tag = reader.ReadTag()))
		{
			switch(tag)
			{
			    case 131072:
			        ins.ID = reader.ReadInt64();
			        break;
			    case 393217:
			        ins.nameCn = reader.ReadString();
			        break;
			    case 393218:
			        ins.nameTn = reader.ReadString();
			        break;
			    case 393219:
			        ins.mapNameCn = reader.ReadString();
			        break;
			    case 393220:
			        ins.mapNameTn = reader.ReadString();
			        break;
			    case 393221:
			        ins.msgCn = reader.ReadString();
			        break;
			    case 393222:
			        ins.msgTn = reader.ReadString();
			        break;
			    case 65543:
			        ins.npcImage = reader.ReadInt32();
			        break;
			    case 131080:
			        ins.sweepID = reader.ReadInt64();
			        break;
			    case 131081:
			        ins.sweepScriptID = reader.ReadInt64();
			        break;
			}
		}
	}
}

public partial class Configs
{
	static tabtoy.DeserializeHandler<rideType> rideTypeDeserializeHandler
	{
		get
		{
			if(_rideTypeDeserializeHandler == null)
			{
				_rideTypeDeserializeHandler = new tabtoy.DeserializeHandler<rideType>(Deserialize);
			}

			return _rideTypeDeserializeHandler;
		}
	}	

	public static void Deserialize(rideType ins, tabtoy.DataReader reader)
	{
		var tag = -1;
		while(-1 != (tag = reader.ReadTag()))
		{
			switch(tag)
			{
			    case 524288:
			        ins.type = reader.ReadEnum<rideTypeDef>();
			        break;
			}
		}
	}
}

public partial class Configs
{
	static tabtoy.DeserializeHandler<rideInfo> rideInfoDeserializeHandler
	{
		get
		{
			if(_rideInfoDeserializeHandler == null)
			{
				_rideInfoDeserializeHandler = new tabtoy.DeserializeHandler<rideInfo>(Deserialize);
			}

			return _rideInfoDeserializeHandler;
		}
	}	

	public static void Deserialize(rideInfo ins, tabtoy.DataReader reader)
	{
		var tag = -1;
		while(-1 != (tag = reader.ReadTag()))
		{
			switch(tag)
			{
			    case 524288:
			        ins.reRole = reader.ReadEnum<roleDef>();
			        break;
			    case 524289:
			        ins.LastRole = reader.ReadEnum<roleDef>();
			        break;
			    case 393218:
			        ins.attrName = reader.ReadString();
			        break;
			    case 65539:
			        ins.attrValue = reader.ReadInt32();
			        break;
			}
		}
	}
}

public partial class Configs
{
	static tabtoy.DeserializeHandler<RideDefine> RideDefineDeserializeHandler
	{
		get
		{
			if(_RideDefineDeserializeHandler == null)
			{
				_RideDefineDeserializeHandler = new tabtoy.DeserializeHandler<RideDefine>(Deserialize);
			}

			return _RideDefineDeserializeHandler;
		}
	}	

	public static void Deserialize(RideDefine ins, tabtoy.DataReader reader)
	{
		var tag = -1;
		while(-1 != (tag = reader.ReadTag()))
		{
			switch(tag)
			{
			    case 65536:
			        ins.ID = reader.ReadInt32();
			        break;
			    case 589825:
			        ins.specilChange = reader.ReadStruct<rideInfo>(rideInfoDeserializeHandler);
			        break;
			    case 65538:
			        ins.specilChangeImg = reader.ReadInt32();
			        break;
			    case 393219:
			        ins.nameCn = reader.ReadString();
			        break;
			    case 393220:
			        ins.nameTn = reader.ReadString();
			        break;
			    case 589829:
			        ins.rideAttrList.Add(reader.ReadStruct<rideInfo>(rideInfoDeserializeHandler));
			        break;
			    case 458758:
			        ins.needlearn = reader.ReadBool();
			        break;
			    case 589831:
			        ins.rideType = reader.ReadStruct<rideType>(rideTypeDeserializeHandler);
			        break;
			    case 65544:
			        ins.manorRide.Add(reader.ReadInt32());
			        break;
			    case 65545:
			        ins.vipLevel = reader.ReadInt32();
			        break;
			    case 458762:
			        ins.nosee = reader.ReadBool();
			        break;
			    case 65547:
			        ins.rule = reader.ReadInt32();
			        break;
			    case 65548:
			        ins.douding = reader.ReadInt32();
			        break;
			    case 65549:
			        ins.saiyaren = reader.ReadInt32();
			        break;
			    case 65550:
			        ins.bianzinan = reader.ReadInt32();
			        break;
			    case 65551:
			        ins.kuge = reader.ReadInt32();
			        break;
			    case 65552:
			        ins.xiongp = reader.ReadInt32();
			        break;
			    case 65553:
			        ins.panzi = reader.ReadInt32();
			        break;
			    case 65554:
			        ins.doudingnv = reader.ReadInt32();
			        break;
			    case 65555:
			        ins.xiongpinv = reader.ReadInt32();
			        break;
			    case 65556:
			        ins.maozinv = reader.ReadInt32();
			        break;
			    case 65557:
			        ins.duanfajianv = reader.ReadInt32();
			        break;
			    case 65558:
			        ins.shotaonv = reader.ReadInt32();
			        break;
			    case 65559:
			        ins.lamei = reader.ReadInt32();
			        break;
			}
		}
	}
}

public partial class Configs
{
	static tabtoy.DeserializeHandler<RoleBuffInfo> RoleBuffInfoDeserializeHandler
	{
		get
		{
			if(_RoleBuffInfoDeserializeHandler == null)
			{
				_RoleBuffInfoDeserializeHandler = new tabtoy.DeserializeHandler<RoleBuffInfo>(Deserialize);
			}

			return _RoleBuffInfoDeserializeHandler;
		}
	}	

	public static void Deserialize(RoleBuffInfo ins, tabtoy.DataReader reader)
	{
		var tag = -1;
		while(-1 != (tag = reader.ReadTag()))
		{
			switch(tag)
			{
			    case 65536:
			        ins.addeExp = reader.ReadInt32();
			        break;
			    case 65537:
			        ins.noWalkEnemyRate = reader.ReadInt32();
			        break;
			    case 65538:
			        ins.luckType = reader.ReadInt32();
			        break;
			    case 458755:
			        ins.isAfkTime = reader.ReadBool();
			        break;
			    case 65540:
			        ins.addBaseExp = reader.ReadInt32();
			        break;
			    case 458757:
			        ins.isBreathe = reader.ReadBool();
			        break;
			    case 65539:
			        break;
			}
		}
	}
}
}
