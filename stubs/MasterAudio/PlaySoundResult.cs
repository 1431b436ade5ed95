// Stand-in for Master Audio's PlaySoundResult (namespace DarkTonic.MasterAudio): what MasterAudio.PlaySound returns.
namespace DarkTonic.MasterAudio
{
    public class PlaySoundResult
    {
        public bool SoundPlayed;
        public bool SoundScheduled;
    }
}
