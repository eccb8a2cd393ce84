/*
 * Derives from QualityMonitor and declares no members of its own, so it behaves as its base does.
 */
using UnityEngine;


public class QualityMonitorSkate : QualityMonitor
{	
}
