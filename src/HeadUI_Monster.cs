/*
 * Builds and drives the head UI for monster roles: a name label, a health bar and boss chat.
 * OpenMonsterUI clones the hidden prefab, parents it to the role above its collider and sends
 * Init. Init links the component to the role, subscribes to chat and to Hp/MaxHp changes, and
 * draws once. Clear undoes those subscriptions and runs from OnDestroy. Update destroys the
 * component once the role or its data is gone.
 */
using UnityEngine;
using static XYCoroutineEngine;

public class HeadUI_Monster : HeadUI
{
	public float bloodlength;
	public UILabel RoleName_UI, RoleMesh_;
	public UISprite Blood_, Blood_bg;

	public static void OpenMonsterUI(RoleObject ro)
	{
		if (!ro || ro.cr == null || !GameManager.isInGame) return;

		// LoadMonsterUI returns the prefab deactivated, so the clone starts inactive and is
		// switched on before Init is sent.
		GameObject go = Instantiate(LoadMonsterUI()) as GameObject;
		if (!go) return;
		if (!go.activeInHierarchy) go.SetActive(true);
		go.name = ro.Name + "_HeadUI";
		go.transform.parent = ro.Transform;
		Vector3 pos = ro.Transform.position;
		pos.y += ro.BoxcolliderSize.y * ro.BaseRoleConfig.Scale.x;
		go.transform.position = pos;
		go.transform.localEulerAngles = Vector3.zero;
		go.transform.localScale = Vector3.one * 0.01375f;

		// Init is private and is reached only by name through SendMessage, so renaming it silently
		// skips all setup.
		go.SendMessage("Init", ro, SendMessageOptions.DontRequireReceiver);
	}

	public static GameObject LoadMonsterUI()
	{
		GameObject go = UIManager.GetUIprefab("HeadUI_Monster");
		go.SetActive(false);
		go.hideFlags = HideFlags.HideInHierarchy;
		return go;
	}

	private void Init(RoleObject ro)
	{
		// Repeat calls are ignored, so subscriptions are made at most once per component.
		if (isinit || !ro || ro.cr == null) return;

		ro.SetHeadUI(this);

		isinit = true;
		ro_ = ro;
		cr_ = ro.cr;
		cr_.OnEventChat += OnHandleChatBubble;
		cr_.RegBasePropertyHandler(BasePropertyChanged, BaseProperty.Hp, BaseProperty.MaxHp);

		RefreshHeadUI();
	}

	protected override void Update()
	{
		if (!isinit) return;

		base.Update();

		if (!ro_ || cr_ == null)
		{
			// Destroys only this component, not the clone; OnDestroy then runs Clear.
			Destroy(this);
			return;
		}

		RoleMesh_.enabled = !ro_ || (!ro_.IsLoadOver || ro_.optimized);
	}

	public override void Clear()
	{
		isinit = false;

		if (cr_ != null)
		{
			cr_.OnEventChat -= OnHandleChatBubble;
			cr_.UnregBasePropertyHandler(BasePropertyChanged, BaseProperty.Hp, BaseProperty.MaxHp);
		}

		ro_ = null;
		cr_ = null;
	}

	void OnDestroy()
	{
		Clear();
	}

	private void BasePropertyChanged(ClientRole cr, int stateType, object oldValue)
	{
		switch (stateType)
		{
			case (int)BaseProperty.Hp:
			case (int)BaseProperty.MaxHp:
				UpdateBlood();
				break;
		}
	}

	public void OnHandleChatBubble(string context)
	{
		if (string.IsNullOrEmpty(context)) return;

		GameMessgeUI.OpenBossChat(string.Format("[f0ff00]{0}：[-]{1}", cr_.Name, context));
	}

	public override void RefreshHeadUI()
	{
		base.gameObject.SetActive(true);
		UpdateBlood();
		UpdateName();
	}

	private void UpdateBlood()
	{
		// Only monsters that the main player counts as definite enemies show a bar; any other
		// monster has the bar, its background and its parent hidden.
		if (cr_.IsMonster && MainPlayer.Instance.IsDefinitelyEnemy(cr_))
		{
			Vector3 pos = Blood_.transform.localScale;
			// Bar width is bloodlength scaled by the Hp fraction. For example, bloodlength 100
			// with Hp 250 and MaxHp 1000 gives 25. MaxHp 0, or a result of 0, uses 0.01 instead,
			// so the scale is never zero.
			pos.x = cr_.MaxHp == 0 ? 0.01f : this.bloodlength * cr_.Hp / cr_.MaxHp;
			pos.x = pos.x == 0 ? 0.01f : pos.x;
			Blood_.transform.localScale = pos;
			if (Blood_.transform.parent) Blood_.transform.parent.gameObject.SetActive(true);
			Blood_.enabled = true;
			Blood_bg.enabled = true;
		}
		else
		{
			Blood_.enabled = false;
			Blood_bg.enabled = false;
			if (Blood_.transform.parent) Blood_.transform.parent.gameObject.SetActive(false);
		}
	}

	private void UpdateName()
	{
		RoleName_UI.text = cr_.Name;
		// 设置Boss的颜色
		if (MonsterType.IsBoss(cr_.RoleRef.monster_type))
		{
			RoleName_UI.color = ItemReference.GetColorByQuality(5);
			RoleName_UI.transform.localScale = new Vector3(20, 20, 1);
		}
		else
		{
			if (MainPlayer.Instance.IsDefinitelyEnemy(cr_))
			{
				if (MonsterType.IsElite(cr_.RoleRef.monster_type))
				{
					RoleName_UI.color = ItemReference.GetColorByQuality(3);
				}
				else
				{
					RoleName_UI.color = UIManager.color_Name;
				}
			}
			else
				RoleName_UI.color = Color.white;
		}
	}
}
