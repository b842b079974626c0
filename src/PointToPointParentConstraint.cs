using UnityEngine;

// Adds extra functionality to MultiParentConstraint to let it function like PointConstraint can be called from this class.
// This demands that all effected objects sits on the same transform hierarchy level.
[ExecuteInEditMode]
public class PointToPointParentConstraint : MultiParentConstraint
{
	public float point;	// The point marks the affected object index and relative position between it and its successor
	
	void ApplyWeights()
	{
		// Keeps the index within the driver array.
		point = Mathf.Clamp(point, 0, drivers.Length-1);
		
		// For example, point 1.25 gives driver 1 weight 0.75 and driver 2 weight 0.25, and every
		// other driver 0.
		float lerp = point-((int)point);
		
		for(int i=0; i<drivers.Length; i++)
		{
			if(i == (int)point)
			{
				drivers[i].weight = 1-lerp;
				continue;
			}
			
			if(i-1 == (int)point)
			{
				drivers[i].weight = lerp;
				continue;
			}
			
			drivers[i].weight = 0;
		}
	}
	
	protected override void Update ()
	{
		if(useFixedUpdate)
		{
			return;
		}
		
		// Weights are rebuilt every frame, so the normalization from Awake is overwritten.
		ApplyWeights();
		base.Update();
	}
	
	protected override void FixedUpdate ()
	{
		if(!useFixedUpdate)
		{
			return;
		}
		
		ApplyWeights();
		base.FixedUpdate();
	}
}
