/*
 * Any collider leaving this trigger calls BoundariesExceededLR on Ball_Movement.
 */
using UnityEngine;

public class ResetBoundary : MonoBehaviour
{
    public Ball_Movement bm;
    
    void OnTriggerExit(Collider other)
    {
        bm.BoundariesExceededLR();
    }
}
