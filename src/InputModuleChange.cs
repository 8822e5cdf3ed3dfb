/*
 * Declares a component whose Awake does nothing, so adding it has no runtime effect.
 */
using UnityEngine;

public class InputModuleChange : MonoBehaviour
{

    void Awake()
    {

    }


}
