using UnityEngine;

/// <summary>
/// Mail page of the social panel (InterActive): the mail list (asked for again after new mail arrived, else
/// MainPlayer.mailBoxCache), a row opens the mail (its text once from the server, then MainPlayer.MailCache), and
/// the take button takes the attachments of the mail open, the delete button deletes it. The page shows while the panel's Mail tab is checked.
/// </summary>
public class MailUI : MonoBehaviour
{
	public GameObject page_;
	public UIGrid grid_;
	/// <summary>
	/// Row template: labels Title and Sender, copied into the grid once per mail.
	/// </summary>
	public GameObject itemTemplate_;
	public UILabel content_;
	/// <summary>
	/// Names of the attached items and the money of the mail open.
	/// </summary>
	public UILabel attach_;
	public GameObject takeButton_;

	long mailSN_;

	void Awake()
	{
		MainPlayer.MailDigestListResultEvent += OnDigestList;
		MainPlayer.MailContentResultEvent += OnContent;
		MainPlayer.MailTakeAttachResultEvent += OnTakeAttach;
		MainPlayer.MailDropResultEvent += OnDrop;
	}

	void OnDestroy()
	{
		MainPlayer.MailDigestListResultEvent -= OnDigestList;
		MainPlayer.MailContentResultEvent -= OnContent;
		MainPlayer.MailTakeAttachResultEvent -= OnTakeAttach;
		MainPlayer.MailDropResultEvent -= OnDrop;
	}

	/// <summary>
	/// The panel shown again on its mail page: the list as when the tab is checked (new mail asks for it again).
	/// </summary>
	void OnEnable()
	{
		if (page_.activeSelf)
			OnActivate(true);
	}

	/// <summary>
	/// The Mail tab's state.
	/// </summary>
	void OnActivate(bool isChecked)
	{
		page_.SetActive(isChecked);
		if (!isChecked)
			return;
		if (MainPlayer.Instance.isRequestedDglist)
		{
			MainPlayer.Instance.isRequestedDglist = false;
			Send(Proto.Mail.Action.DigestList, 0);
		}
		else
		{
			ShowList();
		}
	}

	static void Send(Proto.Mail.Action action, long mailSN)
	{
		using (MsgPacket.Mail msg = new MsgPacket.Mail(action))
		{
			if (mailSN != 0)
				msg.addMsgSn(mailSN);
			msg.Send();
		}
	}

	void OnDigestList(Mail.ErrorCode ec, int total)
	{
		ShowList();
	}

	void ShowList()
	{
		UIManager.DestroyChildren(grid_.gameObject);
		foreach (Mail.Digest mail in MainPlayer.Instance.mailBoxCache.GetMailList())
		{
			GameObject go = NGUITools.AddChild(grid_.gameObject, itemTemplate_);
			go.name = mail.SN.ToString();
			go.transform.Find("Title").GetComponent<UILabel>().text = mail.Title;
			go.transform.Find("Sender").GetComponent<UILabel>().text = mail.IsSysMail ? ErrorCodes.GetText(ErrorCodes.CHAT_SYSTEM) : mail.Sender;
			UIEventListener.Get(go).onClick = OnMailClick;
			go.SetActive(true);
		}
		grid_.Reposition();
	}

	void OnMailClick(GameObject go)
	{
		mailSN_ = long.Parse(go.name);
		MainPlayer.MailCacheItem mail;
		if (MainPlayer.Instance.MailCache.Get(mailSN_, out mail))
			ShowMail(mail.Text, mail.Attach);
		else
			Send(Proto.Mail.Action.Content, mailSN_);
	}

	void OnContent(Mail.ErrorCode ec, long mailSN, string text, Mail.AttachmentList_S2C attach)
	{
		if (ec != Mail.ErrorCode.OK)
		{
			GameMessgeUI.ShowPrompt(Mail.ErrorCodeToString.Execute(ec));
			return;
		}
		mailSN_ = mailSN;
		MainPlayer.Instance.mailBoxCache.SetReadFlag(mailSN);
		ShowMail(text, attach);
	}

	void ShowMail(string text, Mail.AttachmentList_S2C attach)
	{
		content_.text = text;
		Mail.Digest digest;
		int money = MainPlayer.Instance.mailBoxCache.Get(mailSN_, out digest) ? digest.Money : 0;
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		if (attach != null)
		{
			foreach (ClientItem item in attach)
				sb.Append(item.reference != null ? item.reference.Name : string.Empty).Append(" x").Append(item.count).Append(' ');
		}
		if (money > 0)
			sb.Append(money);
		attach_.text = sb.ToString().Trim();
		takeButton_.SetActive(attach_.text.Length > 0);
	}

	void OnTakeAttach()
	{
		if (mailSN_ != 0)
			Send(Proto.Mail.Action.TakeAttachment, mailSN_);
	}

	void OnDropMail()
	{
		if (mailSN_ != 0)
			Send(Proto.Mail.Action.Drop, mailSN_);
	}

	/// <summary>
	/// The mail open is gone from the caches: its text is cleared and the list shown again.
	/// </summary>
	void OnDrop(Mail.ErrorCode ec, int dropCount)
	{
		mailSN_ = 0;
		content_.text = string.Empty;
		attach_.text = string.Empty;
		takeButton_.SetActive(false);
		ShowList();
	}

	void OnTakeAttach(Mail.ErrorCode ec, long mailSN)
	{
		if (ec != Mail.ErrorCode.OK)
			return;
		MainPlayer.MailCacheItem mail;
		MainPlayer.Instance.MailCache.Get(mailSN_, out mail);
		ShowMail(content_.text, mail.Attach);
	}
}
