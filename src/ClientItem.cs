global using ClientItem = Proto.ClientItem;
using System;
using System.Collections.Generic;

public partial class Proto
{
    /// <summary>
    /// An item in a slot (bag, storehouse, equipment, mail, chat link): its table row, count, quality,
    /// enchant stars, flags and the three packed random properties. The code names it both ClientItem
    /// and Proto.ClientItem; the global alias above makes the two names one type.
    /// </summary>
    public class ClientItem : IEquip
    {
        // Flag bits shared with ItemReference.Attribute (MainPlayer compares both per bit).
        public const int FLAG_BINDED = 131072;
        public const int FLAG_TIME_LIMIT = 2097152;
        public const int RANDOM_COUNT = 3;

        public ItemReference reference;
        public int refid;
        public int count;
        public long sn;
        public short quality;
        public int stars;
        public int flag;
        public int random_level;
        public int data1, data2, data3, data4;
        /// <summary>Each entry packs the hold-effect type in the high byte and the value in the low 24 bits.</summary>
        public int[] randomAttribute = new int[RANDOM_COUNT];
        /// <summary>Client-side lock while a window (sell, compose …) holds the item.</summary>
        public bool IsUILocked;

        /// <summary>Reads one Proto.Item; an unknown refid gives null.</summary>
        public static ClientItem Create(IntPtr ptr)
        {
            if (ptr == IntPtr.Zero)
                return null;
            ClientItem item = Create(Proto.Item.get_refid(ptr), Proto.Item.get_count(ptr));
            if (item == null)
                return null;
            item.flag = Proto.Item.get_flag(ptr);
            item.sn = Proto.Item.get_sn(ptr);
            item.stars = Proto.Item.get_stars(ptr);
            item.random_level = Proto.Item.get_random_level(ptr);
            item.data1 = Proto.Item.get_data1(ptr);
            item.data2 = Proto.Item.get_data2(ptr);
            item.data3 = Proto.Item.get_data3(ptr);
            item.data4 = Proto.Item.get_data4(ptr);
            if (Proto.Item.has_quality(ptr))
                item.quality = (short)Proto.Item.get_quality(ptr);
            int n = Proto.Item.randattr_size(ptr);
            for (int i = 0; i < n && i < RANDOM_COUNT; i++)
                item.randomAttribute[i] = Proto.Item.get_randattr(ptr, i);
            return item;
        }

        /// <summary>A fresh item of a table row (shop, reward and tip displays); quality starts at the row's.</summary>
        public static ClientItem Create(int refid, int count)
        {
            ItemReference r = Global.item_mgr.GetReference(refid);
            if (r == null)
                return null;
            ClientItem item = new ClientItem();
            item.refid = refid;
            item.reference = r;
            item.count = count;
            item.quality = r.Quality;
            return item;
        }

        public static ClientItem CreateProp(int refid, int count)
        {
            return Create(refid, count);
        }

        public static ClientItem Clone(ClientItem src)
        {
            if (src == null)
                return null;
            ClientItem item = (ClientItem)src.MemberwiseClone();
            item.randomAttribute = (int[])src.randomAttribute.Clone();
            return item;
        }

        /// <summary>
        /// Reads a Proto.ItemArray into the slots: every slot is emptied, then each (index, item) pair is
        /// stored and reported to onItem. Returns the number of items read.
        /// </summary>
        public static int ReadItemArray(IntPtr ptr, ClientItem[] slots, Action<int, ClientItem> onItem)
        {
            for (int i = 0; i < slots.Length; i++)
                slots[i] = null;
            if (ptr == IntPtr.Zero)
                return 0;
            int n = Math.Min(Proto.ItemArray.index_size(ptr), Proto.ItemArray.item_size(ptr));
            int read = 0;
            for (int i = 0; i < n; i++)
            {
                int index = Proto.ItemArray.get_index(ptr, i);
                if (index < 0 || index >= slots.Length)
                    continue;
                ClientItem item = Create(Proto.ItemArray.get_item(ptr, i));
                slots[index] = item;
                read++;
                if (onItem != null)
                    onItem(index, item);
            }
            return read;
        }

        public ItemReference GetItemReference() { return reference; }
        public int GetQuality() { return quality; }

        public bool HasFlag(int f) { return (flag & f) != 0; }

        public void SetFlag(int value) { flag = value; }

        public bool IsBinded() { return HasFlag(FLAG_BINDED); }

        /// <summary>Seconds until a time-limited item expires (data1 holds its end time); others never do.</summary>
        public uint TimeLeft()
        {
            if (!HasFlag(FLAG_TIME_LIMIT) || data1 <= 0)
                return uint.MaxValue;
            double left = (XYTime.SecondsToDateTime((uint)data1) - XYTime.ServerTime).TotalSeconds;
            return left <= 0 ? 0u : (uint)left;
        }

        static MainPlayer Owner { get { return MainPlayer.Instance; } }

        public bool ItemLevelCanUse()
        {
            return Owner != null && reference.MeetLevel(Owner.Level);
        }

        /// <summary>Occupation 100 (RoleOccupation.NONE) fits everyone.</summary>
        public bool ItemOccupationCanUse()
        {
            return reference.occupation == RoleOccupation.NONE || (Owner != null && reference.MeetOccupation(Owner.Occupation));
        }

        public bool ItemCanUse()
        {
            return ItemLevelCanUse() && ItemOccupationCanUse();
        }

        public bool isEquip { get { return reference != null && reference.isEquip; } }
        public bool isEnchance { get { return isEquip && stars < reference.MaxStar; } }
        public bool isQualityLevelUp { get { return isEquip && reference.QualityEffect != null && quality < reference.QualityEffect.Length - 1; } }
        public bool isCompose { get { return isEquip && reference.ConvertEquipId > 0; } }
        public bool isRandomEquip { get { return isEquip && reference.ItemLevel >= (int)ItemQualityType.purple; } }

        /// <summary>
        /// The equipment this one composes into, keeping quality and stars; at the top level (or for a
        /// non-equipment item) the same row again, which the compose page shows without arrows.
        /// </summary>
        public ClientItem GetComposeEquip()
        {
            ClientItem item = Create(isCompose ? reference.ConvertEquipId : refid, 1);
            if (item != null)
            {
                item.quality = quality;
                item.stars = stars;
                item.flag = flag;
                item.randomAttribute = (int[])randomAttribute.Clone();
            }
            return item;
        }

        /// <summary>A hold effect's base value at a quality: the percentage of EquipQualityAffect for it.</summary>
        public static int GetHoldValue(int quality, int baseValue)
        {
            EquipQualityAffect affect = Global.config == null ? null : Global.config.equip_quality_affect;
            if (affect == null || affect.values == null || quality < 0 || quality >= affect.values.Length)
                return baseValue;
            return baseValue * affect.values[quality] / 100;
        }

        int HoldEffectValue(EquipHoldEffectConfig e, int atStars)
        {
            int v = GetHoldValue(quality, e.p1);
            if (atStars > 0)
                v += HoldEffect.GetEnchanceAddValue(v, atStars, e.enchanceFuncId);
            return v;
        }

        double FightValueOf(int atStars, int[] random)
        {
            if (reference == null)
                return 0;
            double v = 0;
            if (reference.HoldEffect != null)
                foreach (EquipHoldEffectConfig e in reference.HoldEffect)
                    v += HoldEffect.GetFinalFightValue(e.funcid, HoldEffectValue(e, atStars));
            if (reference.QualityEffect != null)
                for (int i = 0; i < reference.QualityEffect.Length && i <= quality; i++)
                    v += HoldEffect.GetFinalFightValue(reference.QualityEffect[i].funcid, reference.QualityEffect[i].p1);
            if (random != null)
                foreach (int r in random)
                    if (r != 0)
                        v += HoldEffect.GetFinalFightValue((r >> 24) & 0xff, r & 0xffffff);
            return v;
        }

        public int GetFightValue() { return (int)FightValueOf(stars, randomAttribute); }

        public int GetNextFightValue() { return (int)FightValueOf(Math.Min(stars + 1, reference.MaxStar), randomAttribute); }

        public int GetSpecifyRandomFightValue(int[] random) { return (int)FightValueOf(stars, random); }

        public string[] GetHoldEffectDisplay()
        {
            List<string> list = new List<string>();
            if (reference.HoldEffect != null)
                foreach (EquipHoldEffectConfig e in reference.HoldEffect)
                    list.Add(HoldEffect.GetDisplayCaption(e.funcid) + "：" + HoldEffectValue(e, stars));
            return list.ToArray();
        }

        /// <summary>One line per quality tier of the row, whether reached or not (callers colour them).</summary>
        public string[] GetQualityEffectDisplay()
        {
            List<string> list = new List<string>();
            if (reference.QualityEffect != null)
                foreach (QualityEffectConfig e in reference.QualityEffect)
                    list.Add(HoldEffect.GetDisplayCaption(e.funcid) + "：" + HoldEffect.GetFinalEffectValue(e.funcid, e.p1));
            return list.ToArray();
        }

        public string[] GetRandomEffectDisplay()
        {
            List<string> list = new List<string>();
            foreach (int r in randomAttribute)
                if (r != 0)
                    list.Add(HoldEffect.GetDisplayCaption((r >> 24) & 0xff) + "：" + HoldEffect.GetFinalEffectValue((r >> 24) & 0xff, r & 0xffffff));
            return list.ToArray();
        }
    }
}
