/*
 * Plays the MasterAudio sound group named by audioGroupName on each PlaySound call.
 */
using UnityEngine;

/// <summary>
/// 序点击播放音乐。
/// </summary>
public class MasterAudioPlaySound : MonoBehaviour
{

	public string audioGroupName;
	
	public void PlaySound()
	{
		MasterAudio.PlaySound(audioGroupName);
	}
}
