using UnityEngine;
using CountryData = Proto.Country.gSprite;

public class CampMemberItem : MonoBehaviour
{
    void Start()
    {

    }
}
