/*
 * Every second, starting two seconds after Start, picks one of four idle animations at random and
 * cross-fades to it over half a second.
 */
using UnityEngine;
using System;

public class DinosaurAnimation : MonoBehaviour
{

    public Animator animator;
    public string preAnimationName = "idle_01";

    // Use this for initialization
    void Start()
    {
        InvokeRepeating("playRandomAnimation",2,1);
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Plaies the random animation.
    /// </summary>
    public void playRandomAnimation()
    {
        // The int overload of Random.Range excludes its maximum, so this yields 1 to 4, one value
        // for each case.
        int idleChoice = UnityEngine.Random.Range(1, 5);
        // The layer 0 state is checked so that an animation already playing isn't restarted by a
        // cross-fade to itself.
        AnimatorStateInfo stateInfo= animator.GetCurrentAnimatorStateInfo(0);
        switch (idleChoice)
        {
            case 1:
                if(!stateInfo.IsName("idle_01"))
                animator.CrossFade("idle_01", 0.5f);
                break;
            case 2:
                if (!stateInfo.IsName("idle_02"))
                    animator.CrossFade("idle_02", 0.5f);
                break;
            case 3:
                if (!stateInfo.IsName("idle_03"))
                    animator.CrossFade("idle_03", 0.5f);
                break;
            case 4:
                if (!stateInfo.IsName("idle_eat"))
                    animator.CrossFade("idle_eat", 0.5f);
                break;
        }
    }
}
