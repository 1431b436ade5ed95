using CnControls;
using UnityEngine;

/// <summary>
/// Drives the dinosaur from the "VerticalAni" and "HorizontalAni" axes while it can be controlled:
/// the blend tree gets speed and direction, the CharacterController turns and moves it. Once lured by
/// food (eatFoodState), it no longer obeys them.
/// </summary>
public class DinosaursContral : MonoBehaviour
{
    [SerializeField]
    bool contral = true;
    /// <summary>Counts the writes of canContral, so a timed lock can tell whether another has taken the controls since.</summary>
    public int contralChanges;
    public bool canContral { get { return contral; } set { contral = value; contralChanges++; } }
    public bool eatFoodState;
    public Animator animator;
    public CharacterController cc;
    public float rotSpeed = 35;
    public float speed = 20;
    public float speedScale = 1.5f;

    void Update()
    {
        if (!canContral || eatFoodState)
        {
            return;
        }
        float vertical = CnInputManager.GetAxis("VerticalAni");
        float horizontal = CnInputManager.GetAxis("HorizontalAni");
        animator.SetFloat("direction", horizontal, 0.1f, Time.deltaTime);
        animator.SetFloat("speed", vertical, 0.1f, Time.deltaTime);
        // A dead zone of 0.1 for turning; forward speed steps up by speedScale: 20, 30, 45.
        if (Mathf.Abs(horizontal) > 0.1f)
        {
            transform.Rotate(Vector3.up, rotSpeed * Time.deltaTime * horizontal);
        }
        if (vertical > 0.2f)
        {
            cc.SimpleMove(transform.forward * speed * (vertical >= 1f ? speedScale * speedScale : vertical >= 0.6f ? speedScale : 1f));
        }
        else if (vertical < 0)
        {
            cc.SimpleMove(transform.forward * -speed);
        }
    }

    /// <summary>Sets the blend tree back to standing still.</summary>
    public void setZero()
    {
        animator.SetFloat("speed", 0);
        animator.SetFloat("direction", 0);
    }
}
