/*
 * On start, optionally rearranges camera depths and restarts a blur, then waits for PreseedManager
 * to exist and runs its StartSpawn coroutine to the end. _finishedSpawning turns true only after
 * that, and from then on Reset does nothing.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using System.Linq;

public class ProgressionSpawner : MonoBehaviour
{
    protected bool _finishedSpawning;

    protected virtual void Start()
    {
        if (PoolManager.startFromBeginning)
        {
            Reset();
        }
        StartCoroutine(Spawn());
    }

    public void Reset()
    {
        if (!_finishedSpawning)
        {
            StartCoroutine(ResetCameras());
        }
    }

    IEnumerator ResetCameras()
    {
        bool contains = false;
        Camera[] startCameras = Camera.allCameras;
        Camera[] startBlurCameras = EffectManager.EffectManagerInstance.blurCameras;

        // Any camera whose name contains a blur camera's name is placed 1000 above that blur
        // camera's depth.
        foreach (Camera blurCam in startBlurCameras)
        {
            foreach (Camera eachCam in Camera.allCameras)
            {
                if (eachCam.name.Contains(blurCam.name))
                {
                    contains = true;
                    eachCam.depth = blurCam.depth + 1000;
                }
            }
        }

        foreach (Camera cam in startCameras)
        {
            // A camera matching no blur camera name gets depth -2 if it has a ResolutionScaler or
            // ResolutionScaler_Inverted or is named "Main Camera", and depth 2 otherwise.
            contains = startBlurCameras.Any(blurCam => cam.name.Contains(blurCam.name));
            if (!contains)
            {
                if (cam.GetComponent<ResolutionScaler>() != null ||
                    cam.GetComponent<ResolutionScaler_Inverted>() != null ||
                    cam.name == "Main Camera")
                {
                    cam.depth = -2;
                }
                else
                    cam.depth = 2;
            }
            contains = false;
        }

        MasterObject currentMaster = null;
        foreach (Camera cam in startCameras)
        {
            // contains is always false here, so the check passes for every camera; only the first
            // camera with a MasterObject is handled.
            if (!contains)
            {
                if (currentMaster == null && cam.GetComponent<MasterObject>() != null)
                {
                    currentMaster = cam.GetComponent<MasterObject>();
                    currentMaster.validResize = false;
                    // validResize is cleared one frame before StartupBlur runs.
                    yield return null;
                    currentMaster.StartupBlur();
                }
            }
            contains = false;
        }
    }

    IEnumerator Spawn()
    {
        PreseedManager preseedManager = PreseedManager.Instance;
        // Polls once per frame until the singleton exists.
        while (preseedManager == null)
        {
            yield return null;
            preseedManager = PreseedManager.Instance;
        }

        if (preseedManager != null)
        {
            yield return StartCoroutine(preseedManager.StartSpawn());
        }

        _finishedSpawning = true;
    }
}
