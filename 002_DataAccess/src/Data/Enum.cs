/*
 * Declares the event-handler delegate and the small enums shared across the data layer.
 */
using System;

namespace Data
{
    /// <summary>
    /// Takes only the event arguments and no sender.
    /// </summary>
    public delegate void UsbStateChangedEventHandler(UsbStateChangedEventArgs e);
    [Serializable]
    public enum ApplicationStateEnum
    {
        Idle,
        Recording,
        Playing,
        Pause,
        Running
    }
    public enum FirstRunActionEnum
    {
        None,
        BuyNow,
        EnterLicense
    }
    public enum UsbStateChange
    {
        Added,
        Removed
    }

    public enum SynchronizationStatus
    {
        Sleeping,
        Synchronizing,
        Paused,
        Resumed,
        NotSet,
        Killed
    }

    /// <summary>
    /// Picks the kind of message an Event holds; backup failures use Error.
    /// </summary>
    public enum EventType
    {
        Error,
        Info
    }
    /// <summary>
    /// A three-state flag whose first member, NotSet, is the default value 0, so an unassigned
    /// value means "not chosen" rather than false.
    /// </summary>
    public enum NullableBool
    {
        NotSet,
        False,
        True
    }
}
