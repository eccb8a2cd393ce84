// Stand-in for the QCAR augmented-reality SDK's manager, for its PoseData type: a tracked pose.
using UnityEngine;

public class QCARManagerImpl
{
	public struct PoseData
	{
		public Vector3 position;
		public Quaternion orientation;
	}
}
