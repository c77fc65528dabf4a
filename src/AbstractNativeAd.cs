/*
 * Declares an empty abstract Unity component base with no members of its own.
 */
using UnityEngine;

public abstract class AbstractNativeAd : MonoBehaviour
{
}
