/*
 * Holds the data behind a clickable chat link: an item serial, a player serial and an item tag.
 * Setting the item name does not store it; it only resizes the object's BoxCollider to fit the
 * name. SetInformation sets the name, player serial and item serial together. ItemTags is left for
 * callers to set on their own.
 */
using UnityEngine;
using System.Text;

public class ChatHyperLink : MonoBehaviour
{
    
    private long item_sn_;
    private int playersn_;
    private int itemtag_ = 0;
	// Use this for initialization
	void Start () {
	
	}
    #region properties
    public long itemSn
    {
        get
        {
            return item_sn_;
        }
        set
        {
            item_sn_ = value;
        }
    }

    public int playerSn
    {
        get
        {
            return playersn_;
        }
        set
        {
            playersn_ = value;
        }
    }

    public int ItemTags
    {
        get
        {
            return itemtag_;
        }
        set
        {
            itemtag_ = value;
        }
    }
    /// <summary>
    /// Write-only; the name is used for sizing and then discarded.
    /// </summary>
    public string itemName
    {
        set
        {
            SetBoxCollider(value);
        }
    }

    /// <summary>
    /// sn.   
    /// </summary>
    /// <param name="p_itemName"></param>
    /// <param name="p_playerSn"></param>
    /// <param name="p_itemSn"></param>
    public void SetInformation(string p_itemName,int p_playerSn, long p_itemSn)
    {
        itemName = p_itemName;
        playerSn = p_playerSn;
        itemSn = p_itemSn;
    }
    #endregion prioperties

    void SetBoxCollider(string text)
    {
        // Without a collider on this object, nothing is resized.
        if (collider)
        {
            BoxCollider box = collider as BoxCollider;

            // The width comes from the byte count in Encoding.Default, not the character count, so
            // characters that need more bytes give a wider box.
            int count = Encoding.Default.GetByteCount(text);

            text = string.Format("[{0}]", text);

            // Each byte adds 10 units. For example, 6 bytes give size (60, 22, -5) and center (60,
            // -10, 0).
            box.size = new Vector3(count * 10, 22, -5);


            box.center = new Vector3(count * 10, -10, 0);
        }
    }
}
