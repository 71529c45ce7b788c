// Stand-in for the audio kit's AudioController. Sound is a device: nothing is played here.
public static class AudioController
{
	public static void Play(string audioID)
	{
	}
}
