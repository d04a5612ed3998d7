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
                return null;
            }
        }
    }
}
