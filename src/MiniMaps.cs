/*
 * Maps world positions onto a minimap rect centred on a target. LateUpdate refreshes the target's
 * rotated axes, transformPosition projects the x–z offset onto those axes and scales it by
 * zoomlevel, and movementInside clamps the result to the rect.
 */
using UnityEngine;

public class MiniMaps : MonoBehaviour {

    public Transform target;
    public float zoomlevel = 10;

    private Vector2 Xrotation = Vector2.right;
    private Vector2 yrotation = Vector2.up;

    public Vector2 transformPosition(Vector3 position)
    {
        Vector3 v3Temp = (position - target.position);
        // With an unrotated target and zoomlevel 10, an offset of (2,0,3) gives (20,30).
        Vector2 v2Temp = (v3Temp.x * Xrotation) + (v3Temp.z * yrotation);

        v2Temp *= zoomlevel;
        return v2Temp;
    }

    public Vector2 movementInside(Vector2 point)
    {
        Rect rect = GetComponent<RectTransform>().rect;
        point = Vector2.Max(point, rect.min);
        point = Vector2.Min(point, rect.max);
        return point;
    }





    private void LateUpdate()
    {
        Xrotation = new Vector2(target.right.x, -target.right.z);
        yrotation = new Vector2(-target.forward.x, target.forward.z);
    }

    public Vector3 transformRotation(Vector3 rotation)
    {
        Vector3 o = new Vector3(0, 0, target.eulerAngles.y - rotation.y);

        return o;
    }

}
