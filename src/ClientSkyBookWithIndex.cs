/// <summary>
/// A sky book and its slot. A struct: MainPlayer fills its slot arrays element by element
/// (SkyBook[i].index = i) without creating them.
/// </summary>
public struct ClientSkyBookWithIndex
{
    public ClientSkyBook skybook;
    public int index;
}
