/*
 * Keeps animator trigger names in one lazily created component that persists across scene loads,
 * and can reset all twelve of those triggers on a given Animator.
 */
using UnityEngine;

public class ParameterAnim : MonoBehaviour
{
    public string Attack = "eat";
    public string Walk = "walk";
    public string Walk2 = "walk2";
    public string Walk3 = "walk3";
    public string Hitted = "hitted";
    public string Die = "die";
    public string Die2 = "die 2";
    public string Die3 = "die 3";
    public string Die4 = "die 4";
    public string Snatch = "snatch";
    public string Snatch2 = "snatch 2";
    public string Throw = "throw";

    static ParameterAnim instance = null;
    public static ParameterAnim Instance
    {
        get
        {
            if (instance == null)
            {
                // The instance is built at runtime with AddComponent, so its strings are the
                // initializer values, not values set on any object placed in a scene.
                instance = new GameObject("ParameterAnim").AddComponent<ParameterAnim>();
                DontDestroyOnLoad(instance);
            }
            return instance;
        }
    }

    /// <summary>
    /// Clearing every trigger stops one set earlier from starting a transition later.
    /// </summary>
    public void ResetAllAnimation(Animator _anim)
    {
        _anim.ResetTrigger(Walk);
        _anim.ResetTrigger(Walk2);
        _anim.ResetTrigger(Walk3);
        _anim.ResetTrigger(Die);
        _anim.ResetTrigger(Die2);
        _anim.ResetTrigger(Die3);
        _anim.ResetTrigger(Die4);
        _anim.ResetTrigger(Attack);
        _anim.ResetTrigger(Hitted);
        _anim.ResetTrigger(Throw);
        _anim.ResetTrigger(Snatch);
        _anim.ResetTrigger(Snatch2);
    }
}
