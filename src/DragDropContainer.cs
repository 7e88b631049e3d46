using UnityEngine;

//拖拽的物体最外面包一层
public class DragDropContainer : MonoBehaviour
{

}
