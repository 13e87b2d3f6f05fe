/*
 * Jumps the main camera straight to one of two stored positions, with no movement in between.
 */
using UnityEngine;

public class CameraFollow : ManagerBase<CameraFollow>
{
    public Vector3 marisaHome;
    public Vector3 aliceHome;

    public void GoToMarisaHome()
    {
        Camera.main.transform.position = marisaHome;
    }

    public void GoToAliceHome()
    {
        Camera.main.transform.position = aliceHome;
    }
}
