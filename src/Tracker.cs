/*
 * An abstract base for trackers. Subclasses implement Start, which reports success as a bool, and
 * Stop. Subclasses can also call two protected helpers, each taking a trackable, the AR camera and
 * a camera-to-target pose.
 */
using System;
using UnityEngine;


public abstract class Tracker
{
    public enum Type
    {
        IMAGE_TRACKER,
        MARKER_TRACKER
    }

    // --- Inherited Interface ---    
    public abstract bool Start();
    public abstract void Stop();

    // --- Protected Member Functions ---
    protected void PositionCamera(TrackableBehaviour trackableBehaviour,
                                  Camera arCamera,
                                  QCARManagerImpl.PoseData camToTargetPose)
    {
    }

    protected void PositionTrackable(TrackableBehaviour trackableBehaviour,
                                   Camera arCamera,
                                   QCARManagerImpl.PoseData camToTargetPose)
    {
    }
}
