/*
 * SmoothRandom holds one static FractalNoiseC shared by every use; it is null until something
 * assigns it.
 */
using UnityEngine;


public class SmoothRandom {
	static FractalNoiseC s_Noise;
}
