// Stand-in for Spine's skeleton animation renderer: it keeps the animation's name and the skeleton's tint.
using UnityEngine;

public class Skeleton
{
	public float r = 1f, g = 1f, b = 1f;
}

public class SkeletonAnimation : MonoBehaviour
{
	public string AnimationName;
	public Skeleton skeleton = new Skeleton();
}
