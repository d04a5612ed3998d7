// Part of the game server stand-in (Game.cs): pets, mounts and partners, the pet atlas and collection (jobs 15, 16, 17).
// A new role's pets come from the settings' lines "pet = monster id | level | hp max | attack |
// defense | agile" (pet indexes 1, 2, ... in their order); the pet's image, elements and skills are
// those of its Monster row in the client's config tables (Configs below). At every login the role's
// pets are pushed as Pet_PetInfo.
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
            // The results of a pet's last melting, one to be kept.
            public readonly Dictionary<long, List<PetInitReHeatInfo>> Melted = new Dictionary<long, List<PetInitReHeatInfo>>();

            // Pet_PetInfo with these pets as they are now (petId -1: gone) to the role's client.
            public void PushPets(params PetInfo[] pets) =>
                Online?.Push<Protocol.Pet_PetInfo>(new Pet_PetInfo.request { petInfo = pets.ToDictionary(p => p.petIndex) });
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
                    foreach (string[] pet in game.settings["pet"].Select(RoleState.Fields))
                        NewPet(role, long.Parse(pet[0]), long.Parse(pet[1]), long.Parse(pet[2]), long.Parse(pet[3]), long.Parse(pet[4]), long.Parse(pet[5]));
                },
                Entered = () =>
                {
                    lock (role.Pets) if (role.Pets.Count > 0) role.PushPets(role.Pets.Values.ToArray());
                },
                Answer = PetAnswer,
            };

            // A pet of that monster at the first free pet index, as its Monster row makes it.
            static PetInfo NewPet(RoleState role, long petId, long level, long hpMax, long attack, long defense, long agile)
            {
                Data.MonsterDefine monster = Configs.GetMonsterByID(petId);
                lock (role.Pets)
                {
                    long index = 1;
                    while (role.Pets.ContainsKey(index)) index++;
                    var pet = new PetInfo
                    {
                        petIndex = index, petId = petId, imageId = monster.imageId, level = level, exp = 0, trans = 0, status = 1,
                        hp = hpMax, hpMax = hpMax, mp = 0, mpMax = 0, physicalAttack = attack, physicalDefense = defense, agile = agile,
                        earth = monster.property.earth, water = monster.property.water, fire = monster.property.fire, wind = monster.property.wind,
                        skills = monster.skills.Select(s => new SkillInfo { skillId = s.skillId, skillLevel = s.skillLevel, skillType = 0 }).ToList(),
                        vitArg = monster.growArg.vitArg, atkArg = monster.growArg.atkArg, defArg = monster.growArg.defArg, dexArg = monster.growArg.dexArg,
                        initInfo = new PetInitInfo { level = level, hp = hpMax, mp = 0, physicalAttack = attack, physicalDefense = defense, agile = agile },
                        petStar = 1, score = hpMax + attack + defense + agile, allegiance = 100, bind = 0, petLock = 0, reheatTimes = 0,
                    };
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
                        // the ridden pet's image is the role's ridePetImage (0: on foot).
                        case Pet_PetChangeStatus.request change when role.Pets.TryGetValue(change.petIndex, out PetInfo pet):
                            var changed = new List<PetInfo> { pet };
                            foreach (PetInfo other in role.Pets.Values.Where(p => p != pet && p.status == change.status && change.status != 1))
                            {
                                other.status = 1;
                                changed.Add(other);
                            }
                            pet.status = change.status;
                            role.PushPets(changed.ToArray());
                            long ride = role.Pets.Values.FirstOrDefault(p => p.status == 3)?.imageId ?? 0;
                            if (ride != player.ridePetImage)
                            {
                                player.ridePetImage = ride;
                                Push<Protocol.Role_RoleInfo>(new Role_RoleInfo.request { roleAttr = new RoleAttr { rid = player.rid, ridePetImage = ride } });
                            }
                            return new Pet_PetChangeStatus.response();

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
                                pet.reheatTimes++;
                                role.PushPets(pet);
                                answer.isOK = true;
                            }
                            return answer;
                        }
                    }
                return null;
            }

            static readonly Random random = new Random();

            static Data.stargrowArg StarGrowth(Data.UpStarDefine row, long star) =>
                row == null ? null : star == 2 ? row.upStarArg2 : star == 3 ? row.upStarArg3 : star == 4 ? row.upStarArg4 : star == 5 ? row.upStarArg5 : null;

            // A currency of the config tables (activityrequirecurrencyEnumA: 1 denar, 2 gold, 3 stone,
            // 8 lockDenar; 0 none) and the role's amount of it.
            static readonly Dictionary<long, string> currencies = new Dictionary<long, string> { [1] = "denar", [2] = "gold", [3] = "stone", [8] = "lockDenar" };

            bool CanPay(long currency, long value) =>
                value <= 0 || currencies.TryGetValue(currency, out string field) && (long)typeof(RoleAttr).GetProperty(field).GetValue(player) >= value;

            // Takes the amount off the role (after CanPay) and pushes the new amount.
            void Pay(long currency, long value)
            {
                if (value <= 0 || !currencies.TryGetValue(currency, out string field)) return;
                var property = typeof(RoleAttr).GetProperty(field);
                long left = (long)property.GetValue(player) - value;
                property.SetValue(player, left);
                var changed = new RoleAttr { rid = player.rid };
                property.SetValue(changed, left);
                Push<Protocol.Role_RoleInfo>(new Role_RoleInfo.request { roleAttr = changed });
            }
        }
    }
}
