using UnityEngine;

public class Rotate : MonoBehaviour
{
    public float speed = 360f;

    // Bullet.OnStart calls this at every launch: each spin starts upright.
    public void Start()
    {
        transform.rotation = Quaternion.identity;
    }

    void Update()
    {
        transform.localEulerAngles = new Vector3(0f, 0f, transform.localEulerAngles.z + speed * Time.deltaTime);
    }
}
