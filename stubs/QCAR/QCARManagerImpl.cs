// Stand-in for the QCAR augmented-reality SDK's manager, for its PoseData type, a tracked pose, which the files only pass along.
public class QCARManagerImpl
{
	public struct PoseData
	{
	}
}
