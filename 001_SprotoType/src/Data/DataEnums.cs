/*
 * Declares named integer codes in the Data namespace; there are no methods or shared state, and
 * each enum only maps names to int values. Many of the enums repeat one five-member set (none 0,
 * denar 1, gold 2, stone 3, lockdenar 8) and differ only by extra members such as active 10,
 * warOrderExp 12 or lockstone 9. Because each enum is a distinct type, a value moves between them
 * only through an int cast, which keeps the number and not the name. Several enums declare members
 * out of value order or with gaps, so neither position nor name suffix gives a member's value.
 */
namespace Data
{
    /// <summary>
    /// Members are declared in the order 0, 3, 2, 1, 8, so Enum.GetValues, which returns values
    /// sorted by magnitude, yields none, denar, gold, stone, lockdenar rather than declaration
    /// order.
    /// </summary>
    public enum ItemBookInfoEnumA
    {
        none = 0,
        stone = 3,
        gold = 2,
        denar = 1,
        /// <summary>
        /// Values 4 to 7 have no member here; casting 5 to this type still succeeds, but
        /// Enum.IsDefined reports false and ToString returns "5".
        /// </summary>
        lockdenar = 8,
    }

    /// <summary>
    /// Same five members as ItemBookInfoEnumA plus active = 10; casting active to ItemBookInfoEnumA
    /// gives an unnamed value 10.
    /// </summary>
    public enum LotterycurrencyEnumA
    {
        none = 0,
        stone = 3,
        gold = 2,
        denar = 1,
        lockdenar = 8,
        active = 10,
    }

    /// <summary>
    /// Identical member for member to LotterycurrencyEnumA, so an int cast between the two keeps
    /// each name; active 10 stays active.
    /// </summary>
    public enum MowangFubenSetcurrencyEnumA
    {
        none = 0,
        stone = 3,
        gold = 2,
        denar = 1,
        lockdenar = 8,
        active = 10,
    }

    /// <summary>
    /// Holds the same names and values as ItemBookInfoEnumA, yet it is a separate type, so
    /// assigning one to the other needs an explicit cast.
    /// </summary>
    public enum NewItemMaketranscurrencyEnum
    {
        none = 0,
        stone = 3,
        gold = 2,
        denar = 1,
        lockdenar = 8,
    }

    /// <summary>
    /// Another copy of the five-member set; a value changed here does not change the matching
    /// member in the other copies, so they can come to differ.
    /// </summary>
    public enum PetAttrRandcurrencyEnum
    {
        none = 0,
        stone = 3,
        gold = 2,
        denar = 1,
        lockdenar = 8,
    }

    /// <summary>
    /// Same names and values as ItemBookInfoEnumA, declared in the same 0, 3, 2, 1, 8 order.
    /// </summary>
    public enum PetDataInfooEnumA
    {
        none = 0,
        stone = 3,
        gold = 2,
        denar = 1,
        lockdenar = 8,
    }

    /// <summary>
    /// Matches PetDataInfooEnumA exactly, so an int cast between the two keeps every name.
    /// </summary>
    public enum PetRankDataInfooEnumA
    {
        none = 0,
        stone = 3,
        gold = 2,
        denar = 1,
        lockdenar = 8,
    }

    /// <summary>
    /// Same members as LotterycurrencyEnumA, with active = 10 as the largest value.
    /// </summary>
    public enum activityGroupInfoEnum
    {
        none = 0,
        stone = 3,
        gold = 2,
        denar = 1,
        lockdenar = 8,
        active = 10,
    }

    /// <summary>
    /// Extends the active set with warOrderExp = 12; value 11 has no member, and none of the other
    /// enums that share the none/denar/gold/stone names defines 12, so casting warOrderExp into
    /// them gives an unnamed value.
    /// </summary>
    public enum activityrequirecurrencyEnumA
    {
        none = 0,
        stone = 3,
        gold = 2,
        denar = 1,
        lockdenar = 8,
        active = 10,
        warOrderExp = 12,
    }

    /// <summary>
    /// active = 10 is declared before lockdenar = 8, but every value matches LotterycurrencyEnumA,
    /// so an int cast between them keeps each name.
    /// </summary>
    public enum anwsercurrencyEnum
    {
        none = 0,
        stone = 3,
        gold = 2,
        denar = 1,
        active = 10,
        lockdenar = 8,
    }

    /// <summary>
    /// Values fall in blocks by hundreds (100 to 103, 201 to 202, 211 to 212, and so on), while
    /// names count members in declaration order, so a suffix gives no value: condition5 is 201 and
    /// condition30 is 701.
    /// </summary>
    public enum conditionType
    {
        condition0 = 0,
        condition1 = 100,
        condition2 = 101,
        condition3 = 102,
        condition4 = 103,
        condition5 = 201,
        condition6 = 202,
        condition7 = 211,
        condition8 = 212,
        condition9 = 301,
        condition10 = 302,
        condition11 = 311,
        condition12 = 312,
        condition13 = 321,
        condition14 = 322,
        condition15 = 323,
        condition16 = 401,
        condition17 = 402,
        condition18 = 410,
        condition19 = 411,
        condition20 = 412,
        condition21 = 413,
        condition22 = 501,
        condition23 = 502,
        condition24 = 503,
        condition25 = 504,
        condition26 = 601,
        condition27 = 602,
        condition28 = 603,
        condition29 = 604,
        condition30 = 701,
        condition31 = 702,
        condition32 = 703,
        condition33 = 704,
        condition34 = 705,
        condition35 = 706,
        /// <summary>
        /// conditionType1 has no members for 707 and 708, so from here the same name holds
        /// different values in the two enums; condition36 is 707 here but 801 in conditionType1.
        /// </summary>
        condition36 = 707,
        condition37 = 708,
        condition38 = 801,
        condition39 = 802,
        condition40 = 803,
        condition41 = 804,
        condition42 = 901,
        condition43 = 902,
        condition44 = 903,
        condition45 = 904,
        condition46 = 905,
        condition47 = 1001,
        condition48 = 1002,
        condition49 = 1003,
        condition50 = 1004,
        condition51 = 1005,
        condition52 = 1006,
        condition53 = 1101,
        condition54 = 1102,
        condition55 = 1103,
        condition56 = 1104,
        condition57 = 1105,
        condition58 = 1106,
        condition59 = 1107,
        condition60 = 1108,
        condition61 = 1109,
        condition62 = 1110,
        condition63 = 1111,
        condition64 = 1112,
        condition65 = 1113,
        condition66 = 1114,
        /// <summary>
        /// The only member above 1114; the values 1115 to 1301 have no name.
        /// </summary>
        condition67 = 1302,
    }

    /// <summary>
    /// Holds the values of conditionType except 707, 708 and 1302, with names renumbered to stay
    /// consecutive. An int cast keeps the value, so (conditionType1)(int)conditionType.condition38
    /// gives condition36, both 801. Parsing the name "condition38" into this type gives 803
    /// instead.
    /// </summary>
    public enum conditionType1
    {
        condition0 = 0,
        condition1 = 100,
        condition2 = 101,
        condition3 = 102,
        condition4 = 103,
        condition5 = 201,
        condition6 = 202,
        condition7 = 211,
        condition8 = 212,
        condition9 = 301,
        condition10 = 302,
        condition11 = 311,
        condition12 = 312,
        condition13 = 321,
        condition14 = 322,
        condition15 = 323,
        condition16 = 401,
        condition17 = 402,
        condition18 = 410,
        condition19 = 411,
        condition20 = 412,
        condition21 = 413,
        condition22 = 501,
        condition23 = 502,
        condition24 = 503,
        condition25 = 504,
        condition26 = 601,
        condition27 = 602,
        condition28 = 603,
        condition29 = 604,
        condition30 = 701,
        condition31 = 702,
        condition32 = 703,
        condition33 = 704,
        condition34 = 705,
        condition35 = 706,
        condition36 = 801,
        condition37 = 802,
        condition38 = 803,
        condition39 = 804,
        condition40 = 901,
        condition41 = 902,
        condition42 = 903,
        condition43 = 904,
        condition44 = 905,
        condition45 = 1001,
        condition46 = 1002,
        condition47 = 1003,
        condition48 = 1004,
        condition49 = 1005,
        condition50 = 1006,
        condition51 = 1101,
        condition52 = 1102,
        condition53 = 1103,
        condition54 = 1104,
        condition55 = 1105,
        condition56 = 1106,
        condition57 = 1107,
        condition58 = 1108,
        condition59 = 1109,
        condition60 = 1110,
        condition61 = 1111,
        condition62 = 1112,
        condition63 = 1113,
        /// <summary>
        /// Highest member here; the same value 1114 is named condition66 in conditionType.
        /// </summary>
        condition64 = 1114,
    }

    /// <summary>
    /// Adds lockstone = 9 to the five-member set; 9 has no name in the other sets, so casting
    /// lockstone into currencyEnumA gives an unnamed value whose ToString is "9".
    /// </summary>
    public enum currencyEnum
    {
        none = 0,
        stone = 3,
        gold = 2,
        denar = 1,
        lockdenar = 8,
        lockstone = 9,
    }

    /// <summary>
    /// Matches currencyEnum minus lockstone, so every value here converts to currencyEnum by an int
    /// cast with its name kept.
    /// </summary>
    public enum currencyEnumA
    {
        none = 0,
        stone = 3,
        gold = 2,
        denar = 1,
        lockdenar = 8,
    }

    /// <summary>
    /// Has no lockdenar, so only 0 to 3 are named; casting a lockdenar value 8 into this type gives
    /// an unnamed value.
    /// </summary>
    public enum currencyType
    {
        none = 0,
        stone = 3,
        gold = 2,
        denar = 1,
    }

    /// <summary>
    /// Suffixes follow neither value nor order: dmgElement1 is 0, dmgElement3 to dmgElement9 take 1
    /// to 7, and dmgElement2 is declared last with 8. The values run 0 to 8 with no gap, so each
    /// one fits a nine-slot array index.
    /// </summary>
    public enum dmgElement
    {
        dmgElement1 = 0,
        dmgElement3 = 1,
        dmgElement4 = 2,
        dmgElement5 = 3,
        dmgElement6 = 4,
        dmgElement7 = 5,
        dmgElement8 = 6,
        dmgElement9 = 7,
        dmgElement2 = 8,
    }

    /// <summary>
    /// Shares values with rewardType for every name both have (item 7, pet 6, stone 3, gold 2,
    /// denar 1) but lacks 4 and 5. rewardType spells the 8 member lockDenar, and Enum.Parse is
    /// case-sensitive unless ignoreCase is set, so "lockdenar" parses here but not into rewardType.
    /// </summary>
    public enum dungeoRewardType
    {
        none = 0,
        item = 7,
        pet = 6,
        stone = 3,
        gold = 2,
        lockdenar = 8,
        denar = 1,
    }

    /// <summary>
    /// Contiguous 0 to 2; default(effectType) is effectType0.
    /// </summary>
    public enum effectType
    {
        effectType0 = 0,
        effectType1 = 1,
        effectType2 = 2,
    }

    /// <summary>
    /// none = 0 is what default(funcType) holds; the other four members take 1 to 4 without gaps.
    /// </summary>
    public enum funcType
    {
        none = 0,
        getFamilyBattleList = 1,
        getFamilyBattleInfo = 2,
        returnMenu = 3,
        showSub = 4,
    }

    /// <summary>
    /// Values run 0 to 71 with no gap, but the Decoration names skip 41 and 42: Decoration1 to
    /// Decoration40 equal suffix plus 13 (Decoration40 is 53), and Decoration43 to Decoration60
    /// equal suffix plus 11 (Decoration43 is 54).
    /// </summary>
    public enum guildBuildType
    {
        guildBuildType0 = 0,
        guildBuildType_Main = 1,
        guildBuildType_Pet = 2,
        guildBuildType_Build = 3,
        guildBuildType_Battle = 4,
        guildBuildType_Shop = 5,
        /// <summary>
        /// Statue1 to Statue8 take 6 to 13, each its suffix plus 5.
        /// </summary>
        guildBuildType_Statue1 = 6,
        guildBuildType_Statue2 = 7,
        guildBuildType_Statue3 = 8,
        guildBuildType_Statue4 = 9,
        guildBuildType_Statue5 = 10,
        guildBuildType_Statue6 = 11,
        guildBuildType_Statue7 = 12,
        guildBuildType_Statue8 = 13,
        guildBuildType_Decoration1 = 14,
        guildBuildType_Decoration2 = 15,
        guildBuildType_Decoration3 = 16,
        guildBuildType_Decoration4 = 17,
        guildBuildType_Decoration5 = 18,
        guildBuildType_Decoration6 = 19,
        guildBuildType_Decoration7 = 20,
        guildBuildType_Decoration8 = 21,
        guildBuildType_Decoration9 = 22,
        guildBuildType_Decoration10 = 23,
        guildBuildType_Decoration11 = 24,
        guildBuildType_Decoration12 = 25,
        guildBuildType_Decoration13 = 26,
        guildBuildType_Decoration14 = 27,
        guildBuildType_Decoration15 = 28,
        guildBuildType_Decoration16 = 29,
        guildBuildType_Decoration17 = 30,
        guildBuildType_Decoration18 = 31,
        guildBuildType_Decoration19 = 32,
        guildBuildType_Decoration20 = 33,
        guildBuildType_Decoration21 = 34,
        guildBuildType_Decoration22 = 35,
        guildBuildType_Decoration23 = 36,
        guildBuildType_Decoration24 = 37,
        guildBuildType_Decoration25 = 38,
        guildBuildType_Decoration26 = 39,
        guildBuildType_Decoration27 = 40,
        guildBuildType_Decoration28 = 41,
        guildBuildType_Decoration29 = 42,
        guildBuildType_Decoration30 = 43,
        guildBuildType_Decoration31 = 44,
        guildBuildType_Decoration32 = 45,
        guildBuildType_Decoration33 = 46,
        guildBuildType_Decoration34 = 47,
        guildBuildType_Decoration35 = 48,
        guildBuildType_Decoration36 = 49,
        guildBuildType_Decoration37 = 50,
        guildBuildType_Decoration38 = 51,
        guildBuildType_Decoration39 = 52,
        guildBuildType_Decoration40 = 53,
        /// <summary>
        /// Directly follows Decoration40 in value; no member is named Decoration41 or Decoration42.
        /// </summary>
        guildBuildType_Decoration43 = 54,
        guildBuildType_Decoration44 = 55,
        guildBuildType_Decoration45 = 56,
        guildBuildType_Decoration46 = 57,
        guildBuildType_Decoration47 = 58,
        guildBuildType_Decoration48 = 59,
        guildBuildType_Decoration49 = 60,
        guildBuildType_Decoration50 = 61,
        guildBuildType_Decoration51 = 62,
        guildBuildType_Decoration52 = 63,
        guildBuildType_Decoration53 = 64,
        guildBuildType_Decoration54 = 65,
        guildBuildType_Decoration55 = 66,
        guildBuildType_Decoration56 = 67,
        guildBuildType_Decoration57 = 68,
        guildBuildType_Decoration58 = 69,
        guildBuildType_Decoration59 = 70,
        guildBuildType_Decoration60 = 71,
    }

    /// <summary>
    /// Identical in names and values to currencyEnumA.
    /// </summary>
    public enum huiluCostcurrencyEnum
    {
        none = 0,
        stone = 3,
        gold = 2,
        denar = 1,
        lockdenar = 8,
    }

    /// <summary>
    /// Four contiguous values 0 to 3, each equal to its suffix.
    /// </summary>
    public enum mainRankType
    {
        mainRankType0 = 0,
        mainRankType1 = 1,
        mainRankType2 = 2,
        mainRankType3 = 3,
    }

    /// <summary>
    /// enum0 to enum4 equal 0 to 4, so each suffix matches its value.
    /// </summary>
    public enum npcScriptTypeName
    {
        enum0 = 0,
        enum1 = 1,
        enum2 = 2,
        enum3 = 3,
        enum4 = 4,
    }

    /// <summary>
    /// Same five members as currencyEnumA, in the same declaration order.
    /// </summary>
    public enum otranscurrencyEnum
    {
        none = 0,
        stone = 3,
        gold = 2,
        denar = 1,
        lockdenar = 8,
    }

    /// <summary>
    /// Same names and values as otranscurrencyEnum, so an int cast between them keeps each name.
    /// </summary>
    public enum petbabytranscurrencyEnum
    {
        none = 0,
        stone = 3,
        gold = 2,
        denar = 1,
        lockdenar = 8,
    }

    /// <summary>
    /// Declared in value order 0 to 8 without gaps, unlike the sets that share its names; roleExp 4
    /// and petExp 5 fill values those sets leave unnamed.
    /// </summary>
    public enum rewardType
    {
        none = 0,
        denar = 1,
        gold = 2,
        stone = 3,
        roleExp = 4,
        petExp = 5,
        pet = 6,
        item = 7,
        lockDenar = 8,
    }

    /// <summary>
    /// Values 1 to 13 have no member; ride and sit take 14 and 15, ride13 takes 16, and ride1 to
    /// ride12 take 17 to 28 (suffix plus 16). From ride15 on, most members equal suffix plus 14,
    /// e.g. ride50 is 64. No member is named ride14.
    /// </summary>
    public enum rideTypeDef
    {
        none = 0,
        ride = 14,
        sit = 15,
        /// <summary>
        /// Declared before ride1 yet has a lower value, so sorting by value puts ride13 ahead of
        /// ride1.
        /// </summary>
        ride13 = 16,
        ride1 = 17,
        ride2 = 18,
        ride3 = 19,
        ride4 = 20,
        ride5 = 21,
        ride6 = 22,
        ride7 = 23,
        ride8 = 24,
        ride9 = 25,
        ride10 = 26,
        ride11 = 27,
        ride12 = 28,
        ride15 = 29,
        ride16 = 30,
        ride17 = 31,
        ride18 = 32,
        ride19 = 33,
        ride20 = 34,
        ride21 = 35,
        ride22 = 36,
        ride23 = 37,
        ride24 = 38,
        ride25 = 39,
        ride26 = 40,
        ride27 = 41,
        ride28 = 42,
        ride29 = 43,
        ride30 = 44,
        ride31 = 45,
        ride32 = 46,
        ride33 = 47,
        ride34 = 48,
        ride35 = 49,
        ride36 = 50,
        ride37 = 51,
        ride38 = 52,
        ride39 = 53,
        ride40 = 54,
        ride41 = 55,
        ride42 = 56,
        ride43 = 57,
        ride44 = 58,
        ride45 = 59,
        ride46 = 60,
        ride47 = 61,
        ride48 = 62,
        ride49 = 63,
        ride50 = 64,
        ride51 = 65,
        ride52 = 66,
        ride53 = 67,
        ride54 = 68,
        ride55 = 69,
        ride56 = 70,
        ride57 = 71,
        ride58 = 72,
        ride59 = 73,
        ride60 = 74,
        ride61 = 75,
        ride62 = 76,
        ride63 = 77,
        ride64 = 78,
        ride65 = 79,
        ride66 = 80,
        ride67 = 81,
        ride68 = 82,
        ride69 = 83,
        ride70 = 84,
        ride71 = 85,
        ride72 = 86,
        ride73 = 87,
        ride74 = 88,
        ride75 = 89,
        ride76 = 90,
        ride77 = 91,
        ride78 = 92,
        ride79 = 93,
        ride80 = 94,
        ride81 = 95,
        ride82 = 96,
        ride83 = 97,
        ride84 = 98,
        ride85 = 99,
        ride86 = 100,
        ride87 = 101,
        ride88 = 102,
        ride89 = 103,
        ride90 = 104,
        ride91 = 105,
        ride92 = 106,
        ride93 = 107,
        ride94 = 108,
        ride95 = 109,
        ride96 = 110,
        ride97 = 111,
        ride98 = 112,
        ride99 = 113,
        ride100 = 114,
        ride101 = 115,
        ride102 = 116,
        /// <summary>
        /// Jumps from ride102 at 116; ride103 to ride106 do not exist, so casting 118 gives an
        /// undefined value whose ToString is "118".
        /// </summary>
        ride107 = 121,
        ride108 = 122,
        ride109 = 123,
        ride110 = 124,
        ride111 = 125,
        ride112 = 126,
        ride113 = 127,
        ride114 = 128,
        ride115 = 129,
        ride116 = 130,
        ride117 = 131,
        ride118 = 132,
        ride119 = 133,
        ride120 = 134,
        ride121 = 135,
        ride122 = 136,
        ride123 = 137,
        ride124 = 138,
        ride125 = 139,
        ride126 = 140,
        ride127 = 141,
        ride128 = 142,
        ride129 = 143,
        ride130 = 144,
        ride131 = 145,
        ride132 = 146,
        ride133 = 147,
        ride134 = 148,
        ride135 = 149,
        ride136 = 150,
        ride137 = 151,
        ride138 = 152,
        ride139 = 153,
        ride140 = 154,
        ride141 = 155,
        ride142 = 156,
        ride143 = 157,
        ride144 = 158,
        ride145 = 159,
        ride146 = 160,
        ride147 = 161,
        ride148 = 162,
        ride149 = 163,
        ride150 = 164,
        ride151 = 165,
        ride152 = 166,
        ride153 = 167,
        ride154 = 168,
        ride155 = 169,
        ride156 = 170,
        ride157 = 171,
        ride158 = 172,
        ride159 = 173,
        ride160 = 174,
        ride161 = 175,
        ride162 = 176,
        ride163 = 177,
        ride164 = 178,
        ride165 = 179,
        ride166 = 180,
        ride167 = 181,
        ride168 = 182,
        ride169 = 183,
        ride170 = 184,
        ride171 = 185,
        ride172 = 186,
        ride173 = 187,
        ride174 = 188,
        ride175 = 189,
        ride176 = 190,
        ride177 = 191,
        ride178 = 192,
        ride179 = 193,
        ride180 = 194,
        ride181 = 195,
        ride182 = 196,
        ride183 = 197,
        ride184 = 198,
        ride185 = 199,
        ride186 = 200,
        ride187 = 201,
        ride188 = 202,
        ride189 = 203,
        ride190 = 204,
        ride191 = 205,
        ride192 = 206,
        ride193 = 207,
        ride194 = 208,
        ride195 = 209,
        ride196 = 210,
        ride197 = 211,
        ride198 = 212,
        ride199 = 213,
        ride200 = 214,
        ride201 = 215,
        ride202 = 216,
        ride203 = 217,
        ride204 = 218,
        ride205 = 219,
        ride206 = 220,
        ride207 = 221,
        ride208 = 222,
        ride209 = 223,
        ride210 = 224,
        ride211 = 225,
        ride212 = 226,
        ride213 = 227,
        ride214 = 228,
        ride215 = 229,
        ride216 = 230,
        ride217 = 231,
        ride218 = 232,
        ride219 = 233,
        ride220 = 234,
        ride221 = 235,
        ride222 = 236,
        ride223 = 237,
        ride224 = 238,
        ride225 = 239,
        ride226 = 240,
        ride227 = 241,
        ride228 = 242,
        ride229 = 243,
        ride230 = 244,
        ride231 = 245,
        ride232 = 246,
        ride233 = 247,
        ride234 = 248,
        ride235 = 249,
        ride236 = 250,
        ride237 = 251,
        ride238 = 252,
        ride239 = 253,
        ride240 = 254,
        ride241 = 255,
        ride242 = 256,
        ride243 = 257,
        ride244 = 258,
        ride245 = 259,
        /// <summary>
        /// ride246 and ride247 swap: ride246 is 261 and ride247 is 260, so the suffix-plus-14 rule
        /// does not hold for this pair.
        /// </summary>
        ride246 = 261,
        ride247 = 260,
        ride248 = 262,
        ride249 = 263,
        ride250 = 264,
        ride251 = 265,
        ride252 = 266,
        ride253 = 267,
        ride254 = 268,
        ride255 = 269,
        ride256 = 270,
        ride257 = 271,
        ride258 = 272,
        ride259 = 273,
        ride260 = 274,
        ride261 = 275,
        ride262 = 276,
        ride263 = 277,
        ride264 = 278,
        ride265 = 279,
        ride266 = 280,
        ride267 = 281,
        ride268 = 282,
        ride269 = 283,
        ride270 = 284,
        ride271 = 285,
        ride272 = 286,
        ride273 = 287,
        ride274 = 288,
        /// <summary>
        /// From here names and values diverge: ride278 is 289, ride275 290, ride277 291, ride279
        /// 292, ride281 293, ride280 294 and ride276 295, so read each value from its own line.
        /// </summary>
        ride278 = 289,
        ride275 = 290,
        ride276 = 295,
        ride277 = 291,
        ride279 = 292,
        ride280 = 294,
        ride281 = 293,
    }

    /// <summary>
    /// none = 0 followed by role1 to role12, each equal to its suffix, with no gaps from 0 to 12.
    /// </summary>
    public enum roleDef
    {
        none = 0,
        role1 = 1,
        role2 = 2,
        role3 = 3,
        role4 = 4,
        role5 = 5,
        role6 = 6,
        role7 = 7,
        role8 = 8,
        role9 = 9,
        role10 = 10,
        role11 = 11,
        role12 = 12,
    }

    /// <summary>
    /// Contiguous 0 to 2, the same values as effectType, though the two types do not convert
    /// without a cast.
    /// </summary>
    public enum skillEffectType
    {
        skilleffectType0 = 0,
        skilleffectType1 = 1,
        skilleffectType2 = 2,
    }

    /// <summary>
    /// Values group into blocks by thousands and hundreds, and names count members in declaration
    /// order, so the suffix gives no value: Type14 is 2001.
    /// </summary>
    public enum statusEffectType
    {
        Type0 = 0,
        Type1 = 1101,
        Type2 = 1102,
        Type3 = 1112,
        Type4 = 1201,
        Type5 = 1202,
        Type6 = 1301,
        Type7 = 1302,
        Type8 = 1401,
        Type9 = 1402,
        Type10 = 1412,
        Type11 = 1501,
        Type12 = 1601,
        Type13 = 1602,
        Type14 = 2001,
        Type15 = 2002,
        Type16 = 2003,
        Type17 = 2004,
        Type18 = 2101,
        Type19 = 2102,
        Type20 = 2103,
        Type21 = 2104,
        Type22 = 2105,
        Type23 = 2106,
        Type24 = 2107,
        Type25 = 2108,
        Type26 = 2109,
        Type27 = 2110,
        Type28 = 2111,
        Type29 = 2201,
        Type30 = 3001,
        Type31 = 3002,
        Type32 = 4001,
        Type33 = 4002,
        Type34 = 4003,
        Type35 = 4004,
        Type36 = 4005,
        Type37 = 5001,
        Type38 = 5002,
        Type39 = 6001,
        Type40 = 7001,
        Type41 = 7101,
        Type42 = 7201,
        Type43 = 7301,
        Type44 = 7401,
        Type45 = 7501,
        Type46 = 8001,
        Type47 = 9001,
        Type48 = 9002,
        /// <summary>
        /// Declared last, but 2112 sits between Type28 (2111) and Type29 (2201) in value.
        /// </summary>
        Type49 = 2112,
    }

    /// <summary>
    /// Suffixes follow declaration order, not value: 0 to 27 match, then subRankType28 to
    /// subRankType37 take 29 to 38, and subRankType38 takes 28.
    /// </summary>
    public enum subRankType
    {
        subRankType0 = 0,
        subRankType1 = 1,
        subRankType2 = 2,
        subRankType3 = 3,
        subRankType4 = 4,
        subRankType5 = 5,
        subRankType6 = 6,
        subRankType7 = 7,
        subRankType8 = 8,
        subRankType9 = 9,
        subRankType10 = 10,
        subRankType11 = 11,
        subRankType12 = 12,
        subRankType13 = 13,
        subRankType14 = 14,
        subRankType15 = 15,
        subRankType16 = 16,
        subRankType17 = 17,
        subRankType18 = 18,
        subRankType19 = 19,
        subRankType20 = 20,
        subRankType21 = 21,
        subRankType22 = 22,
        subRankType23 = 23,
        subRankType24 = 24,
        subRankType25 = 25,
        subRankType26 = 26,
        subRankType27 = 27,
        subRankType28 = 29,
        subRankType29 = 30,
        subRankType30 = 31,
        subRankType31 = 32,
        subRankType32 = 33,
        subRankType33 = 34,
        subRankType34 = 35,
        subRankType35 = 36,
        subRankType36 = 37,
        subRankType37 = 38,
        /// <summary>
        /// Declared after the 29 to 38 run but holds 28, so sorting by value puts it between
        /// subRankType27 and subRankType28.
        /// </summary>
        subRankType38 = 28,
        /// <summary>
        /// Later blocks start at 100, 200, 999 and 1000; values 106 to 199 and 205 to 998 have no
        /// member.
        /// </summary>
        subRankType39 = 100,
        subRankType40 = 101,
        subRankType41 = 102,
        subRankType42 = 103,
        subRankType43 = 104,
        subRankType44 = 105,
        subRankType45 = 200,
        subRankType46 = 201,
        subRankType47 = 202,
        subRankType48 = 203,
        subRankType49 = 204,
        subRankType50 = 999,
        subRankType51 = 1000,
        subRankType52 = 1001,
        subRankType53 = 1002,
        subRankType54 = 1003,
        subRankType55 = 1004,
        /// <summary>
        /// 1005 is skipped; further on, this block also skips 1012, 1014, 1016 and 1020 to 1023.
        /// </summary>
        subRankType56 = 1006,
        subRankType57 = 1007,
        subRankType58 = 1008,
        subRankType59 = 1009,
        subRankType60 = 1010,
        subRankType61 = 1011,
        subRankType62 = 1013,
        subRankType63 = 1015,
        subRankType64 = 1017,
        subRankType65 = 1018,
        subRankType66 = 1019,
        subRankType67 = 1024,
        subRankType68 = 1025,
        subRankType69 = 1026,
        subRankType70 = 1027,
    }

    /// <summary>
    /// v0 to v3 equal 0 to 3.
    /// </summary>
    public enum systemBuffTypeValue
    {
        v0 = 0,
        v1 = 1,
        v2 = 2,
        v3 = 3,
    }

    /// <summary>
    /// Besides target0 = 0, values form five blocks: 101 to 116, 201 to 212, 301 to 312, 401 to 411
    /// and 501 to 504. Integer division by 100 gives the block and the remainder the place in it:
    /// target30 is 302, so block 3, place 2.
    /// </summary>
    public enum target
    {
        target0 = 0,
        target1 = 101,
        target2 = 102,
        target3 = 103,
        target4 = 104,
        target5 = 105,
        target6 = 106,
        target7 = 107,
        target8 = 108,
        target9 = 109,
        target10 = 110,
        target11 = 111,
        target12 = 112,
        target13 = 113,
        target14 = 114,
        target15 = 115,
        target16 = 116,
        target17 = 201,
        target18 = 202,
        target19 = 203,
        target20 = 204,
        target21 = 205,
        target22 = 206,
        target23 = 207,
        target24 = 208,
        target25 = 209,
        target26 = 210,
        target27 = 211,
        target28 = 212,
        target29 = 301,
        target30 = 302,
        target31 = 303,
        target32 = 304,
        target33 = 305,
        target34 = 306,
        target35 = 307,
        target36 = 308,
        target37 = 309,
        target38 = 310,
        target39 = 311,
        target40 = 312,
        /// <summary>
        /// This block stops at 411, one short of the 200 and 300 blocks.
        /// </summary>
        target41 = 401,
        target42 = 402,
        target43 = 403,
        target44 = 404,
        target45 = 405,
        target46 = 406,
        target47 = 407,
        target48 = 408,
        target49 = 409,
        target50 = 410,
        target51 = 411,
        target52 = 501,
        target53 = 502,
        target54 = 503,
        target55 = 504,
    }
}
