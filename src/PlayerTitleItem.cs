/*
 * Shows one selectable title entry in a list. It holds a title id, shows the name in two labels
 * (normal and checked), and uses SendMessage to tell a receiver object when it becomes selected.
 * setValues fills it in, sets the enabled look, then applies the selected state.
 */
using UnityEngine;

public class PlayerTitleItem : MonoBehaviour {
    public DisAbleButton itemSelf; 
    public UILabel LblName;
    public UILabel LblNameCheck;	
	public GameObject  eventReciever;
	public string		recieverFunName="OnChoose";
	/// <summary>
	/// -1 marks an entry with no valid title.
	/// </summary>
	int		id_ = -1;	
    public int id
    {
        get { return id_; }
        private set { id_ = value; }
    }
    void Start()
    {

    }

    public void setCanEquip(bool canEquip)
    {
        itemSelf.SetEnabled(canEquip);
        itemSelf.SetActive(true);
        if (canEquip)
        {
            LblName.color = new Color(0.91764706f, 0.73333335f, 0.49019608f);
            LblNameCheck.color = new Color(1.0f, 0.98039216f, 0.4117647f);
        }
        else
        {
            // Disabled entries use the same grey for both labels.
            LblName.color = new Color(0.5882353f, 0.5882353f, 0.5882353f);
            LblNameCheck.color = new Color(0.5882353f, 0.5882353f, 0.5882353f);
        }
              
    }

    /// <summary>
    /// 设置属性值
    /// </summary>
    /// <param name="id"></param>
    /// <param name="name"></param>
    /// <param name="canEquip">是否可装备</param>
    /// <param name="selectThis">是否选中</param>
    /// <param name="nameReciever">选中时的回调函数名</param>
    public void setValues(int id, string name, bool canEquip = true,  bool selectThis=false,
        string nameReciever = "OnChoose")
    {
        // A negative id or a null name turns the entry into id -1 showing "null".
        if(id<0 || name == null)
        {
            id = -1;
            name = "null";
        }

        id_ = id;		
		LblName.text = name;
        LblNameCheck.text = name;
        recieverFunName = nameReciever;
        setCanEquip(canEquip);
		// Runs last so that a selection message carries the new id and receiver name.
		OnActivate(selectThis);
    }

    public void OnActivate(bool isActive)
    {   
		// Needs a UICheckbox on this GameObject.
		gameObject.GetComponent<UICheckbox>().isChecked = isActive;
        if (isActive)
        {
            LblName.gameObject.SetActive(false);
            LblNameCheck.gameObject.SetActive(true);

			if(eventReciever!=null)
				eventReciever.SendMessage(recieverFunName,id_,SendMessageOptions.DontRequireReceiver);                
        }
        else
        {
            LblName.gameObject.SetActive(true);
            LblNameCheck.gameObject.SetActive(false);           
        }
        
    }
    
}
