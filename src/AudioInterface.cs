/// <summary>
/// The player's volume settings (0..1), set by the music and sound-effect sliders and applied to the audio managers.
/// </summary>
public class AudioInterface
{
	public static AudioInterface mInstance = new AudioInterface();

	public float mMusicPercent = 1f;
	public float mSoundPercent = 1f;

	public void UpdateMusicVolume()
	{
		MusicManager.MaxVolume = mMusicPercent;
		if (SoundEventManager.GetInstance() != null)
			SoundEventManager.GetInstance().SetMusicVolume(mMusicPercent);
	}

	public void UpdateSFXVolume()
	{
		SoundManager.SetSFXVolume(mSoundPercent);
		if (SoundEventManager.GetInstance() != null)
			SoundEventManager.GetInstance().SetSFXVolume(mSoundPercent);
	}
}
