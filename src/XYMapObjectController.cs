/*
 * Each LateUpdate turns this GameObject to face its MapObject's direction, looking the owner up by
 * GameObject until one is found.
 */
using UnityEngine;

class XYMapObjectController : MonoBehaviour
{
    Transform fastTransform_;
    MapObject owner_;

    void Start()
    {
        fastTransform_ = transform; 
    }

    void LateUpdate()
    {
        if( owner_ == null )
        {
            owner_ = MapObject.FindByGameObject( gameObject );
        }
        else
        {
            fastTransform_.forward = owner_.direction;          
        }
    }  	 	
}
