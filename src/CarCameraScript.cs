using UnityEngine;

/// <summary>
/// The car camera: each LateUpdate it goes behind and above the car tagged "araba" and looks at it.
/// InGameCamera turns it on half a second after start; the bomb missions turn it off while the
/// soldier is out.
/// </summary>
public class CarCameraScript : MonoBehaviour {
    public Transform car;
    public float distance = 6f;
    public float height = 3f;

    void LateUpdate ()
    {
        if (car == null)
        {
            GameObject araba = GameObject.FindGameObjectWithTag("araba");
            if (araba == null) return;
            car = araba.transform;
        }
        transform.position = car.position - car.forward * distance + Vector3.up * height;
        transform.LookAt(car);
    }
}
