using UnityEngine;

public class BillbordName : MonoBehaviour {

    public UILabel Name;
    private Transform tf;
    private Vector3 rotate = new Vector3(30, 0, 0);

    // Use this for initialization
    void Start () {
        tf = transform;
        // A fixed world rotation is reapplied every frame, so the name keeps the same tilt
        // whatever its parent does.
        tf.eulerAngles = rotate;
	}
	
	// Update is called once per frame
	void Update () {
        tf.eulerAngles = rotate;
	}
}
