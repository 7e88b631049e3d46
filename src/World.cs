/*
 * Tracks the client's current world: the loaded map reference and its ids, thirty server-set map
 * state slots, dungeon finished and failed flags, and the monsters still present. The static
 * constructor registers Process for the World command. Process dispatches each message by subid to
 * a handler that updates these statics and, in several cases, raises an event. OnWorldAddDone is
 * where a new map takes effect: it keeps the previous refid, loads the reference, resets per-map
 * state and then raises MapChanged. Clear restores the no-map values of -1 and null.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using static Proto;

public static partial class World
{
    /// <summary>
    /// Delegate for MapChanged; it receives the map reference just loaded in OnWorldAddDone.
    /// </summary>
    public delegate void EventWorld_MagChanged (MapReference newMap);
    public delegate void EventWorld_MapStateChanged (int index, int state);
    public delegate void EventWorld_DungeonCardResult (int roleSN, int itemRefid, int count, bool isVip);
    public delegate void EventWolrd_BattleFieldBegin (int remaintime);
    public delegate void EventWolrd_BattleFieldResult (int br,int battlefieldvalue, int vip, int index);
    public const string MAIN_SCENE = "Main";
    public const string LOGIN_SCENE = "Login";
    public const string ROLE_SELECT_SCENE = "RoleSelection";
    public const string ASYNC_LOADER_SCENE = "AsyncLevelLoader";
    
    static MapReference currentMap_;
    public static MapReference currentMap
    {
        get
        {
            return currentMap_;
        }
    }
    /// <summary>
    /// -1 means there is no previous map. OnWorldAddDone copies the current refid here before
    /// loading the new one.
    /// </summary>
    public static int lastMapRefid = -1;
    static int currentMapRefid_ = -1;
    public static int ReliveMapRefid { get; private set; }
    public static int currentMapRefid
    {
        get
        {
            return currentMapRefid_;
        }
    }

    static long currentMapSn_ = -1;
    public static long currentMapSn
    {
        get
        {
            return currentMapSn_;
        }
    }
    /// <summary>
    /// Positions of monsters in the current world, keyed by their sn. Entries belong to one world
    /// sn, and switching to another sn wipes them. WaitingRemoved marks entries for FindNearest to
    /// skip before the server sends the deletion.
    /// </summary>
    public class RemainNpcList
    {
        static Dictionary<int, Vector3> NpcList = new Dictionary<int, Vector3>();
        static Dictionary<int, bool> WaitingRemoved = new Dictionary<int,bool>();
        static long world_sn = -1; 

        /// <summary>
        /// Clears both dictionaries only when the sn differs from the stored one, so repeated
        /// listings for the same world keep accumulating.
        /// </summary>
        public static void SetWorldSN(long sn)
        {
            if (world_sn != sn)
            {
                NpcList.Clear();
                WaitingRemoved.Clear();
            }
                
            world_sn = sn;
        }

        /// <summary>
        /// Replaces any existing entry for the sn. The x and y arguments go to the Vector3's x and
        /// z, with its y set to 0.
        /// </summary>
        public static void Add(int sn, int x, int y)
        {
            if (NpcList.ContainsKey(sn))
                NpcList.Remove(sn);

            NpcList.Add(sn, new Vector3((float)x, 0, (float)y));
        }

        /// <summary>
        /// Also drops the pending-removal mark, so a later Add of the same sn is visible to
        /// FindNearest again.
        /// </summary>
        public static void Remove(int Sn)
        {
            NpcList.Remove(Sn);
            WaitingRemoved.Remove(Sn);
        }

        /// <summary>
        /// Hides the entry from FindNearest without removing it, so Count still includes it.
        /// </summary>
        public static void PreRemove(int sn)
        {
            if (!WaitingRemoved.ContainsKey(sn))
                WaitingRemoved.Add(sn, true);
        }

        /// <summary>
        /// Returns the sn of the closest unmarked entry strictly within 99 units, or -1 with
        /// nearest at Vector3.zero if there is none. Example: from the origin, entries at (3,0,4)
        /// and (100,0,0) are 5 and 100 away, so the first one wins.
        /// </summary>
        public static int FindNearest(Vector3 source, out Vector3 nearest)
        {
            float minDistance = 99.0f;
            int nearestId = -1;
            nearest = Vector3.zero;
            foreach (KeyValuePair<int, Vector3> pair in NpcList)
            {
                if (WaitingRemoved.ContainsKey(pair.Key))
                    continue;

                float distance = Vector3.Distance(source, pair.Value);
                if (distance < minDistance)
                {
                    minDistance = distance;
                    nearest = pair.Value;
                    nearestId = pair.Key;
                }
            }

            return nearestId;
        }

        public static int Count
        {
            get { return NpcList.Count; }
        }
    }


    #region isFinished
    /// <summary>
    /// Thirty state slots filled from the server. Indexes outside 0–29 throw
    /// IndexOutOfRangeException in GetMapState, in OnMapStateChanged and in the copy loop of
    /// OnWorldAddDone.
    /// </summary>
    static readonly int[] mapStates_ = new int[30];
    static void ResetMapState ()
    {
        for( int i=0; i<mapStates_.Length; i++ )
        {
            mapStates_[i] = 0;
        }
    }
    public static int GetMapState( int index )
    {
        return mapStates_[index];
    }

    static bool isFinished_ = false;
    static bool isFailed_ = false;
    /// <summary>
    /// Set true once the dungeon result arrives and false at the end of each world add. Unlike the
    /// two flags below, Clear leaves it alone.
    /// </summary>
    public static bool IsDungeonFinished = false;
    public static bool isFinished
    {
        get{
            return isFinished_;
        }
    }

    public static bool isFailed
    {
        get
        {
            return isFailed_;
        }
    }
    #endregion
    /// <summary>
    /// Reads currentMap without a null check, so it needs a loaded map. The type checks below
    /// instead return false when no map is set.
    /// </summary>
    public static bool HasFinishAward
    {
        get { return currentMap.DropAward != null || currentMap.CardAward != null; }
    }

    #region map type
    public static bool IsNormal()
    {
        if (currentMap == null)
            return false;
        return IsCity()||IsBorder();
    }
    public static bool IsDungeon()
    {
        if (currentMap == null)
            return false;
        return currentMap.Type == (int)MapFileTypes.PVE;
    }
    public static bool IsArena()
    {
        if (currentMap == null)
            return false;
        return currentMap.Type == (int)MapFileTypes.ARENA;
    }

    public static bool IsCity()
    {
        if (currentMap == null)
            return false;
        return currentMap.Type == (int)MapFileTypes.SAFE ||
            currentMap.Type == (int)MapFileTypes.SAFE_BORN;
    }

    public static bool IsBorder()
    {
        if (currentMap == null)
            return false;
        return currentMap.Type == (int)MapFileTypes.FIELD;

    }

    public static bool IsBattleField()
    {
        if (currentMap == null)
            return false;
        return currentMap.Type == (int)MapFileTypes.BATTLEFIELD;
    }

    public static bool IsBornCity()
    {
        if (currentMap == null)
            return false;
        return currentMap.Type == (int)MapFileTypes.SAFE_BORN;
    }
    #endregion

    public static event EventWorld_MagChanged MapChanged;
    public static event EventWorld_MapStateChanged MapStateChanged;
    public static event EventWorld_DungeonCardResult DungeonCardResult;


    /// <summary>
    /// Runs on first use of World, registering Process as the handler for World command messages.
    /// </summary>
    static World()
    {
        NetworkManager.RegisterProtocol((int)Command.World, Process);
    }

    /// <summary>
    /// Reads the subid and routes the message to one handler; BATTLEFIELD_BEGIN and any unknown
    /// subid are ignored.
    /// </summary>
    static void Process(System.IntPtr ptr)
    {
        int subid = Proto.World.get_subid(ptr);
        switch (subid)
        {
            case (int)WorldCommand.ADD_DONE:
                {
                    OnWorldAddDone(Proto.World.get_add_done(ptr));
                }
                break;
            case (int)WorldCommand.DUNGEON_FAILED:
                {
                    OnDungeonFailed(Proto.World.get_dungeon_failed(ptr));
                }
                break;
            case (int)WorldCommand.DUNGEON_FINISHED:
                {
                    OnDungeonFinished(Proto.World.get_dungeon_finished(ptr));
                }
                break;
		        case (int)WorldCommand.DUNGEON_RESULT:
			            {
				              OnDungeonResult(Proto.World.get_dungeon_result(ptr));
			            }
			          break;
		        case (int)WorldCommand.TURN_CARD_RESULT:
			            {
				              OnTurnCardResult(Proto.World.get_turn_card_result(ptr));
			            }
			          break;
		        case (int)WorldCommand.MAP_STATE:
			            {
				              OnMapStateChanged(Proto.World.get_map_state(ptr));
			            }
			          break;
		        case (int)WorldCommand.BATTLEFIELD_BEGIN:
			          break;
            case (int)WorldCommand.OnMonsterListing:
                {
                    OnMonsterListing(Proto.World.get_monster_listing(ptr));
                }
                break;
            case (int)WorldCommand.OnStartArenaCount: //开始个人竞技场倒计时
                {
                    OnStartArenaCount(Proto.World.get_start_arena(ptr));
                }
                break;
        }
    }

    static void OnWorldAddDone(System.IntPtr ptr)
    {
        // Saved before the refid is overwritten, so lastMapRefid holds the map being left.
        lastMapRefid = currentMapRefid_;
        MainPlayer player = MainPlayer.Instance;
        player.OnEnterWorld(ptr);

        currentMapRefid_ = Proto.World.AddDone.get_world_ref(ptr);
        currentMapSn_ = Proto.World.AddDone.get_world_sn(ptr);

		    ReliveMapRefid = Proto.World.AddDone.get_relive_mapref(ptr);

        LOG.Trace("OnWorldAddDone,mapid:" + currentMapRefid_.ToString());
        currentMap_ = Global.mapr_mgr.GetReference(currentMapRefid_);
        // If the refid has no map reference, the refid and sn stay updated but currentMap is null.
        // Map states, flags and the NPC list are left untouched, and MapChanged is not raised.
        if (currentMap == null)
        {
            LOG.Trace("could not find map");
            return;
        }

        ResetMapState();
		var stateSize = Proto.World.AddDone.map_state_size(ptr);
        for (int i = 0; i < stateSize; i++)
            mapStates_[i] = Proto.World.AddDone.get_map_state(ptr, i);
		
        // Finished comes from the server, while failed is always cleared on entering a map.
        isFinished_ = Proto.World.AddDone.get_finished(ptr);
        isFailed_ = false;
        player.move = false;

        LOG.Debug("On World Add Done{2}, player coord:({0},{1}), load game Level", player.X, player.Z, currentMap.FileName);       
        EliteDungeonData.clearData();
        // Clears the remaining-monster list when the world sn differs from the one it holds.
        World.RemainNpcList.SetWorldSN(currentMapSn_);

        // Control state is reset only when entering a city with auto-kill on.
        if (IsCity() && AutoKillMonster.IsAutoKillMonster)
            ControlState.Reset();

        // IsDungeonFinished is reset after this event, so MapChanged handlers still see the value
        // from the previous map.
        if (MapChanged != null)
            MapChanged(currentMap_);
        IsDungeonFinished = false;
    }

    static void OnDungeonResult(System.IntPtr ptr)
    {
        ActivityData.Instance.mResultType = Proto.World.DungeonResult.get_result(ptr);
        ActivityData.Instance.mDungeonExp = Proto.World.DungeonResult.get_exp(ptr);
        ActivityData.Instance.mDungeonMoney = Proto.World.DungeonResult.get_money(ptr);
        // Cleared first so awards from an earlier result do not accumulate.
        ActivityData.Instance.mItemAward.Clear();
        int count = Proto.World.DungeonResult.item_ref_size(ptr);
        for (int i = 0; i < count; i++)
        {
            SItemAward award = new SItemAward();
            award.itemId = Proto.World.DungeonResult.get_item_ref(ptr, i);
            award.itemCount = Proto.World.DungeonResult.get_item_count(ptr, i);
            ActivityData.Instance.mItemAward.Add(award);
        }

        DungeonResultUIOpener.Open();
        
        // Set whether or not Open returned early because a dialogue is active.
        IsDungeonFinished = true;
    }

    static void OnTurnCardResult (IntPtr ptr)
    {
        int role_sn = Proto.World.TurnCardResult.get_player_sn(ptr);
        int itemRefid = Proto.World.TurnCardResult.get_item_ref(ptr);
        int count = Proto.World.TurnCardResult.get_item_count(ptr);
        bool isVip = Proto.World.TurnCardResult.get_vip_card(ptr);
        LOG.Debug("OnTurnCardResult,{0},{1},{2}", role_sn, itemRefid, count);

        if (DungeonCardResult != null)
        {
            DungeonCardResult (role_sn, itemRefid, count, isVip);
        }
    }

    static void OnMapStateChanged(System.IntPtr ptr)
    {
        int index = Proto.World.MapState.get_index(ptr);
        int state = Proto.World.MapState.get_value(ptr);
        // Stored before the event fires, so handlers calling GetMapState see the new value.
        mapStates_[index] = state;
        Debug.Log("change map state : " + index);
        if (MapStateChanged != null)
        {
            MapStateChanged(index, state);
        }
    }
    public static event Action DungeonFailed;
    public static event Action DungeonFinished;
    /// <summary>
    /// Sets the flag before raising DungeonFailed, so subscribers reading isFailed see true.
    /// </summary>
    static void OnDungeonFailed(System.IntPtr obj)
    {
        isFailed_=true;
        if (DungeonFailed != null)
            DungeonFailed();
    }
    static void OnDungeonFinished(System.IntPtr obj)
    {
        isFinished_=true;
        if (DungeonFinished != null)
            DungeonFinished();       
    }

    /// <summary>
    /// Opens the activity-specific result window after a delay, picking the opener registered for
    /// the activity type of the current dungeon.
    /// </summary>
    public class DungeonResultUIOpener
    {
        static Dictionary<int, Action<int>> type2Opener = new Dictionary<int, Action<int>>();

        /// <summary>
        /// Does nothing while a dialogue UI is active. Without the slow animation it opens after 3
        /// seconds (1 × 3); otherwise it waits for OnPlaySlowAniEvent and uses the time that event
        /// passes.
        /// </summary>
        public static void Open()
        {
            if (DialogueUI.IsDoDialogueUI())
                return;

            if (!XYRoleMotionAnimator.PlaySlowAni)
                InvokeOpen(1f);
            else XYRoleMotionAnimator.OnPlaySlowAniEvent += InvokeOpen;
        }

        public static void InvokeOpen(float time)
        {
            // Unsubscribes first so the slow-animation event triggers at most one open. Removing a
            // delegate that is not subscribed is a no-op.
            XYRoleMotionAnimator.OnPlaySlowAniEvent -= InvokeOpen;
            XYCoroutineEngine.Execute(RealOpen(time * 3f));
        }

        public static System.Collections.IEnumerator RealOpen(float time)
        {
            yield return new WaitForSeconds(time);
            int act_type;
            // currentMap is read after the wait, so the check uses whatever map is loaded by then.
            // Nothing opens if that map is not an activity dungeon, if no opener is registered for
            // its type, or if GameManager.isInGame is false.
            if (MiscDungeon.IsActivityDungeon(World.currentMap.ID, out act_type)) {
                Action<int> opener;
                if (type2Opener.TryGetValue(act_type, out opener) && GameManager.isInGame)
                    opener(act_type);
            }

        }

        /// <summary>
        /// Uses Dictionary.Add, so registering a second opener for the same type throws
        /// ArgumentException.
        /// </summary>
        public static void RegisterOpener(int type, Action<int> opener) {
            type2Opener.Add(type, opener);
        }
    }



    static void OnStartArenaCount(IntPtr obj)
    {

        // Full-screen windows are closed before the countdown for the server-given time is
        // created.
        UIManager.CloseAllFullscreenWnd();
        int time = Proto.World.StartArena.get_time(obj);
        XYDeadCountController.CreateDeadCountCntroller(time);
    }

    static void OnMonsterListing(IntPtr obj)
    {
        long worldSN = Proto.World.MonsterListing.get_world_sn(obj);
        // Set first so a listing for a new world clears the old entries before the additions are
        // applied.
        World.RemainNpcList.SetWorldSN(worldSN);
        int count = Proto.World.MonsterListing.added_size(obj);
        for (int i = 0; i < count; i++)
        {
            IntPtr ptr = Proto.World.MonsterListing.get_added(obj, i);
            int Sn = Proto.World.MonsterListing.Info.get_sn(ptr);
            int X = Proto.World.MonsterListing.Info.get_x(ptr);
            int Y = Proto.World.MonsterListing.Info.get_y(ptr);
            World.RemainNpcList.Add(Sn, X, Y);
        }

        // Deletions are applied after additions, so an sn that appears in both lists ends up
        // removed.
        count = Proto.World.MonsterListing.deleted_size(obj);
        for (int i = 0; i < count; i++)
        {
            int Sn = Proto.World.MonsterListing.get_deleted(obj, i);
            World.RemainNpcList.Remove(Sn);
        }
    }

    public static void ShowPlayer()
    {
        using (MsgPacket.WorldLoadDoneShowPlayer pck = new MsgPacket.WorldLoadDoneShowPlayer()) {
            pck.Send();
        }
    }

    /// <summary>
    /// Returns map tracking to its no-map values; IsDungeonFinished and ReliveMapRefid are left as
    /// they are.
    /// </summary>
    public static void Clear()
    {
        ResetMapState();
        currentMap_ = null;
        lastMapRefid = -1;
        currentMapRefid_ = -1;
        currentMapSn_ = -1;
        isFinished_ = false;
        isFailed_ = false;
        World.RemainNpcList.SetWorldSN(-1);
    }
}
