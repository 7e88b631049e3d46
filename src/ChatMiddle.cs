/*
 * Builds the display text for chat lines. OnChatContent puts a header in front of the message:
 * channel label, camp tag, VIP tag and a linked sender name. ForEquipParam then turns each
 * five-field item token into a colored item link. The class also builds such tokens for bag or
 * equipped items, gives each channel's color as a Color or a color-tag string, and checks names
 * against the local player's blacklist. setChatRecordHead builds its result in the static field
 * cur_string, which every call overwrites.
 */
using System.Text.RegularExpressions;
using System;
using UnityEngine;

public static partial class ChatMiddle
{

	/// <summary>
	/// 设置聊天输出的格式
	/// </summary>
	/// <param name="type">聊天类型(世界，阵营，国家，组队，私聊，系统)</param>
	/// <param name="is_vip">vip标记</param>
	/// <param name="vip_level">vip级别</param>
	private static string setChatRecordHead(int type, int camp, bool is_vip, int vip_level)
	{
		switch (type)
		{
			case (int)SpeakType.SPEAK_WORLD:
				cur_string = ErrorCodes.GetText(ErrorCodes.CHAT_WORLD);
				break;
			
			case (int)SpeakType.SPEAK_CAMP: 
				cur_string = ErrorCodes.GetText(ErrorCodes.CHAT_CAMP);
				break;
			
			case (int)SpeakType.SPEAK_NATION: 
				cur_string = ErrorCodes.GetText(ErrorCodes.CHAT_NATION);
				break;
			
			case (int)SpeakType.SPEAK_TEAM: 
				cur_string = ErrorCodes.GetText(ErrorCodes.CHAT_TEAM);
				break;
			
			case (int)SpeakType.SPEAK_PRIVATE: 
				cur_string = ErrorCodes.GetText(ErrorCodes.CHAT_PRIVATE);
				break;
			
			// System messages return only the label, with no camp or VIP tag.
			case (int)SpeakType.SPEAK_SYSTEM: 
				cur_string = ErrorCodes.GetText(ErrorCodes.CHAT_SYSTEM);
				return cur_string;
		}

		// Camp tags are added only for world, team and private messages. A camp of 100, or any
		// value other than 0, 1 or 2, adds none.
		if ((type == (int)SpeakType.SPEAK_WORLD || type == (int)SpeakType.SPEAK_TEAM || type == (int)SpeakType.SPEAK_PRIVATE) && camp != 100)
		{
			switch (camp)
			{
				case 0:
					cur_string += "[" + ErrorCodes.GetText(ErrorCodes.CAMP_SHU) + "]";
					break;
				
				case 1: 
					cur_string += "[" + ErrorCodes.GetText(ErrorCodes.CAMP_WEI) + "]";
					break;
				
				case 2: 
					cur_string += "[" + ErrorCodes.GetText(ErrorCodes.CAMP_WU) + "]";
					break;
			}
		}

		
		if (is_vip)
		{
			// A VIP level of 3 appends "[v3]", so a world header could read label, then "[camp]",
			// then "[v3]".
			cur_string += "[v" + vip_level + "]";

		}

		return cur_string;
	}



    /// <summary>
    /// Group 1 is the player serial, group 2 the item name, group 3 the item serial and group 4 the
    /// quality; a quality that does not parse stays 0. For example, "[12:Sword:345:2:0]" becomes
    /// "[link=name=chatitem&amp;itemsn=345&amp;playersn=12]", then the colored "Sword", then
    /// "[/link]". Replace swaps every identical copy of the token at once.
    /// </summary>
    private static void ChatMsgDeal(ref string text, GroupCollection g, int index)
    {

        string stringInfo = g[0].Value;
        int quality = 0;
        int.TryParse(g[4].Value, out quality);
        string header = string.Format("[link=name=chatitem&itemsn={0}&playersn={1}]", g[3].Value, g[1].Value);

        string footer = (header + ItemReference.GetColorByQulityEn(quality, g[2].Value)) + "[/link]";

        text = text.Replace(stringInfo, footer);

    }

    #region InputRecived
    /*道具超链接数据转化*/
    public static void ForEquipParam(ref string text)
    {

        // Needs exactly five colon-separated fields, with a name of at most 8 characters.
        // Three-field tokens like those ChatEquipItem inserts, or longer names, stay as plain
        // text.
        string Para1 = @"\[(\w+)\:(.{0,8})\:(\w+)\:(\w+)\:(\w+)\]";
        Regex reg = new Regex(Para1);
        Match match = reg.Match(text);

        while (match.Success)
        {
            int index = match.Index;
            ChatMsgDeal(ref text, match.Groups, index);
            // After each replacement the search restarts from the start of the changed text.
            match = reg.Match(text);
        };
    }
    #endregion

    /// <summary>
    ///  发送的消息： [聊天品类][vip级别][玩家姓名(超链接)]:[聊天内容]  | 特殊处理： 系统消息  【聊天品类】【内容】
    ///  接收到的消息 ：[聊天品类][vip级别][玩家姓名(超链接)]:[聊天内容]
    /// </summary>
    #region ShowFormat
    /// <summary>
    /// 拼接聊天记录头
    /// </summary>
    ///  <param name="chat"></param>
    /// <param name="type"></param>
    /// <returns></returns>
    private static string CurHeadString(MaintainChat chat,int type)
    {
        // OnChatContent already returns before calling this when chat is null.
        if (chat == null)
        {
            return null;
        }

        string text = setChatRecordHead(type, chat.senderCamp, chat.isVip, chat.vipLevel);

        if (type == (int)SpeakType.SPEAK_SYSTEM)
            return text;

		// The sender name goes into both the link parameters and the visible link text.
		string stringname = string.Format("[link=name=chatname&playersn={0}&playername={1}]{2}[/link]", chat.senderSN, chat.senderName, chat.senderName);

        if (type == (int)SpeakType.SPEAK_PRIVATE)
        {
            // The sender is matched to the local player by name. If the local player sent the
            // message, the link points at the receiver and the wording is reversed.
            if (chat.senderName != MainPlayer.Instance.Name)
            {
                text = text + "[ffffff]" + stringname + "[-]对[ffffff]你[-]说:";
            }
            else
            {
                stringname = string.Format("[link=name=chatname&playersn={0}&playername={1}]{2}[/link]", chat.receiverSn, chat.receiverName, chat.receiverName);
                text = text + "[ffffff]你[-]对[ffffff]" + stringname + "[-]说:";
            }
        }
        else if(type==(int)SpeakType.SPEAK_TEAM)
        {
			text = text + string.Format("[ffffff]{0}[-]:",stringname);
        }
        else
        {
			text = text + string.Format("[ffffff]{0}[-]:", stringname);
        }

        return text;
        
    }
    #endregion 
    #region OnChat
    public static void OnChatContent(MaintainChat chat, int type,ref string textcontent)
    {
        // The output is cleared first, so a null chat leaves an empty string.
        textcontent = string.Empty;
        if (chat == null)
            return;
        string head = string.Empty;
        //pase content
        head=CurHeadString(chat,type);
        textcontent = head + chat.content;

        //can show equip for param
        ForEquipParam(ref textcontent);
    }
    #endregion 

    #region equip 
    private static string formatEquipProto(string equipName, long plSn, long ItemSn, short qulity)
    {
        // The field order (player, name, item, quality, 0) matches the groups ChatMsgDeal reads
        // back.
        return string.Format("[{0}:{1}:{2}:{3}:{4}]", plSn, equipName, ItemSn, qulity, 0);
    }
    public static string FormatEquipProto(string equipName, int plSn, long ItemSn, short qulity)
    {
        return formatEquipProto(equipName, plSn, ItemSn, qulity);
    }


    /// <summary>
    /// Scans every bag slot and then every equip slot, and the last match wins, so an equipped item
    /// overrides a bag item with the same serial. The last field is 0 for a bag item and 1 for an
    /// equipped one. Returns null if nothing matches.
    /// </summary>
    private static string getProtoTextBySn(long pSn)
    {
        string strProto = null;
        ClientItem pItem = null;
        for (int loop = 0; loop < MainPlayer.Instance.bagSize; loop++)
        {
            pItem = MainPlayer.Instance.BagGetByIndex(loop);

            if (pItem != null)
            {
                if (pItem.sn == pSn)
                {
                    strProto = string.Format("[{0}:{1}:{2}:{3}:{4}]", MainPlayer.Instance.Sn, pItem.reference.Name, pItem.sn, pItem.quality, 0);
                }
            }
        }

        for (int loop = 0; loop < MainPlayer.Instance.Equip.Length; loop++)
        {
            pItem = MainPlayer.Instance.Equip[loop];
            if (pItem != null)
            {
                if (pItem.sn == pSn)
                {
                    strProto = string.Format("[{0}:{1}:{2}:{3}:{4}]", MainPlayer.Instance.Sn, pItem.reference.Name, pItem.sn, pItem.quality, 1);
                }
            }
        }
        return strProto;
    }
    public static string DisplayItemInChat(long sn)
    {
        return getProtoTextBySn(sn);
    }
    #endregion

    //输出聊天的任意颜色接口调用。
    /// <summary>
    ///  根据频道择出当前频道信息的颜色。 
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public static Color GetChannelColor(int type)
    {
        // These values match the hex tags in GetChannelColorText: 0.5 is 80, 1 is ff, 0.89 is
        // about e3 and 0.75 is about c0. Unknown types give white.
        switch (type)
        {
            case (int)SpeakType.SPEAK_WORLD:
                return new Color(0.5f, 1f, 0.5f);
            case (int)SpeakType.SPEAK_CAMP:
                return new Color(1f, 0.5f, 0f);
            case (int)SpeakType.SPEAK_NATION:
                return new Color(0.89f, 0.89f, 0f);
            case (int)SpeakType.SPEAK_TEAM:
                return new Color(0.5f, 1f, 1f);
            case (int)SpeakType.SPEAK_PRIVATE:
                return new Color(1f, 0.5f, 0.75f);
            case (int)SpeakType.SPEAK_SYSTEM:
                return Color.white;
        }
        return Color.white;
    }

    //输出聊天对应频道颜色字符串
    /// <summary>
    /// 根据频道输出文本内容。
    /// </summary>
    /// <param name="type"></param>
    /// <param name="content"></param>
    /// <returns></returns>
    public static string GetChannelColorText(int type, string content)
    {
        switch (type)
        {
            case (int)SpeakType.SPEAK_WORLD:
                return string.Format("[80ff80]{0}[-]", content);
            case (int)SpeakType.SPEAK_CAMP:
                return string.Format("[ff8000]{0}[-]", content);
            case (int)SpeakType.SPEAK_NATION:
                return string.Format("[e3e300]{0}[-]", content);
            case (int)SpeakType.SPEAK_TEAM:
                return string.Format("[80ffff]{0}[-]", content);
            case (int)SpeakType.SPEAK_PRIVATE:
                return string.Format("[ff80c0]{0}[-]", content);
            case (int)SpeakType.SPEAK_SYSTEM:
                return string.Format("[ffffff]{0}[-]", content);
        }
        // An unknown type gets an empty color tag in place of a hex color.
        return string.Format("[]{0}[-]", content);
    }

    //检查某个玩家姓名是否在本地玩家的黑名单list中
    public static bool CheckBlackListInChat(string name)
    {
        string namei = string.Empty;
        var blacklist = MainPlayer.Instance.Blacks;
        // A linear scan comparing YourName using ordinal, case-sensitive equality; an empty
        // blacklist returns false.
        foreach (int key in blacklist.Keys)
        {
            namei = blacklist[key].YourName;
            if (string.Equals(name, namei))
                return true;
        }
        return false;
    }

    private static string cur_string = string.Empty;

    private enum Special_Type :int
    {
        Equip,
        Face
    }
}
