/*
 * Lets the left mouse button pick up an object hit by a camera ray within 100 units and drag it
 * across a plane through its position. The object moves so that the point first grabbed stays
 * under the cursor. The press builds the plane and offset, each held frame moves the object, and
 * release drops it.
 */
using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript : MonoBehaviour
{
    private Ray ray;
    private RaycastHit hit;
    private Transform objectToDrag;
    private Plane dragPlane;
    /// <summary>
    /// Normal of the drag plane; the Z, X and Y keys switch it, and a change applies from the next
    /// press, since the plane is built only then.
    /// </summary>
    private Vector3 dragPlaneNormal = Vector3.up;
    private Vector3 dragOffset;
    private float distanceToDragPlane;
    private bool isFirstDrag = true;
    
    public virtual void Update ()
    {
        if (Input.GetMouseButtonDown (0)) {
            ray = Camera.main.ScreenPointToRay (Input.mousePosition);
            if (Physics.Raycast (ray,out hit,100)) {
                objectToDrag = hit.transform;
                print ("hit name:" + objectToDrag.name);
                print ("hit plane:" + objectToDrag.position);
                print ("hit ray:" + ray.GetPoint (distanceToDragPlane));
                dragPlane = new Plane (dragPlaneNormal,objectToDrag.position);
                if (dragPlane.Raycast (ray,out distanceToDragPlane)) {
                    //first ray ,later plane
                    dragOffset = ray.GetPoint (distanceToDragPlane) - objectToDrag.position;
                    print ("hit offset:" + dragOffset);
                }
            }
        }
        if (Input.GetMouseButton (0)) {
            ray = Camera.main.ScreenPointToRay (Input.mousePosition);
            // Subtracting the press-time offset from the new hit point keeps the spot first
            // grabbed under the pointer.
            if (objectToDrag && dragPlane.Raycast (ray,out distanceToDragPlane)) {
                objectToDrag.position = ray.GetPoint (distanceToDragPlane) - dragOffset;
            }
        }
        if (Input.GetMouseButtonUp (0) && objectToDrag) {
            objectToDrag = null;
        }
        if (Input.GetKeyDown (KeyCode.Z)) {
            dragPlaneNormal = Vector3.forward;
        }
        if (Input.GetKeyDown (KeyCode.X)) {
            dragPlaneNormal = Vector3.right;
        }
        if (Input.GetKeyDown (KeyCode.Y)) {
            dragPlaneNormal = Vector3.up;
        }
    }
    
    public virtual void Main ()
    {
    }
}
