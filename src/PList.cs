/// <summary>
/// A node of an intrusive doubly linked list: the item itself carries its links, so it can be
/// removed in constant time from the list that holds it.
/// </summary>
public class PListNode
{
    public PListNode next;
    public PListNode prev;
}

/// <summary>
/// A circular list whose head is a sentinel node: an empty list points to itself, a walk runs from
/// next until it is back at the list (oldest first, as items are added at the tail).
/// </summary>
public class PList : PListNode
{
    public PList()
    {
        next = this;
        prev = this;
    }

    /// <summary>
    /// Appends node; a node still linked elsewhere is unlinked first.
    /// </summary>
    public void AddTail(PListNode node)
    {
        if (node.next != null)
        {
            node.prev.next = node.next;
            node.next.prev = node.prev;
        }
        node.prev = prev;
        node.next = this;
        prev.next = node;
        prev = node;
    }

    /// <summary>
    /// Unlinks node; a node that is not linked is left as it is.
    /// </summary>
    public void Remove(PListNode node)
    {
        if (node == this || node.next == null)
        {
            return;
        }
        node.prev.next = node.next;
        node.next.prev = node.prev;
        node.next = null;
        node.prev = null;
    }
}
