/*
 * Abstract Unity component that is the base for a platform layer: Awake publishes the component
 * through the static Instance, and subclasses must supply the app key, setup, login window, exit
 * and login strategy. Pay, account-switch and login hooks are virtual and do nothing by default
 * (ExitPage returns false). A shared NameValueCollection holds platform parameters: InitParamDic
 * parses a query-style string into it, the Add methods append entries, the Get methods read them
 * back, and LogOut empties it.
 */
using UnityEngine;
using System.Collections.Specialized;

abstract class GamePlatform:MonoBehaviour
{
    public static GamePlatform Instance { get; protected set; }

    public void Awake()
    {
        // Each Awake overwrites Instance, so if several platform components exist, the last one to
        // wake is the one callers reach.
        Instance = this;
    }

    public virtual void LogOut()
    {
        // Drops every stored parameter, including any token, so a later login starts with an empty
        // collection.
        param_dic.Clear();
    }

    #region//联运方sdk

    public virtual void PlayerLogin(){}

    #endregion

    #region//切换账号

    public virtual bool ExitPage()
    {
        return false;
    }

    #endregion

    #region//充值

    public virtual void PayAsyn(string order_id, int amount, int yuanbao, string server_id)
    {
    }

    /// <summary>
    /// 不要用这种方式
    /// </summary>
    /// <param name="order_id"></param>
    /// <param name="amount"></param>
    /// <param name="yuanbao"></param>
    /// <param name="server_id"></param>
    /// <param name="tokens"></param>
    public virtual void PayAsyn(string order_id, int amount, int yuanbao, string server_id, string[] tokens)
    {
    }

    #endregion

    #region//--------------------参数相关---------------------

    //CallPlatformString的参数字典
    protected System.Collections.Specialized.NameValueCollection param_dic = new System.Collections.Specialized.NameValueCollection();

    //抽象方法：
    public abstract string GetAppKey();
    public abstract void Setup();
    public abstract void ShowLoginWindow();
    public abstract void Exit();
    public abstract LoginStrategy CreateLoginStrategy(string IP, ushort port, string account, string pwd);

    /// <summary>
    /// 初始化参数字典
    /// </summary>
    /// <param name="param_str"></param>
    protected void InitParamDic(string param_str)
    {
        // Splits on '&' into name=value pairs; an empty string gives one empty entry, which is
        // then skipped.
        System.Char[] ch = new char[] { '&' };
        string[] param_arr = param_str.Split(ch);

        for (int i = 0; i < param_arr.Length; i++)
        {
            int j = param_arr[i].IndexOf("=");
            // Entries with no '=' are ignored rather than stored with an empty value.
            if (j<0)
            {
                continue;
            }
            // Only the key is lowercased; for example "Uid=42&flag" yields key "uid" with value
            // "42", and "flag" is skipped.
            string key = param_arr[i].Substring(0, j).ToLower();
            j++;
            // The value is everything after the first '=', so "a=b=c" stores "b=c", and "a="
            // stores an empty value.
            string value = param_arr[i].Substring(j, param_arr[i].Length - j);
            // The indexer replaces any existing value for the key, unlike the Add methods below.
            param_dic[key] = value;
        }
    }

    /// <summary>
    /// 增加一个参数
    /// </summary>
    /// <param name="name"></param>
    /// <param name="value"></param>
    protected void AddParamInt(string name, int value)
    {
        // Add appends rather than replaces, so a name added twice reads back as both values joined
        // by a comma.
        param_dic.Add(name, value.ToString());
    }

    /// <summary>
    /// 增加一个参数
    /// </summary>
    /// <param name="name"></param>
    /// <param name="value"></param>
    protected void AddParamString(string name, string value)
    {
        param_dic.Add(name, value);
    }

    /// <summary>
    /// 获得一个整数参数
    /// </summary>
    /// <param name="name"></param>
    public int GetParamInt(string name)
    {
        string str = param_dic[name];
        // A missing or empty parameter returns 0, the same result as a stored "0".
        if (string.IsNullOrEmpty(str))
        {
            return 0;
        }
        int value_int = 0;
        // If parsing fails, TryParse leaves value_int at 0, so "12a" or a comma-joined duplicate
        // such as "1,2" also gives 0.
        int.TryParse(param_dic[name], out value_int);
        return value_int;
    }

    /// <summary>
    /// 获得一个字符串参数
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public string GetParamString(string name)
    {
        // Returns null when no parameter has this name.
        return param_dic[name];
    }

    #endregion
}
