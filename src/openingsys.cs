/*
 * Runs this object's Animator and anni at 1.5x speed while the left mouse button is held, and
 * returns both to normal speed on release.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class openingsys : MonoBehaviour
{
    Animator animator;
    public Animator anni;

    void Start()
    {
        animator = GetComponent<Animator>();
    }

    void Update()
    {
        //左クリック
        if( Input.GetMouseButton( 0 ) )
        {
            animator.speed = 1.5f;
            anni.speed = 1.5f;
        }
        else
        {
            animator.speed = 1f;
            anni.speed = 1f;
        }

    }
}
