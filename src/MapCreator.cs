/*
 * Declares a component with no members, so it adds no behaviour to the object it sits on.
 */
using UnityEditor;
using UnityEngine;

public class MapCreator : MonoBehaviour
{
}
