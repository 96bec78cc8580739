/*
 * Moves the player with the input axes, or drags it with the mouse.
 */
using UnityEngine;

public class PlayerMovement : MonoBehaviour
{
    public float speed = 10f;
    float hoz;
    float ver;
    Rigidbody2D rig;
    bool isPress;

    void Start()
    {
        rig = GetComponent<Rigidbody2D>();
    }

    void Update()
    {
        hoz = Input.GetAxis("Horizontal");
        ver = Input.GetAxis("Vertical");
        Vector2 move = new Vector2(hoz, ver);
        // Normalizing gives every nonzero input full speed, so (1, 1) moves at 10 and not about
        // 14.
        rig.velocity = move.normalized * speed;
        // While dragging, the body is kinematic and snaps to the cursor's world point each frame.
        if (isPress)  { rig.position = Camera.main.ScreenToWorldPoint(Input.mousePosition); }
    }
    public void OnMouseDown()
    {
        rig.isKinematic = true;

        isPress = true;
    }
    public void OnMouseUp()
    {
        rig.isKinematic = false;

        isPress = false;
    }
}
