/*
 * Tells the user about an event in two independent ways, each switched on by its own option: a
 * balloon tip on the tray icon and a sound chosen by the icon kind. One media player is created
 * once and shared by every call.
 */
using System.IO;
using System.Windows.Forms;
using WMPLib;

using Data;

namespace Business
{
	public class NotifierLogic
	{
		/// <summary>
		/// Seconds. ShowBalloonTip takes milliseconds, so 3 becomes 3000.
		/// </summary>
		private const int _NOTIFY_TIMEOUT = 3;
		private static WindowsMediaPlayer _player;

		static NotifierLogic()
		{
			_player = new WindowsMediaPlayer();
		}

		public static void Notify(ToolTipIcon toolTipIcon, string title, string description)
		{
			if (Context.NotifyIcon != null && Options.Instance.EnableTooltipNotifier)
				Context.NotifyIcon.ShowBalloonTip(_NOTIFY_TIMEOUT * 1000,
										  title, description, toolTipIcon);
			if (Options.Instance.EnableSound)
			{
				string sound = "";
				switch (toolTipIcon)
				{
					// None falls through to the info sound.
					case ToolTipIcon.None:
					case ToolTipIcon.Info: sound = "info.wav"; break;
					case ToolTipIcon.Warning: sound = "warning.wav"; break;
					case ToolTipIcon.Error: sound = "error.wav"; break;
				}
				sound = Path.Combine(Config.SoundPath, sound);
				sound = Path.Combine(Config.ApplicationPath, sound);
				_player.URL = sound;
			}
		}
	}
}
