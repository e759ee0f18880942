/*
 * Places a minimap marker for a tracked transform each frame. MiniMaps, found by object name in
 * Start, converts the target's world position and yaw into map space, and the result is optionally
 * clamped to the map rect.
 */
using UnityEngine;


public class Blips : MonoBehaviour {
    public Transform target;
    public MiniMaps map;
    public RectTransform myrecttransform;
    public bool lockRotation = false;
    public bool keepinBounds = true;

    // Use this for initialization
    void Start () {

        map = GameObject.Find("Miniiimaps").GetComponent<MiniMaps>();
        
        myrecttransform = GetComponent<RectTransform>();
        

    }
	
	// Update is called once per frame
	void LateUpdate () {

        // When the target is gone, the marker removes itself instead of staying frozen on the map.
        if (target == null)
        {
            Destroy(gameObject);
            return;
        }

        Vector2 localPoint = map.transformPosition(target.position);
        
        if(keepinBounds)
            localPoint = map.movementInside(localPoint);

        if(lockRotation == false)
            myrecttransform.localEulerAngles = map.transformRotation(target.eulerAngles);

        myrecttransform.localPosition = localPoint;

    }
}
