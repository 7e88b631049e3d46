/*
 * Runs a purchase popup for one store item. A caller sets storeId, price and MaxInput and then
 * activates the popup. The player types a quantity in the input field or on the keypad buttons.
 * Each frame, Update clamps that quantity and shows quantity times price as the total. buy sends
 * the purchase through MainPlayer and hides the popup.
 */
using UnityEngine;

public class BuyPropTip : MonoBehaviour {

	public UILabel nameLabel;
    public UILabel priceLabel;
    public UISprite iconSprite; 
    public UILabel desLabel;
    public UIInput input;
    public UILabel useGoldLabel;
    public UISprite moneyIcon;
    public UISprite moneyCountIcon;


    public GameObject keyBoard;

    private int _price;
    private bool isClearInput = false;

    private int goldNum;
    public int storeId;

    private int _inputNum = 1;
    private int MAX_BUY_NUM = 9999;
    private int MAX_INPUT_LENGTH = 4;
    public int max_input_;
    public int MaxInput
    {
        get { return max_input_; }
        // Caps the limit at MAX_BUY_NUM, so assigning 20000 stores 9999.
        set { 
            if( value > MAX_BUY_NUM)
            {
                value = MAX_BUY_NUM;
            }
            max_input_ = value; 
        }
    }

	// Use this for initialization
	void Start () {
        input.maxChars = 3;
        input.validator += validator;
	}
	
	// Update is called once per frame
	void Update () {
        // An empty field counts as 1 for the total. Text longer than MAX_INPUT_LENGTH, or a value
        // above MaxInput, is replaced by MaxInput; for example, 150 with MaxInput 99 becomes 99.
        if (string.Empty != input.text)
        {
            _inputNum = int.Parse(input.text);
            if (input.text.Length > MAX_INPUT_LENGTH || _inputNum > MaxInput)
            {
                _inputNum = MaxInput;
            }
            input.text = _inputNum.ToString();
        }
        else
        {
            _inputNum = 1;
        }

        goldNum = _inputNum * _price;
        if (goldNum.ToString() != useGoldLabel.text)
        {
            useGoldLabel.text = goldNum.ToString();
        }
	}

    void OnEnable()
    {
        // Marks the shown "1" as a placeholder, so the first keypad digit replaces it instead of
        // being appended to it.
        isClearInput = true;
        input.text = "1";
        keyBoard.SetActive(false);
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }

    public int price
    {
        set
        {
            _price = value;
            priceLabel.text = _price.ToString();
        }
    }

    public void buy()//购买
    {
        Debug.Log("购买 id=" + storeId + ",数量=" + _inputNum );
		// On the loot tab the quantity may not exceed the remaining stock. The prompt shows that
		// count and the popup stays open.
		if (ShopUI.tabName == "LootButton") {
			StoreReference refer = MainPlayer.Instance.GetStoreRef(storeId);
			if (refer != null && refer.current_count < _inputNum) {
				GameMessgeUI.ShowPrompt(
					string.Format(ErrorCodes.GetText(ErrorCodes.SHOP_LOOT_REMAINDER_COUNT), refer.current_count), 
					false, 0, 40, 1.5f);
				return;
			}
		}
		MainPlayer.Instance.BuyStoreItem(storeId, _inputNum); 
		
      
        this.gameObject.SetActive(false);
    }



    /// <summary>
    /// Digits pass through unchanged; any other character is returned as '\0' instead.
    /// </summary>
    private char validator(string currentText, char nextChar)
    {
        if (!char.IsNumber(nextChar))
        {
            nextChar = '\0';
        }
        return nextChar;
    }



    private void inputNum(int digit)
    {
        if (isClearInput)
        {
            isClearInput = false;
            inputC();
        }

        // A digit is appended while the text is shorter than MAX_INPUT_LENGTH or its value is
        // below MaxInput. Update then clamps any overshoot: with MaxInput 50, typing 9 and then 9
        // gives 99, which is shown as 50.
        if ( input.text.Length < MAX_INPUT_LENGTH || int.Parse(input.text) < MaxInput)
        {
            input.text += digit.ToString();
        }
        else
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.SHOP_INPUT_BUY_MAX_NUM), false, 0, 40, 1.5f);
        }
    }

    public void ShowKeyboard()
    {
        // With a limit of 1 there is nothing to type, so a prompt appears instead of the keypad.
        if (MaxInput == 1)
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.SHOP_INPUT_BUY_MAX_NUM_1), false, 0, 40, 1.5f);
        }
        else
        {
            keyBoard.SetActive(true);
        }
    }

    public void input0()
    {
        Debug.Log("input0");
        inputNum(0);
    }

    public void input1()
    {
        inputNum(1);
    }

    public void input2()
    {
        inputNum(2);
    }

    public void input3()
    {
        inputNum(3);
    }

    public void input4()
    {
        inputNum(4);
    }

    public void input5()
    {
        inputNum(5);
    }

    public void input6()
    {
        inputNum(6);
    }

    public void input7()
    {
        inputNum(7);
    }

    public void input8()
    {
        inputNum(8);
    }

    public void input9()
    {
        inputNum(9);
    }

    public void inputC()
    {
        input.text = string.Empty;
    }

    public void inputD()
    {
        if (input.text.Length > 0)
        {
            input.text = input.text.Remove(input.text.Length - 1);
        }
    }

    public void closeKeyBoard()
    {
        keyBoard.SetActive(false);
    }
}
