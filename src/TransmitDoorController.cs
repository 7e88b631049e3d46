/*
 * Creates and removes teleport-door effects keyed by serial number. CreateEffectObject builds a
 * host object at the ground point of the given map position, attaches a name billboard, and starts
 * an asynchronous effect load. OnResloaded places the loaded effect under the host and records it
 * in the shared static dictionary by serial. DestroyEffectObject looks the effect up and destroys
 * its host, so a door whose load has not finished is not yet in the dictionary and is not found.
 */
using UnityEngine;
using System.Collections.Generic;

public class TransmitDoorController : MonoBehaviour
{
    GameObject project_;
    int Sn_;
    static Dictionary<int, GameObject> TransmitDoorDic = new Dictionary<int, GameObject>();

    public static void CreateEffectObject(float x, float y, int sn, int refId)
    {
        GameObject obj = new GameObject("TransmitDoorEffect");
        TransmitDoorController ctrl = obj.AddComponent<TransmitDoorController>();
        // The y argument becomes world z; the ground-adjusted point is then raised 0.01 units.
        Vector3 pos = XYClientCommon.AdjustToGround(new Vector3(x, 0.0f, y));
        pos.y += 0.01f;
        ctrl.transform.position = pos;
        ctrl.Sn_ = sn;
        ctrl.loadRes(obj);
        obj.layer = 20;

        // 添加传送门Name文字
        GameObject billboard = Object.Instantiate(Resources.Load("UI/UIPrefab/BillboardName")) as GameObject;
        BillbordName billboardCtrl = billboard.GetComponent<BillbordName>();
        if (billboardCtrl != null)
        {
            billboardCtrl.transform.parent = obj.transform;
            billboardCtrl.transform.localPosition = new Vector3(0f, 2.0f, 0f);
            billboardCtrl.transform.localEulerAngles = Vector3.zero;
            // 0.003125 × 4.4 gives 0.01375 on each axis.
            billboardCtrl.transform.localScale = Vector3.one*0.003125f*4.4f;

            MapObjectReference mapObjReference = Global.mapobj_r_mgr.GetReference(refId);
            if (mapObjReference != null)
            {
                billboardCtrl.Name.text = mapObjReference.Name;
            }
        }                
    }


    public static void DestroyEffectObject(int sn)
    {
        GameObject obj = null;
        if ( TransmitDoorDic.TryGetValue(sn, out obj) )
        {
            // Destroys the host, the effect's parent, which takes the effect and the billboard
            // with it.
            Object.Destroy(obj.transform.parent.gameObject);
            obj = null;
            TransmitDoorDic.Remove(sn);
        }
    }


    void loadRes(GameObject go)
    { 
        XYSingleAssetLoader.AsyncLoad( "res/effect/go_csz.go", OnResloaded, go,false);
    }

    void OnResloaded(object context, Object res)
    {
        if (res != null && (context as GameObject) != null)
        {
            project_ = res as GameObject;
            Vector3 pos = this.transform.position;
            pos.y += 0.2f;
            project_.transform.position = pos;
            project_.transform.parent = (context as GameObject).transform;       
            XYClientCommon.ChangeLayer(project_, 20, true);

            // The indexer overwrites any earlier door with the same serial instead of throwing, as
            // Add would.
            TransmitDoorDic[Sn_] = project_;
        }
        else
        {
            Debug.Log("loadSelectEffectError");
        }
    }   
}
