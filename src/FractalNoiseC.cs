/// <summary>
/// Fractal noise over a PerlinC source, configured by an H parameter, a lacunarity and an octave
/// count, with an exponent table and the whole-octave count stored beside them. The second
/// constructor also takes the PerlinC instance to use.
/// </summary>
public class FractalNoiseC
{
    private PerlinC m_Noise;		// PerlinNoise provider to use

    private float[] m_Exponent;		// Time saver: table of exponents
    private int m_IntOctaves;		// Floor of the fractal noise H parameter
    private float m_Octaves;			// fractal noise H parameter

    private float m_Lacunarity;		// fractal noise lacunarity parameter

	public FractalNoiseC ( float inH, float inLacunarity, float inOctaves )
	{
	}

    public FractalNoiseC(float inH, float inLacunarity, float inOctaves, PerlinC noise)
	{
	}
}
