// Stand-in for WMPLib's WindowsMediaPlayer (Windows Media Player through COM), which is not
// here; there is no sound device either. Setting URL, which would start playback, only keeps it.
namespace WMPLib
{
    public class WindowsMediaPlayer
    {
        public string URL { get; set; }
    }
}
