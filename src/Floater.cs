/*
 * Pushes the rigidbody upward at an offset point whenever that point is within floatHeight of
 * waterLevel or below it.
 */
using UnityEngine;

public class Floater : MonoBehaviour {
	
	public float waterLevel;
	public float floatHeight;
	public Vector3 buoyancyCentreOffset;
	public float bounceDamp;
	
	void FixedUpdate () {
		Vector3 actionPoint=transform.position+transform.TransformDirection(buoyancyCentreOffset);
		// With floatHeight 2, a point 1 above the water gives a factor of 0.5, and a point 2 above
		// gives 0, so no force is applied.
		float forceFactor=1f-((actionPoint.y-waterLevel)/floatHeight);
		
		if(forceFactor>0f)
		{
			Vector3 uplift=-Physics.gravity*(forceFactor-rigidbody.velocity.y*bounceDamp);
			rigidbody.AddForceAtPosition(uplift,actionPoint);
		}
		
	}
	
}
