using UnityEngine;

public class CharacterPhysicsController : MonoBehaviour
{
    public float gravity = -9.81f;
    public LayerMask layerGround;

    private Vector2 velocity;
    private CharacterState state = CharacterState.Idle;

    public int GetState()
    {
        return (int)state;
    }

    public void AddForce(Vector2 force)
    {
        velocity += force;
        state = CharacterState.Jump;
    }

    void FixedUpdate()
    {
        // An idle body gets no gravity and never moves; it starts idle, so it falls only after
        // AddForce.
        if (state == CharacterState.Idle) return;

        velocity.y += gravity * Time.fixedDeltaTime;
        Vector2 move = velocity * Time.fixedDeltaTime;
        if (velocity.y < 0)
        {
            // Falling onto the ground stops the character there.
            RaycastHit2D hit = Physics2D.Raycast(transform.position, Vector2.down, -move.y, layerGround);
            if (hit)
            {
                // Lands exactly on the hit point; the step's sideways move still applies.
                transform.position = new Vector3(transform.position.x + move.x, hit.point.y, transform.position.z);
                velocity = new Vector2(0f, 0f);
                state = CharacterState.Idle;
                return;
            }
        }
        transform.Translate(move, Space.World);
    }
}
