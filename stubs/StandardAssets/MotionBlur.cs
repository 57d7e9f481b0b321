// Stand-in for the MotionBlur image effect of Unity's Standard Assets: it holds its switch and
// amount; there is no renderer here to blur.
using UnityEngine;

public class MotionBlur : MonoBehaviour
{
	public float blurAmount = 0.8f;
}
