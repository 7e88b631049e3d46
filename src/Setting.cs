/*
 * Keeps graphics and audio settings in static fields, loads them from a JSON file under the
 * persistent data path, applies quality to the camera and fog on each scene, and writes them back
 * at login.
 */
using UnityEngine;

public class Setting
{
    public  const int	QualityLevelLow = 0; //低
    public  const int	QualityLevelMiddle = 1;//中
    public  const int	QualityLevelHigh = 2;//高

    /// <summary>
    /// Role limits returned by GetMaxActiveRole, one per quality level.
    /// </summary>
    public const int	Low		= 1;
	public const int	Middle	= 15;
	public const int	High	= 30;

	public static float Volume = 0.5f;

	public static bool	Pause = false;

	public static float SoundVolume = 0.5f;  //音效大小

	public static int QualityLevel = QualityLevelMiddle; //画质

    public static bool SoundPause = false; //静音

    public static bool HideAllPlayer = false;//屏蔽其他玩家
	
    private static ClientSetting clientsetting;
	public static void LoadSetting()//载入渲染游戏数据
	{
        object FileContent = LoadtextInMobile.JsonReader<ClientSetting>(Application.persistentDataPath + "//Setting.txt");    
        // When the reader returns null, the defaults above stay in place.
        if (null == FileContent)
        {
            return;
        }
        clientsetting = FileContent as ClientSetting;


		Pause = clientsetting.Pause;
		// Volumes are stored as strings and parsed back here, matching the ToString calls in
		// SaveLoginDate.
		Volume = float.Parse (clientsetting.Volume);
		QualityLevel = clientsetting.QualityLevel;
        SoundPause = clientsetting.SoundPause;
		SoundVolume = float.Parse (clientsetting.SoundVolume);
        HideAllPlayer = clientsetting.HideAllPlayer;
    }
    public static void DoGameSetting()//每次开场景计算数据
    {
        if (QualityLevel == Setting.QualityLevelLow)
        {
            // Low quality replaces the main camera's culling mask with a fixed value; other levels
            // leave it untouched.
            if (Camera.mainCamera)
            {
                Camera.mainCamera.cullingMask = -34817;
            }
        }
        if (QualityLevel == Setting.QualityLevelHigh)
        {
            // Fog is on only at high quality.
            RenderSettings.fog = true;
        }
        else
        {
            RenderSettings.fog = false;
        }
    }

    public static void Clear()
    {
        clientsetting = null;

    }

    public static void SaveLoginDate()//login时保存
    {
        // After Clear or a null load a fresh object is created, so a save always writes all six
        // fields.
        if (clientsetting == null)
        {
            clientsetting = new ClientSetting();
        }

        clientsetting.Pause = Pause;

        clientsetting.Volume = Volume.ToString();

        clientsetting.QualityLevel = QualityLevel;

        clientsetting.SoundPause = SoundPause;

        clientsetting.SoundVolume = SoundVolume.ToString();

        clientsetting.HideAllPlayer = HideAllPlayer;
        LoadtextInMobile.JsonWriter(Application.persistentDataPath + "//Setting.txt", clientsetting);
    }



     public static int GetMaxActiveRole()
     {
         // Low gives 1, middle gives 15, and any other level gives 30.
         if (Setting.QualityLevel == Setting.QualityLevelLow)
             return Low;
         if (Setting.QualityLevel == Setting.QualityLevelMiddle)
             return Middle;
         else
             return High;
     }
}
