/*
 * Labelled codes for map-side data: kinds of game object, typed spawn and revive points on maps,
 * and match results for the arena and battlefield modes.
 */
using UnityEngine;

//游戏对象类型
public class GameObjectType
{
    /// <summary>
    /// PLAYER is 0, so a zero-initialised object type reads as a player.
    /// </summary>
    [EditorEnum("玩家")]
    public const int PLAYER = 0;		//玩家
    [EditorEnum("NPC")]
    public const int NPC = 1;			//NPC
    [EditorEnum("宠物")]
    public const int PET = 2;			//宠物
}

//地图坐标点类型
public class MapPosType
{
    /// <summary>
    /// Point types run from 1 to 15 without gaps, and camp-indexed points take consecutive values,
    /// so camp n's border revive point is BORD_RELIVE_0 + n for n from 0 to 2.
    /// </summary>
    [EditorEnum("默认复活点")]
    public const int DEFAULT_RELIVE = 1;              // 默认复活点
    [EditorEnum("默认出生点")]
    public const int INIT_POS = 2;                    // 默认出生点
    [EditorEnum("边境-阵营0复活点")]
    public const int BORD_RELIVE_0 = 3;               // 边境-阵营0复活点
    [EditorEnum("边境-阵营1复活点")]
    public const int BORD_RELIVE_1 = 4;               // 边境-阵营1复活点
    [EditorEnum("边境-阵营2复活点")]
    public const int BORD_RELIVE_2 = 5;               // 边境-阵营2复活点
    [EditorEnum("竞技场-出生点0")]
    public const int ARENA_INIT_POS_0 = 6;            // 竞技场-出生点0
    [EditorEnum("竞技场-出生点1")]
    public const int ARENA_INIT_POS_1 = 7;            // 竞技场-出生点1
    [EditorEnum("群雄逐鹿-董卓势力，出生点0")]
    public const int Warlorads_INIT_POS_0 = 8;       //  群雄逐鹿-董卓势力，出生点0
    [EditorEnum("群雄逐鹿-诸侯势力，出生点1")]
    public const int Warlorads_INIT_POS_1 = 9;       //  群雄逐鹿-诸侯势力，出生点1
    [EditorEnum("群雄逐鹿-董卓势力，复活点0")]
    public const int Warlorads_RELIVE_POS_0 = 10;      //  群雄逐鹿-董卓势力，复活点0
    [EditorEnum("群雄逐鹿-诸侯势力，复活点1")]
    public const int Warlorads_RELIVE_POS_1 = 11;      //  群雄逐鹿-诸侯势力，复活点1
    /// <summary>
    /// The four territory preparation points run from 12 to 15, so index i maps to
    /// GroupTerritory_INIT_POS_0 + i.
    /// </summary>
    [EditorEnum("帮会领地战-准备点0")]
    public const int GroupTerritory_INIT_POS_0 = 12;      //  帮会领地战-准备点0
    [EditorEnum("帮会领地战-准备点1")]
    public const int GroupTerritory_INIT_POS_1 = 13;      //  帮会领地战-准备点1
    [EditorEnum("帮会领地战-准备点2")]
    public const int GroupTerritory_INIT_POS_2 = 14;      //  帮会领地战-准备点2
    [EditorEnum("帮会领地战-准备点3")]
    public const int GroupTerritory_INIT_POS_3 = 15;      //  帮会领地战-准备点3
}

// 竞技场结果
public class ArenaResult
{
    /// <summary>
    /// Results start at 1, which leaves 0 as no result; BattlefieldResult repeats the same three
    /// values.
    /// </summary>
    public const int WIN = 1;  //胜
    public const int FAIL = 2;	//败
    public const int DRAW = 3;	//平局
}

// 群雄逐鹿结果
public class BattlefieldResult
{
    public const int WIN = 1;  //胜
    public const int FAIL = 2;	//败
    public const int DRAW = 3;	//平局
}
