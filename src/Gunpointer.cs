/*
 * Each frame, points the "Bullet" object at whatever the ray through this camera's viewport centre
 * hits within 10 units. If nothing is hit, it points at the spot 100 units along the ray.
 */
using UnityEngine;

public class Gunpointer : MonoBehaviour
{
    private GameObject gun;
    private Vector3 target;
    private Ray ray;
    private RaycastHit hit;

    void Start()
    {
        // The ray is built once, so later camera moves don't change it.
        ray = camera.ViewportPointToRay(new Vector3(0.5f, 0.5f, 0));
        gun = GameObject.Find("Bullet");
    }
    void Update()
    {
        Aiming();
    }
    void Aiming()
    {
        if (Physics.Raycast(ray, out hit, 10))
        {
            target = hit.point;

        }
        else
        {
        target = ray.GetPoint(100);
}
        gun.transform.LookAt(target);
        
        }
}
