/*
 * Collects award items from several quests into one list kept in insertion order, each entry
 * tagged with its quest. Adding the same item twice gives two entries, and Count counts entries,
 * not item totals.
 */
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Award items gathered from several quests, each entry remembering its quest.
/// </summary>
public class QuestAwardList : IEnumerable<QuestAwardList.Entry>
{
	public struct Entry
	{
		public readonly int QuestId;
		public readonly int ItemId;
		public readonly int Count;

		public Entry(int questId, int itemId, int count)
		{
			QuestId = questId;
			ItemId = itemId;
			Count = count;
		}
	}

	readonly List<Entry> list_ = new List<Entry>();

	public void Add(int questId, int itemId, int count)
	{
		list_.Add(new Entry(questId, itemId, count));
	}

	public int Count
	{
		get { return list_.Count; }
	}

	public IEnumerator<Entry> GetEnumerator()
	{
		return list_.GetEnumerator();
	}

	IEnumerator IEnumerable.GetEnumerator()
	{
		return list_.GetEnumerator();
	}
}
