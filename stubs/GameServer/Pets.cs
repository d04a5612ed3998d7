// Part of the game server stand-in (Game.cs): pets, mounts and partners, the pet atlas and collection.
// A new role's pets come from the settings' lines "pet = monster id | level | hp max | attack |
// defense | agile [| rebirths [| level cap [| egg of monster id]]]" (pet indexes 1, 2, ... in their
// order); the pet's image, elements, growth and skills are those of its Monster row in the client's
// config tables (Configs below). At every login the role's pets are pushed as Pet_PetInfo, and its
// partners ("partner = partner id | level" lines: recruited) as Partner_PartnerInfo. It answers, each
// change pushed back (Pet_PetInfo, Item_ItemInfo, Role_RoleInfo, Partner_PartnerInfo):
//  - Pet_PetChangeStatus (rest, fight, ride: one pet a status; the ridden pet's Monster row's
//    ridePetImage the role's), Role_NomalHandle type 14 (riding a look an item's arg names), Pet_DropPet
//    (a release: the pet gone);
//  - the items whose use opens a screen (script 1070, 1077; 1076 and 1072 through Item_ItemUse, Items.cs):
//    Role_NomalHandle type 13 (a pick-one chest's entry given, the chest used up), Other_GetPetSkillFromItem
//    (a pet's skill into the item the extractor's arg names, the extractor used up), a pet's elements
//    changed (1076) and the MM's growths raised (1072);
//  - Pet_petUpStar (Config upStarExp's item and money for the next star's exp; at its needExp the
//    star and its UpStar growth), Pet_newPetReHeating (Huilu cost; results rolled, one kept),
//    Pet_NewPetStudySkill (an NPC's npcArgs price) and Pet_ForgetPetSkill, Pet_ChangePetName,
//    Pet_SaveInfo (copies), NewPet_petRandAttrCale/GetRecord/Set (a wash within PetAttrRand's
//    ranges, for its cost; the records: the washes not yet set, none before one; one set for that cost again),
//    NewPet_UsePetNewZf/DelPetNewZf (blessing gems), Other_eatMMItem (MM items to the growth),
//    Other_ExChangeMMItem (element gems 19625-19628 swapped one for one for the MM items),
//    NewPet_MMWatchSceneFly/FlyOver (the MM visit's place), NewPet_AddEggGrow (an egg's feeds; it
//    hatches at Config eggEatCount);
//  - NewPet_CatchPetByBook (a catch from the atlas: its PetData CatchInfo's cans taken, the pet given),
//    Item_Compose of an ExchangeItem row naming pets (two pets make one), NewPet_GetPartnerInfo and
//    Partner_ChangePartnerStatus, the collection's PetCollect_GetPetCollectList, UploadPetCollect,
//    GetPetCollectRewardList, GetPetCollectReward, GetPetPhotoList, UploadPetPhotoFromCollect and
//    UploadPetPhotoFromBag / UploadPetPhotoFromDepot (an empty album slot's pet, of the role's or its
//    pet depot's, by uniqueIndex).
// A request it cannot apply (too little material or money, no such row, no free pet place) is
// answered isOK false.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Sproto;
using SprotoType;

namespace GameServer
{
    public partial class Game
    {
        partial class RoleState
        {
            // The role's pets by petIndex.
            public readonly SortedDictionary<long, PetInfo> Pets = new SortedDictionary<long, PetInfo>();

            // The pet set to fight beside the role (status 2), if any.
            public PetInfo FightingPet()
            {
                lock (Pets) return Pets.Values.FirstOrDefault(p => p.status == (long)PetStatus.BATTLE);
            }
            // The results of a pet's last melting, one to be kept; a pet's washes (their attributes).
            public readonly Dictionary<long, List<PetInitReHeatInfo>> Melted = new Dictionary<long, List<PetInitReHeatInfo>>();
            public readonly Dictionary<long, List<petRandAttrGetRecordInfo>> Washed = new Dictionary<long, List<petRandAttrGetRecordInfo>>();
            // The pets handed in to the collection, by PetData group and pet id; the reward (scId) a group's
            // points earned and the role took.
            public readonly Dictionary<long, Dictionary<long, smallPetInfo>> Collected = new Dictionary<long, Dictionary<long, smallPetInfo>>();
            public readonly Dictionary<long, long> CollectRewards = new Dictionary<long, long>();
            // The album's pictures by position (1-16), of pets handed in.
            public readonly SortedDictionary<long, photoPetInfo> Album = new SortedDictionary<long, photoPetInfo>();
            // The role's recruited partners by partner id.
            public readonly SortedDictionary<long, PartnerInfo> Partners = new SortedDictionary<long, PartnerInfo>();
            // Where the role stood before the game server flew it to an MM pet's MMWatch place.
            public RoleAttr.RolePos BeforeWatch;
            public long BeforeWatchMap;

            // Pet_PetInfo with these pets as they are now (petId -1: gone) to the role's client.
            public void PushPets(params PetInfo[] pets) =>
                Online?.Push<Protocol.Pet_PetInfo>(new Pet_PetInfo.request { petInfo = pets.ToDictionary(p => p.petIndex) });

            // Takes the pet at that index from the role, pushed as gone; null when there is none.
            public PetInfo TakePet(long index)
            {
                PetInfo pet;
                lock (Pets) if (!Pets.Remove(index, out pet)) return null;
                PushPets(new PetInfo { petIndex = index, petId = -1 });
                return pet;
            }

            // Whether the role's 8 pet places (the pet panel's heads) take num more pets, else the
            // client's notice of a full pet list (System_CommonNotify PET_FULL, 宠物数量已满): for a
            // request that gives pets to refuse before it takes anything.
            public bool PetRoom(long num = 1)
            {
                lock (Pets) if (Pets.Count + num <= 8) return true;
                Online?.Push<Protocol.System_CommonNotify>(new System_CommonNotify.request { notifyType = (long)SystemNotify.PET_FULL });
                return false;
            }
        }

        // The config tables the client ships (its configs.assetbundle, as stubs/DataExport writes it),
        // read once: the rows a request's answer is computed from.
        static Data.Configs configs;
        internal static Data.Configs Configs
        {
            get
            {
                if (configs != null) return configs;
                string dir = AppContext.BaseDirectory;
                while (!File.Exists(Path.Combine(dir, "001_SprotoType", "StreamingAssets", "AssetBundles", "configs.assetbundle"))) dir = Path.GetDirectoryName(dir);
                byte[] bundle = File.ReadAllBytes(Path.Combine(dir, "001_SprotoType", "StreamingAssets", "AssetBundles", "configs.assetbundle"));
                string text = Encoding.ASCII.GetString(bundle);
                int head = text.IndexOf("TextAsset Configs.txt "), start = text.IndexOf('\n', head) + 1;
                int length = int.Parse(text.Substring(head + 22, start - 1 - head - 22));
                var read = new Data.Configs();
                var reader = new tabtoy.DataReader(new MemoryStream(bundle, start, length));
                reader.ReadHeader();
                Data.Configs.Deserialize(read, reader);
                return configs = read;
            }
        }

        partial class Connection
        {
            Group Pets() => new Group
            {
                Seed = role =>
                {
                    foreach (long[] line in game.settings["pet"].Select(v => RoleState.Fields(v).Select(long.Parse).ToArray()))
                    {
                        PetInfo pet = NewPet(role, line[0], line[1], line[2], line[3], line[4], line[5]);
                        pet.trans = line.Length > 6 ? line[6] : 0;
                        if (line.Length > 7 && line[7] > 0) pet.levelUpLimit = new List<long> { line[7] };
                        if (line.Length > 8 && line[8] > 0) (pet.isFusionEgg, pet.fusionPetId) = (true, line[8]);
                    }
                    foreach (long[] line in game.settings["partner"].Select(v => RoleState.Fields(v).Select(long.Parse).ToArray()))
                        role.Partners[line[0]] = new PartnerInfo { partnerId = line[0], partnerLevel = line[1], isBattle = false };
                    lock (role.Items)
                        foreach (ItemInfo item in role.Items.Values)
                        {
                            Data.ItemDefine row = Configs.GetItemByID(item.itemId, new Data.ItemDefine());
                            if (row.type >= (int)ItemType.PETZFDI && row.type <= (int)ItemType.PETZFFENG || item.itemId >= 19629 && item.itemId <= 19632)
                                Fixes(item);
                        }
                },
                Entered = () =>
                {
                    lock (role.Pets) if (role.Pets.Count > 0) role.PushPets(role.Pets.Values.ToArray());
                    PushPartners(role.Partners.Values.ToArray());
                },
                Answer = PetAnswer,
            };

            // A level-1 pet of that monster, its attributes one level of its Monster row's growth (a chest's
            // pick, a catch from the atlas).
            static PetInfo LevelOnePet(RoleState role, long petId)
            {
                Data.growArg grow = Configs.GetMonsterByID(petId).growArg;
                return NewPet(role, petId, 1, grow?.vitArg ?? 0, grow?.atkArg ?? 0, grow?.defArg ?? 0, grow?.dexArg ?? 0);
            }

            // A pet of that monster at the first free pet index (and a new uniqueIndex of the role's), as its
            // Monster row makes it (no growth or elements where the row has none: a monster caught in battle).
            static PetInfo NewPet(RoleState role, long petId, long level, long hpMax, long attack, long defense, long agile)
            {
                Data.MonsterDefine monster = Configs.GetMonsterByID(petId);
                lock (role.Pets)
                {
                    long index = 1;
                    while (role.Pets.ContainsKey(index)) index++;
                    var pet = new PetInfo
                    {
                        petIndex = index, uniqueIndex = role.NextIndex(), petId = petId, imageId = monster.imageId, level = level, exp = 0, trans = 0, status = 1,
                        hp = hpMax, hpMax = hpMax, mp = 0, mpMax = 0, physicalAttack = attack, physicalDefense = defense, agile = agile,
                        earth = monster.property?.earth ?? 0, water = monster.property?.water ?? 0, fire = monster.property?.fire ?? 0, wind = monster.property?.wind ?? 0,
                        skills = monster.skills.Select(s => new SkillInfo { skillId = s.skillId, skillLevel = s.skillLevel, skillType = 0 }).ToList(),
                        vitArg = monster.growArg?.vitArg ?? 0, atkArg = monster.growArg?.atkArg ?? 0, defArg = monster.growArg?.defArg ?? 0, dexArg = monster.growArg?.dexArg ?? 0,
                        initInfo = new PetInitInfo { level = level, hp = hpMax, mp = 0, physicalAttack = attack, physicalDefense = defense, agile = agile },
                        petStar = 1, allegiance = 100, bind = 0, petLock = 0, reheatTimes = 0,
                        saveInfo = Enumerable.Range(0, 3).Select(i => new PetInfo.saveDetailInfo { level = 0 }).ToList(),
                        petNewZfSave = new Dictionary<long, ItemInfo>(), zfSave = new List<ItemInfo>(), levelUpLimit = new List<long>(),
                        isFusionEgg = false, fusionEatCount = 0, fusionEatList = new List<long> { 0, 0, 0, 0 }, fusionNextEatTime = 0,
                    };
                    pet.score = Score(pet);
                    role.Pets[index] = pet;
                    return pet;
                }
            }

            SprotoTypeBase PetAnswer(SprotoTypeBase request)
            {
                if (player == null) return null;
                lock (role.Pets)
                    switch (request)
                    {
                        // Rest (1), fight (2) or ride (3): the pet that held the status before rests;
                        // the ridden pet's Monster row's ridePetImage is the role's (0: on foot).
                        case Pet_PetChangeStatus.request change when role.Pets.TryGetValue(change.petIndex, out PetInfo pet):
                            var changed = new List<PetInfo> { pet };
                            foreach (PetInfo other in role.Pets.Values.Where(p => p != pet && p.status == change.status && change.status != 1))
                            {
                                other.status = 1;
                                changed.Add(other);
                            }
                            pet.status = change.status;
                            role.PushPets(changed.ToArray());
                            long ride = role.Pets.Values.Where(p => p.status == 3).Select(p => Configs.GetMonsterByID(p.petId).ridePetImage).FirstOrDefault();
                            if (ride != player.ridePetImage)
                            {
                                player.ridePetImage = ride;
                                Push<Protocol.Role_RoleInfo>(new Role_RoleInfo.request { roleAttr = new RoleAttr { rid = player.rid, ridePetImage = ride } });
                            }
                            return new Pet_PetChangeStatus.response();

                        // A release: the pet leaves the role (pushed as gone); a ridden one leaves it on foot.
                        case Pet_DropPet.request drop when role.Pets.TryGetValue(drop.petIndex, out PetInfo pet):
                            role.TakePet(pet.petIndex);
                            if (pet.status == 3 && player.ridePetImage != 0)
                            {
                                player.ridePetImage = 0;
                                Push<Protocol.Role_RoleInfo>(new Role_RoleInfo.request { roleAttr = new RoleAttr { rid = player.rid, ridePetImage = 0 } });
                            }
                            return new Pet_DropPet.response();

                        // A rise: the item and currency of the next star's upStarExp row off the role,
                        // its exp to the pet; at the row's needExp the pet has that star (and that
                        // star's growth of its UpStar row).
                        case Pet_petUpStar.request rise when role.Pets.TryGetValue(rise.petIndex, out PetInfo pet):
                        {
                            Data.familyBattleReward next = Configs.GetConfig().upStarExp.FirstOrDefault(r => r.star == pet.petStar + 1);
                            bool ok = next != null && CanPay(next.currencyType, next.currencyValue) && role.Take(next.itemId, next.itemNum);
                            if (ok)
                            {
                                Pay(next.currencyType, next.currencyValue);
                                pet.petStarExp += Math.Max(next.oneExp, 1);
                                if (pet.petStarExp >= next.needExp)
                                {
                                    pet.petStar = next.star;
                                    pet.petStarExp = 0;
                                    Data.stargrowArg grow = StarGrowth(Configs.GetUpStarByID(pet.imageId), pet.petStar);
                                    if (grow != null) (pet.vitArg, pet.atkArg, pet.defArg, pet.dexArg) = (grow.vitArg, grow.atkArg, grow.defArg, grow.dexArg);
                                }
                                role.PushPets(pet);
                            }
                            return new Pet_petUpStar.response { isOK = ok, newPetIndex = pet.petIndex };
                        }

                        // Melting (action 1): the Huilu row's cost times the times off the bag, and as
                        // many results, each the pet's growth rolled anew within 2 of its Monster row's
                        // and its attributes moved by the change times its level. Keeping one (action
                        // 2, a result's number) gives the pet that result and one melting more.
                        case Pet_newPetReHeating.request melt when role.Pets.TryGetValue(melt.petIndex, out PetInfo pet):
                        {
                            var answer = new Pet_newPetReHeating.response { isOK = false, petIndex = pet.petIndex, action = melt.action, times = melt.times, reHeatingSave = new List<PetInitReHeatInfo>() };
                            if (melt.action == 1)
                            {
                                Data.huiluCost cost = (Configs.GetHuiluByID(pet.imageId, Configs.GetHuiluByID(0)))?.cost.FirstOrDefault();
                                if (melt.times < 1 || cost == null || !role.Take(cost.itemId, cost.itemNum * melt.times)) return answer;
                                Data.growArg grow = Configs.GetMonsterByID(pet.petId).growArg;
                                for (int i = 0; i < melt.times; i++)
                                {
                                    long vit = grow.vitArg + random.Next(-2, 3), atk = grow.atkArg + random.Next(-2, 3), def = grow.defArg + random.Next(-2, 3), dex = grow.dexArg + random.Next(-2, 3);
                                    answer.reHeatingSave.Add(new PetInitReHeatInfo
                                    {
                                        level = pet.level, vitArg = vit, atkArg = atk, defArg = def, dexArg = dex,
                                        hp = pet.hpMax + (vit - pet.vitArg) * pet.level, physicalAttack = pet.physicalAttack + (atk - pet.atkArg) * pet.level,
                                        physicalDefense = pet.physicalDefense + (def - pet.defArg) * pet.level, agile = pet.agile + (dex - pet.dexArg) * pet.level,
                                    });
                                }
                                role.Melted[pet.petIndex] = answer.reHeatingSave;
                                answer.isOK = true;
                            }
                            else if (melt.action == 2 && role.Melted.TryGetValue(pet.petIndex, out var results) && melt.reHeatingSaveIndex >= 1 && melt.reHeatingSaveIndex <= results.Count)
                            {
                                PetInitReHeatInfo kept = results[(int)melt.reHeatingSaveIndex - 1];
                                role.Melted.Remove(pet.petIndex);
                                (pet.vitArg, pet.atkArg, pet.defArg, pet.dexArg) = (kept.vitArg, kept.atkArg, kept.defArg, kept.dexArg);
                                (pet.hp, pet.hpMax, pet.physicalAttack, pet.physicalDefense, pet.agile) = (kept.hp, kept.hp, kept.physicalAttack, kept.physicalDefense, kept.agile);
                                pet.score = Score(pet);
                                pet.reheatTimes++;
                                role.PushPets(pet);
                                answer.isOK = true;
                            }
                            return answer;
                        }

                        // A skill an NPC teaches (its npcArgs row: the price in a currency) learned by
                        // the pet (skillType 1), the price off the role.
                        case Pet_NewPetStudySkill.request study when role.Pets.TryGetValue(study.petIndex, out PetInfo pet):
                        {
                            Data.npcArgs taught = Configs.GetNpcByID(study.npcId)?.npcArgs.FirstOrDefault(a => a.skillId == study.skillId && a.skillLevel == study.skillLevel);
                            bool ok = taught != null && pet.skills.All(k => k.skillId != study.skillId) && CanPay(taught.skillCostType, taught.skillCost);
                            if (ok)
                            {
                                Pay(taught.skillCostType, taught.skillCost);
                                pet.skills.Add(new SkillInfo { skillId = study.skillId, skillLevel = study.skillLevel, skillType = 1 });
                                pet.skills = pet.skills;
                                role.PushPets(pet);
                            }
                            return new Pet_NewPetStudySkill.response { isOK = ok };
                        }

                        // A new name (empty: the Monster row's again).
                        case Pet_ChangePetName.request rename when role.Pets.TryGetValue(rename.petIndex, out PetInfo pet):
                            pet.name = rename.petName ?? "";
                            role.PushPets(pet);
                            return new Pet_ChangePetName.response();

                        // Forgetting the pet's skill at a position (1 the first), sent in skillId.
                        case Pet_ForgetPetSkill.request forget when role.Pets.TryGetValue(forget.petIndex, out PetInfo pet):
                            if (forget.skillId >= 1 && forget.skillId <= pet.skills.Count)
                            {
                                pet.skills.RemoveAt((int)forget.skillId - 1);
                                role.PushPets(pet);
                            }
                            return null;

                        // Saving the pet as a copy (type 1-3: that slot; petSaveCost denar), loading a
                        // copy into it (-1) or deleting one (0), the slot in extra.
                        case Pet_SaveInfo.request save when role.Pets.TryGetValue(save.petIndex, out PetInfo pet):
                        {
                            long cost = Configs.GetConfig().petSaveCost;
                            if (save.type >= 1 && save.type <= pet.saveInfo.Count && CanPay(1, cost))
                            {
                                Pay(1, cost);
                                pet.saveInfo[(int)save.type - 1] = new PetInfo.saveDetailInfo
                                {
                                    initInfo = pet.initInfo, vitArg = pet.vitArg, atkArg = pet.atkArg, defArg = pet.defArg, dexArg = pet.dexArg, level = pet.level, trans = pet.trans,
                                    skills = pet.skills.ToList(), hpMax = pet.hpMax, physicalAttack = pet.physicalAttack, physicalDefense = pet.physicalDefense, agile = pet.agile,
                                    petStar = pet.petStar, score = pet.score,
                                };
                            }
                            else if (save.type == -1 && save.extra >= 1 && save.extra <= pet.saveInfo.Count && pet.saveInfo[(int)save.extra - 1].level > 0)
                            {
                                PetInfo.saveDetailInfo copy = pet.saveInfo[(int)save.extra - 1];
                                (pet.vitArg, pet.atkArg, pet.defArg, pet.dexArg, pet.level, pet.trans, pet.skills) = (copy.vitArg, copy.atkArg, copy.defArg, copy.dexArg, copy.level, copy.trans, copy.skills.ToList());
                                (pet.hp, pet.hpMax, pet.physicalAttack, pet.physicalDefense, pet.agile, pet.petStar, pet.score) = (copy.hpMax, copy.hpMax, copy.physicalAttack, copy.physicalDefense, copy.agile, copy.petStar, copy.score);
                            }
                            else if (save.type == 0 && save.extra >= 1 && save.extra <= pet.saveInfo.Count)
                                pet.saveInfo[(int)save.extra - 1] = new PetInfo.saveDetailInfo { level = 0 };
                            else return null;
                            pet.saveInfo = pet.saveInfo;
                            role.PushPets(pet);
                            return null;
                        }

                        // A wash: the PetAttrRand row's cost off the role, the pet's hp, attack,
                        // defense and agile rolled within its ranges for the pet's rebirths, kept as
                        // the pet's latest wash until one is set on the pet (recordIndex, 1 the first).
                        case NewPet_petRandAttrCale.request wash when role.Pets.TryGetValue(wash.petIndex, out PetInfo pet):
                        {
                            Data.PetAttrRandDefine row = Configs.PetAttrRand.FirstOrDefault(r => r.ID == pet.imageId);
                            Data.PetAttrRandInfo ranges = row == null ? null : pet.trans == 1 ? row.randInfo1 : pet.trans == 2 ? row.randInfo2 : null;
                            bool ok = ranges != null && PayWash(row);
                            if (ok)
                            {
                                long Roll(string range) { long[] r = range.Split('-').Select(long.Parse).ToArray(); return r[0] + random.Next((int)(r[1] - r[0] + 1)); }
                                if (!role.Washed.TryGetValue(pet.petIndex, out var washes)) role.Washed[pet.petIndex] = washes = new List<petRandAttrGetRecordInfo>();
                                washes.Add(new petRandAttrGetRecordInfo { hp = Roll(ranges.hp), gj = Roll(ranges.gj), fy = Roll(ranges.fy), mj = Roll(ranges.mj) });
                            }
                            return new NewPet_petRandAttrCale.response { isOK = ok, petIndex = pet.petIndex };
                        }
                        case NewPet_petRandAttrGetRecord.request records:
                            return new NewPet_petRandAttrGetRecord.response { isOK = true, petAttrRandRecord = role.Washed.GetValueOrDefault(records.petIndex)?.ToList() ?? new List<petRandAttrGetRecordInfo>() };
                        // Setting a wash costs what one costs (UIXiSuiSave shows and checks it).
                        case NewPet_petRandAttrSet.request set when role.Pets.TryGetValue(set.petIndex, out PetInfo pet)
                            && role.Washed.TryGetValue(set.petIndex, out var washes) && set.recordIndex >= 1 && set.recordIndex <= washes.Count:
                        {
                            if (!PayWash(Configs.PetAttrRand.FirstOrDefault(r => r.ID == pet.imageId))) return new NewPet_petRandAttrSet.response { isOK = false, petIndex = pet.petIndex, recordIndex = set.recordIndex };
                            petRandAttrGetRecordInfo wash = washes[(int)set.recordIndex - 1];
                            role.Washed.Remove(set.petIndex);
                            (pet.hp, pet.hpMax, pet.physicalAttack, pet.physicalDefense, pet.agile) = (wash.hp, wash.hp, wash.gj, wash.fy, wash.mj);
                            pet.score = Score(pet);
                            role.PushPets(pet);
                            return new NewPet_petRandAttrSet.response { isOK = true, petIndex = pet.petIndex, recordIndex = set.recordIndex };
                        }

                        // A blessing gem from the bag set on the pet (one of each kind): what it adds
                        // (its fixes) to the pet's attributes; taking it off (the unloadPetZfSave
                        // price; refused when the bag has no room) puts it back in the bag and takes that off.
                        case NewPet_UsePetNewZf.request bless when role.Pets.TryGetValue(bless.petIndex, out PetInfo pet):
                        {
                            ItemInfo gem;
                            lock (role.Items) role.Items.TryGetValue(bless.itemIndex, out gem);
                            long kind = gem == null ? 0 : Configs.GetItemByID(gem.itemId, new Data.ItemDefine()).type;
                            bool ok = kind >= (int)ItemType.PETZFDI && kind <= (int)ItemType.PETZFFENG && pet.petNewZfSave.Values.All(g => Configs.GetItemByID(g.itemId).type != kind) && role.Take(gem.itemId, 1);
                            if (ok)
                            {
                                pet.petNewZfSave[gem.itemIndex] = new ItemInfo { itemIndex = gem.itemIndex, itemId = gem.itemId, overlay = 1, hpMaxFix = gem.hpMaxFix, physicalAttackFix = gem.physicalAttackFix, physicalDefenseFix = gem.physicalDefenseFix, agileFix = gem.agileFix };
                                Bless(pet, pet.petNewZfSave[gem.itemIndex], 1);
                            }
                            return new NewPet_UsePetNewZf.response { isOK = ok };
                        }
                        case NewPet_DelPetNewZf.request unbless when role.Pets.TryGetValue(unbless.petIndex, out PetInfo pet) && pet.petNewZfSave.TryGetValue(unbless.uniqueIndex, out ItemInfo gem):
                        {
                            Data.familyBattleReward price = Configs.GetConfig().unloadPetZfSave;
                            if (price != null && !CanPay(price.currencyType, price.currencyValue) || !role.Fits(gem.itemId, 1)) return new NewPet_DelPetNewZf.response { isOK = false };
                            if (price != null) Pay(price.currencyType, price.currencyValue);
                            pet.petNewZfSave.Remove(gem.itemIndex);
                            Bless(pet, gem, -1);
                            ItemInfo back = role.Give(gem.itemId, 1);
                            (back.hpMaxFix, back.physicalAttackFix, back.physicalDefenseFix, back.agileFix) = (gem.hpMaxFix, gem.physicalAttackFix, gem.physicalDefenseFix, gem.agileFix);
                            Lists(back);
                            role.PushItems(back);
                            return new NewPet_DelPetNewZf.response { isOK = true };
                        }

                        // MM items fed to the pet: each item's fixes to the pet's growth (its hp fix to
                        // vitArg, attack to atkArg, defense to defArg, agile to dexArg), the items off
                        // the bag.
                        case Other_eatMMItem.request eat when role.Pets.TryGetValue(eat.petIndex, out PetInfo pet):
                        {
                            List<ItemInfo> items;
                            lock (role.Items) items = (eat.itemIndexList ?? new List<Other_eatMMItem.request.mmitemIndex>()).Select(i => role.Items.TryGetValue(i.itemIndex, out ItemInfo item) ? item : null).ToList();
                            bool ok = items.Count > 0 && items.All(i => i != null && i.itemId >= 19629 && i.itemId <= 19632);
                            if (ok)
                                foreach (ItemInfo item in items)
                                {
                                    (pet.vitArg, pet.atkArg, pet.defArg, pet.dexArg) = (pet.vitArg + item.hpMaxFix, pet.atkArg + item.physicalAttackFix, pet.defArg + item.physicalDefenseFix, pet.dexArg + item.agileFix);
                                    role.Take(item.itemId, 1);
                                }
                            if (ok) role.PushPets(pet);
                            return new Other_eatMMItem.response { isOK = ok };
                        }

                        // The spirit stone swap (UISwapSpiritStone): the element gems asked (earth, water,
                        // fire, wind: 19625-19628) off the bag, one MM item 19629-19632 of the same place
                        // for each (a bag cell each, with its fixes).
                        case Other_ExChangeMMItem.request swap:
                        {
                            long[] nums = { swap.earthNum, swap.warterNum, swap.fireNum, swap.windNum };
                            var stones = new List<ItemInfo>();
                            lock (role.Items)
                            {
                                bool ok = nums.All(n => n >= 0) && nums.Sum() > 0 && Enumerable.Range(0, 4).All(i => role.Held(19625 + i) >= nums[i])
                                    && role.Room(Enumerable.Range(0, 4).Select(i => (19629L + i, nums[i])).ToArray());
                                if (!ok) return new Other_ExChangeMMItem.response { isOK = false };
                                for (int i = 0; i < 4; i++)
                                    if (nums[i] > 0)
                                    {
                                        role.Take(19625 + i, nums[i]);
                                        for (long n = 0; n < nums[i]; n++) stones.Add(role.NewStack(19629 + i, 1));
                                    }
                            }
                            stones.ForEach(Fixes);
                            role.PushItems(stones.ToArray());
                            return new Other_ExChangeMMItem.response { isOK = true };
                        }

                        // An MM pet at its level cap visits its MMWatch place: the role flies there
                        // (pushed as on a warp) and back where it stood when the visit ends.
                        case NewPet_MMWatchSceneFly.request fly when role.Pets.TryGetValue(fly.petIndex, out PetInfo pet):
                        {
                            Data.MMWatchDefine watch = Configs.MMWatch.LastOrDefault(w => w.ID <= pet.level);
                            bool ok = watch != null && Configs.GetConfig().eatSpriteStonePet.Contains((int)pet.petId) && pet.levelUpLimit.Count > 0 && pet.level == pet.levelUpLimit[0];
                            if (ok)
                            {
                                (role.BeforeWatchMap, role.BeforeWatch) = (player.map, player.nowPos);
                                Fly(watch.WatchInfo.map, Pos(watch.WatchInfo.x, watch.WatchInfo.y));
                            }
                            return new NewPet_MMWatchSceneFly.response { isOK = ok, petIndex = pet.petIndex };
                        }
                        case NewPet_MMWatchSceneFlyOver.request back when role.BeforeWatch != null:
                            Fly(role.BeforeWatchMap, role.BeforeWatch);
                            role.BeforeWatch = null;
                            return new NewPet_MMWatchSceneFlyOver.response { isOK = true, petIndex = back.petIndex };

                        // An egg eats a feed of one of the four kinds (the item off the bag, one more
                        // of that kind and in all); at Config eggEatCount it hatches into its monster.
                        case NewPet_AddEggGrow.request feed when role.Pets.TryGetValue(feed.petIndex, out PetInfo pet) && pet.isFusionEgg:
                        {
                            int kind = new[] { 1546L, 1548, 1547, 1549 }.Select((id, i) => (id, i)).FirstOrDefault(k => k.id == feed.mItemId).i;
                            if (!new[] { 1546L, 1548, 1547, 1549 }.Contains(feed.mItemId) || !role.Take(feed.mItemId, 1)) return new NewPet_AddEggGrow.response { isOK = false };
                            pet.fusionEatList[kind]++;
                            pet.fusionEatList = pet.fusionEatList;
                            pet.fusionEatCount++;
                            bool open = pet.fusionEatCount >= Configs.GetConfig().eggEatCount;
                            if (open)
                            {
                                Data.MonsterDefine hatched = Configs.GetMonsterByID(pet.fusionPetId);
                                (pet.petId, pet.imageId, pet.isFusionEgg) = (hatched.ID, hatched.imageId, false);
                                pet.skills = hatched.skills.Select(k => new SkillInfo { skillId = k.skillId, skillLevel = k.skillLevel, skillType = 0 }).ToList();
                            }
                            role.PushPets(pet);
                            return new NewPet_AddEggGrow.response { isOK = true, isOpen = open };
                        }

                        // The partner tab asks for the partners (NewPet_GetPartnerInfo) and listens for
                        // them as Partner_PartnerInfo; a partner set to fight or rest.
                        case NewPet_GetPartnerInfo.request:
                            PushPartners(role.Partners.Values.ToArray());
                            return new NewPet_GetPartnerInfo.response { isOK = true };
                        // Riding a look an item names (UISelectRiding: extra the look's number in the
                        // item's arg, str the item's index): the role's ridePetImage.
                        case Role_NomalHandle.request mount when mount.type == 14:
                        {
                            ItemInfo item;
                            lock (role.Items) role.Items.TryGetValue(long.TryParse(mount.str, out long index) ? index : 0, out item);
                            List<string> looks = item == null ? null : Configs.GetItemByID(item.itemId, new Data.ItemDefine()).arg;
                            if (looks == null || mount.extra < 1 || mount.extra > looks.Count) return new Role_NomalHandle.response { type = mount.type };
                            player.ridePetImage = long.Parse(looks[(int)mount.extra - 1]);
                            Push<Protocol.Role_RoleInfo>(new Role_RoleInfo.request { roleAttr = new RoleAttr { rid = player.rid, ridePetImage = player.ridePetImage } });
                            return new Role_NomalHandle.response { type = mount.type };
                        }
                        // A pick-one chest (UISelectPet, script 1070: extra the entry's number in the item's
                        // arg, str the item's index): the entry "item-item id-count" that many of the item,
                        // any other "kind-monster id-star" a new pet at that star (level 1, one level of its
                        // Monster row's growth); the chest used up (kept when the bag or the pet places are full).
                        case Role_NomalHandle.request pick when pick.type == 13:
                        {
                            ItemInfo chest = role.InBag(long.TryParse(pick.str, out long index) ? index : 0);
                            Data.ItemDefine row = chest == null ? null : Configs.GetItemByID(chest.itemId, new Data.ItemDefine());
                            string[] entry = row == null || !row.scripts.Contains(1070) || pick.extra < 1 || pick.extra > row.arg.Count ? null : row.arg[(int)pick.extra - 1].Split('-');
                            if (entry == null || (entry[0] == "item" ? !role.Room((long.Parse(entry[1]), long.Parse(entry[2]))) : !role.PetRoom()) || !role.TakeFrom(chest, 1))
                                return new Role_NomalHandle.response { type = pick.type };
                            if (entry[0] == "item") role.Give(long.Parse(entry[1]), long.Parse(entry[2]));
                            else
                            {
                                PetInfo pet = LevelOnePet(role, long.Parse(entry[1]));
                                pet.petStar = long.Parse(entry[2]);
                                role.PushPets(pet);
                            }
                            return new Role_NomalHandle.response { type = pick.type };
                        }
                        // A pet's skill extracted (UIExtractSkills, script 1077: skillBattleId the skill's id
                        // * 1000 + its level): the skill leaves the pet and is held (skillSave) by the item
                        // the extractor's arg names, given; the extractor used up.
                        case Other_GetPetSkillFromItem.request extract:
                        {
                            ItemInfo item = role.InBag(extract.itemIndex);
                            Data.ItemDefine row = item == null ? null : Configs.GetItemByID(item.itemId, new Data.ItemDefine());
                            SkillInfo skill = role.Pets.TryGetValue(extract.petIndex, out PetInfo pet) ? pet.skills.FirstOrDefault(k => k.skillId * 1000 + k.skillLevel == extract.skillBattleId) : null;
                            bool ok = row != null && skill != null && row.scripts.Contains(1077) && row.arg.Count > 0 && role.Room((long.Parse(row.arg[0]), 1)) && role.TakeFrom(item, 1);
                            if (ok)
                            {
                                pet.skills.Remove(skill);
                                pet.skills = pet.skills;
                                role.PushPets(pet);
                                ItemInfo held = role.Give(long.Parse(row.arg[0]), 1);
                                held.skillSave = new List<ItemSkillInfo> { new ItemSkillInfo { skillId = skill.skillId, skillLevel = skill.skillLevel } };
                                role.PushItems(held);
                            }
                            return new Other_GetPetSkillFromItem.response { isOK = ok };
                        }
                        case Partner_ChangePartnerStatus.request change when role.Partners.TryGetValue(change.partnerId, out PartnerInfo partner):
                            partner.isBattle = change.isBattle;
                            PushPartners(partner);
                            return new Partner_ChangePartnerStatus.response();

                        // A synthesis (UIPetSynthesis) of an ExchangeItem row whose requireInfos name
                        // pets: those pets (resting, never melted, petNum of each kind) leave the role,
                        // and the pet of its targetId joins it at level 1 with their average attributes.
                        case Item_Compose.request compose when Configs.GetExchangeItemByID(compose.ID)?.requireInfos.Any(r => r.petId > 0) == true:
                        {
                            Data.ExchangeItemDefine row = Configs.GetExchangeItemByID(compose.ID);
                            var used = new List<PetInfo>();
                            foreach (Data.requireInfo need in row.requireInfos.Where(r => r.petId > 0))
                                used.AddRange(role.Pets.Values.Where(p => p.petId == need.petId && p.status == 1 && p.petLock == 0 && p.reheatTimes == 0 && !used.Contains(p)).Take(need.petNum));
                            if (used.Count < row.requireInfos.Where(r => r.petId > 0).Sum(r => r.petNum))
                                return new Item_Compose.response { isOK = false, ID = compose.ID };
                            foreach (PetInfo pet in used) role.Pets.Remove(pet.petIndex);
                            role.PushPets(used.Select(p => new PetInfo { petIndex = p.petIndex, petId = -1 }).ToArray());
                            PetInfo made = NewPet(role, row.targetId, 1, (long)used.Average(p => p.hpMax), (long)used.Average(p => p.physicalAttack), (long)used.Average(p => p.physicalDefense), (long)used.Average(p => p.agile));
                            role.PushPets(made);
                            return new Item_Compose.response { isOK = true, ID = compose.ID };
                        }

                        // A catch from the atlas (UIPetMapInfoScreen's btnArrest, UINeedConfirmMsgBox): the
                        // CatchInfo entry of the pet's PetData group, its itemNum of its item off the bag (and
                        // its currency), and the pet joins the role at level 1, its Monster row's growth its
                        // attributes; without them nothing, the tip "not enough items" (Other_SystemTip 4003);
                        // with the role's pet places taken nothing either (PetRoom's notice).
                        case NewPet_CatchPetByBook.request book:
                        {
                            Data.PetDataInfo entry = Configs.PetData.SelectMany(g => g.CatchInfo).FirstOrDefault(c => c.petId == book.petId && c.itemId > 0);
                            bool room = role.PetRoom(), ok = room && entry != null && CanPay((long)entry.currencyType, entry.currencyValue) && role.Take(entry.itemId, entry.itemNum);
                            if (ok)
                            {
                                Pay((long)entry.currencyType, entry.currencyValue);
                                role.PushPets(LevelOnePet(role, book.petId));
                            }
                            else if (room) Push<Protocol.Other_SystemTip>(new Other_SystemTip.request { lanID = 4003 });
                            return new NewPet_CatchPetByBook.response { isOK = ok };
                        }

                        // The collection (UIShouJi): the pets handed in by group, a bag pet handed in
                        // (one of a group's collectInfo pets with its score; it leaves the role), a
                        // group's reward taken once its pets' scores reach the reward's points.
                        case PetCollect_GetPetCollectList.request:
                            return new PetCollect_GetPetCollectList.response { isOK = true, collectInfo = role.Collected.ToDictionary(g => g.Key, g => new petCollectInfo { type = g.Key, petList = g.Value.ToDictionary(p => p.Key, p => p.Value) }) };
                        case PetCollect_UploadPetCollect.request upload when role.Pets.TryGetValue(upload.petIndex, out PetInfo pet):
                        {
                            Data.PetDataDefine group = Configs.PetData.FirstOrDefault(g => g.collectInfo.Any(c => c.petId == pet.petId && pet.score >= c.point));
                            bool ok = group != null && pet.status == 1 && pet.petLock == 0 && !(role.Collected.TryGetValue(group.ID, out var had) && had.ContainsKey(pet.petId));
                            if (ok)
                            {
                                if (!role.Collected.ContainsKey(group.ID)) role.Collected[group.ID] = new Dictionary<long, smallPetInfo>();
                                role.Collected[group.ID][pet.petId] = new smallPetInfo
                                {
                                    petId = pet.petId, hpMax = pet.hpMax, physicalAttack = pet.physicalAttack, physicalDefense = pet.physicalDefense, agile = pet.agile,
                                    earth = pet.earth, water = pet.water, fire = pet.fire, wind = pet.wind, score = pet.score, reheatTimes = pet.reheatTimes, level = pet.level, trans = pet.trans,
                                };
                                role.TakePet(pet.petIndex);
                            }
                            return new PetCollect_UploadPetCollect.response { isOK = ok, petIndex = upload.petIndex };
                        }
                        case PetCollect_GetPetCollectRewardList.request rewards:
                            return new PetCollect_GetPetCollectRewardList.response { isOK = true, type = rewards.type,
                                scIdList = role.CollectRewards.TryGetValue(rewards.type, out long taken) ? new List<long> { taken } : new List<long>() };
                        case PetCollect_GetPetCollectReward.request take:
                        {
                            long points = role.Collected.TryGetValue(take.type, out var pets) ? pets.Values.Sum(p => p.score) : 0;
                            List<Data.PetDataInfo> reward = Configs.PetData.FirstOrDefault(g => g.ID == take.type)?.allCollectInfo.Where(r => r.scId == take.scId).ToList();
                            bool ok = reward != null && reward.Count > 0 && points >= reward[0].point && !role.CollectRewards.ContainsKey(take.type) && role.Room(reward.Select(r => (r.itemId, (long)r.itemNum)).ToArray());
                            if (ok)
                            {
                                role.CollectRewards[take.type] = take.scId;
                                foreach (Data.PetDataInfo item in reward) role.Give(item.itemId, item.itemNum);
                            }
                            return new PetCollect_GetPetCollectReward.response { isOK = ok, type = take.type, scId = take.scId };
                        }
                        case PetCollect_GetPetPhotoList.request:
                            return new PetCollect_GetPetPhotoList.response { isOK = true, collectInfo = role.Album.ToDictionary(p => p.Key, p => p.Value), name = player.name };
                        // A handed-in pet's picture put in the album's first free position.
                        case PetCollect_UploadPetPhotoFromCollect.request photo:
                        {
                            smallPetInfo pet = role.Collected.Values.SelectMany(g => g.Values).FirstOrDefault(p => p.petId == photo.petId);
                            long pos = 1;
                            while (role.Album.ContainsKey(pos)) pos++;
                            bool ok = pet != null && pos <= 16 && role.Album.Values.All(p => p.petId != photo.petId);
                            if (ok)
                                role.Album[pos] = new photoPetInfo
                                {
                                    petId = pet.petId, hpMax = pet.hpMax, physicalAttack = pet.physicalAttack, physicalDefense = pet.physicalDefense, agile = pet.agile, earth = pet.earth,
                                    water = pet.water, fire = pet.fire, wind = pet.wind, score = pet.score, reheatTimes = pet.reheatTimes, level = pet.level, trans = pet.trans, pos = pos, uploadType = 1,
                                };
                            return new PetCollect_UploadPetPhotoFromCollect.response { isOK = ok, petId = photo.petId };
                        }
                        // A bag pet's picture put in an empty position (1-16) of the album; the pet stays.
                        case PetCollect_UploadPetPhotoFromBag.request photo when role.Pets.TryGetValue(photo.petIndex, out PetInfo pet):
                            return new PetCollect_UploadPetPhotoFromBag.response { isOK = Photograph(pet, photo.pos), petIndex = photo.petIndex, pos = photo.pos };
                        // The same of a pet of the role's pet depot, named by its uniqueIndex; it stays there.
                        case PetCollect_UploadPetPhotoFromDepot.request photo:
                        {
                            PetInfo pet = role.PetDepot.Values.FirstOrDefault(p => p.uniqueIndex == photo.uniqueIndex);
                            return new PetCollect_UploadPetPhotoFromDepot.response { isOK = pet != null && Photograph(pet, photo.pos), uniqueIndex = photo.uniqueIndex, pos = photo.pos };
                        }
                    }
                return null;
            }

            // What a pet item does once Item_ItemUse (Items.cs) used it up; null, nothing used, when it
            // has no pet to act on. 1076 (UIPropertyConvert, data[0] the pet's index; a pet of a Monster
            // row its arg names): the pet gets the elements of one of the arg's rows, at random among
            // those that differ from its own. 1072 (UICustomMM, data the four values): they are added to
            // the growths of the role's MM (a pet of Config eatSpriteStonePet), where UIFeedMM's stones go
            // (vitArg, atkArg, defArg, dexArg), each up to the 50 that UIFeedMM shows as its top.
            Action PetItem(Item_ItemUse.request use, Data.ItemDefine row)
            {
                lock (role.Pets)
                {
                    if (use.itemScriptId == 1076)
                    {
                        if (!(use.data?.Count > 0 && long.TryParse(use.data[0], out long index) && role.Pets.TryGetValue(index, out PetInfo pet) && row.arg.Contains(pet.petId.ToString())))
                            return null;
                        List<Data.property> offered = row.arg.Select(id => Configs.GetMonsterByID(long.Parse(id))?.property)
                            .Where(p => p != null && (p.earth, p.water, p.fire, p.wind) != (pet.earth, pet.water, pet.fire, pet.wind)).ToList();
                        if (offered.Count == 0) return null;
                        Data.property picked = offered[random.Next(offered.Count)];
                        return () =>
                        {
                            (pet.earth, pet.water, pet.fire, pet.wind) = (picked.earth, picked.water, picked.fire, picked.wind);
                            role.PushPets(pet);
                        };
                    }
                    PetInfo mm = role.Pets.Values.FirstOrDefault(p => Configs.GetConfig().eatSpriteStonePet.Contains((int)p.petId));
                    long[] add = use.data?.Count == 4 && use.data.All(v => long.TryParse(v, out _)) ? use.data.Select(long.Parse).ToArray() : null;
                    if (mm == null || add == null) return null;
                    return () =>
                    {
                        (mm.vitArg, mm.atkArg, mm.defArg, mm.dexArg) = (Math.Min(50, mm.vitArg + add[0]), Math.Min(50, mm.atkArg + add[1]), Math.Min(50, mm.defArg + add[2]), Math.Min(50, mm.dexArg + add[3]));
                        role.PushPets(mm);
                    };
                }
            }

            // A wash's cost (its PetAttrRand row's items and money) off the role; false, nothing taken, when it
            // holds too little.
            bool PayWash(Data.PetAttrRandDefine row)
            {
                bool ok = row != null && row.PetAttrRandRequire.All(r => r.itemId <= 0 || role.Held(r.itemId) >= r.itemNum)
                    && row.PetAttrRandRequire.All(r => CanPay((long)r.currencyType, r.currencyValue));
                if (ok)
                    foreach (Data.PetAttrRandInfo cost in row.PetAttrRandRequire)
                    {
                        if (cost.itemId > 0) role.Take(cost.itemId, cost.itemNum);
                        Pay((long)cost.currencyType, cost.currencyValue);
                    }
                return ok;
            }

            // The pet's picture in an empty position (1-16) of the album; false when there is none.
            bool Photograph(PetInfo pet, long pos)
            {
                if (pos < 1 || pos > 16 || role.Album.ContainsKey(pos)) return false;
                role.Album[pos] = new photoPetInfo
                {
                    petId = pet.petId, hpMax = pet.hpMax, physicalAttack = pet.physicalAttack, physicalDefense = pet.physicalDefense, agile = pet.agile, earth = pet.earth,
                    water = pet.water, fire = pet.fire, wind = pet.wind, score = pet.score, reheatTimes = pet.reheatTimes, level = pet.level, trans = pet.trans, pos = pos,
                };
                return true;
            }

            void PushPartners(params PartnerInfo[] partners)
            {
                if (partners.Length > 0) Push<Protocol.Partner_PartnerInfo>(new Partner_PartnerInfo.request { partnerInfo = partners.ToDictionary(p => p.partnerId) });
            }

            // A gem's fixes added to (1) or taken from (-1) the pet's attributes.
            void Bless(PetInfo pet, ItemInfo gem, int sign)
            {
                pet.hpMax += sign * gem.hpMaxFix;
                pet.hp = Math.Min(pet.hp + sign * gem.hpMaxFix, pet.hpMax);
                pet.physicalAttack += sign * gem.physicalAttackFix;
                pet.physicalDefense += sign * gem.physicalDefenseFix;
                pet.agile += sign * gem.agileFix;
                pet.score = Score(pet);
                pet.petNewZfSave = pet.petNewZfSave;
                role.PushPets(pet);
            }

            // The role set on a cell, of another map pushed as a warp is (the client loads that map).
            void Fly(long map, RoleAttr.RolePos pos)
            {
                var moved = new RoleAttr { rid = player.rid, nowPos = pos, targetPos = pos };
                if (map != player.map) (moved.map, moved.isWarp) = (map, true);
                (player.map, player.nowPos, player.targetPos) = (map, pos, pos);
                Push<Protocol.Role_RoleInfo>(new Role_RoleInfo.request { roleAttr = moved });
            }

            // What a blessing gem (types 601-604) or an MM item (UIFeedMM's 19629-19632) adds to a pet:
            // its Item row's maxima.
            static void Fixes(ItemInfo item)
            {
                Data.ItemDefine row = Configs.GetItemByID(item.itemId, new Data.ItemDefine());
                (item.hpMaxFix, item.physicalAttackFix, item.physicalDefenseFix, item.agileFix) = (row.hpMax, row.physicalAttackMax, row.physicalDefenseMax, row.agileMax);
                Lists(item);
            }

            // The lists of a gem the client reads (its sockets, skills, upgrades) empty, as a game
            // server sends them.
            static void Lists(ItemInfo item) =>
                (item.itemgems, item.skillSave, item.inslaySave, item.itemUpPvPAttr, item.itemUpPvEAttr) = (new List<long>(), new List<ItemSkillInfo>(), new List<ItemInfo>(), new List<long>(), new List<long>());

            static readonly Random random = new Random();

            // A pet's score (its power in the pet panel, the ranking's score) from its attributes.
            static long Score(PetInfo pet) => pet.hpMax / 4 + pet.physicalAttack + pet.physicalDefense + pet.agile;

            static Data.stargrowArg StarGrowth(Data.UpStarDefine row, long star) =>
                row == null ? null : star == 2 ? row.upStarArg2 : star == 3 ? row.upStarArg3 : star == 4 ? row.upStarArg4 : star == 5 ? row.upStarArg5 : null;

            // A currency of the config tables (activityrequirecurrencyEnumA: 1 denar, 2 gold, 3 stone,
            // 8 lockDenar; 0 none; RoleState.Currency): whether the role holds the amount of it.
            bool CanPay(long currency, long value) =>
                value <= 0 || RoleState.Currency(currency) is System.Reflection.PropertyInfo field && (long)field.GetValue(player) >= value;

            // Takes the amount off the role (after CanPay) and pushes the new amount.
            void Pay(long currency, long value)
            {
                if (value > 0) role.Pay(currency, value);
            }
        }
    }
}
