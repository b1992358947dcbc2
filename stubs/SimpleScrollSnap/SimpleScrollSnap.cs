/*
 * Stand-in for the scroll-snap UI package whose namespace some scripts import; they call none of
 * its members, so it holds one empty component.
 */
using UnityEngine;

namespace DanielLochner.Assets.SimpleScrollSnap
{
    public class SimpleScrollSnap : MonoBehaviour
    {
    }
}
