/*
 * Moves a bullet right each frame at _moveSpeed, through the base Update calling this Move
 * override.
 */
using UnityEngine;

public class BulletRight : BulletParent {

	// Use this for initialization
	public override void Start () {
        base.Start();	
	}
	public override void Move(){
        base.Move();
        this.transform.Translate(Vector3.right*Time.deltaTime*_moveSpeed);
    }
}
