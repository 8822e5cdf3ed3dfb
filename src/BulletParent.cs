using UnityEngine;

public class BulletParent :MonoBehaviour {
    public float _moveSpeed;

	// Use this for initialization
	public virtual void Start () {
        // Every bullet is destroyed 1.2 s after Start, whatever it hits.
        GameObject.Destroy(this.gameObject, 1.2f);
    }
    public virtual void Move(){
        
    }
	// Update is called once per frame
	public virtual void Update () {
        Move();
	}
    public virtual void FixedUpdate()
    {

    }
}
