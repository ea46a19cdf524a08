/*
 * An empty script component that adds no behaviour to objects.
 */
using UnityEngine;

public class SpritesheetAnimation : MonoBehaviour
{
}
