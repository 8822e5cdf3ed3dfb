/*
 * Subscribes to ChaControll's idle, run and fire events at wake. On each event it sets one of
 * three Animator bools true and the other two false.
 */
using UnityEngine;

public class ChaAnimControll : MonoBehaviour
{
    void Awake()
    {
        ChaControll.Instance.AnimIsdle += AnimIdle;
        ChaControll.Instance.AnimRun += AnimRun;
        ChaControll.Instance.AnimFire += AnimFire;
    }

    Animator _anim;

    void Start()
    {
        _anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Each handler writes all three bools, so only one state flag is on at any time.
    /// </summary>
    void AnimIdle()
    {
        _anim.SetBool("isdle", true);
        _anim.SetBool("isRun", false);
        _anim.SetBool("isFire", false);
    }

    void AnimRun()
    {
        _anim.SetBool("isdle", false);
        _anim.SetBool("isRun", true);
        _anim.SetBool("isFire", false);
    }

    void AnimFire()
    {
        _anim.SetBool("isdle", false);
        _anim.SetBool("isRun", false);
        _anim.SetBool("isFire", true);
    }

}
