// Stand-in for the Windows Media Player ActiveX control (the AxWMPLib/WMPLib interop of wmp.dll),
// a host program that Mono cannot embed. The control shows a black area and plays nothing: each
// media item is played through the stubs/DirectX Audio stand-in, so its duration is read from the
// file's WAV header (any other file counts as 128 kbit/s: its size / 16000 seconds) and its
// position advances with the clock. The control keeps the play state, volume and playlist, and
// raises PlayStateChange at once on play, pause, stop and at the end of the media.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.DirectX.AudioVideoPlayback;
using WMPLib;

namespace WMPLib
{
    public enum WMPPlayState
    {
        wmppsUndefined = 0,
        wmppsStopped = 1,
        wmppsPaused = 2,
        wmppsPlaying = 3,
        wmppsMediaEnded = 8
    }

    public interface IWMPMedia
    {
        double duration { get; }
        /// <summary>
        /// "mm:ss"; "00:00" until the media is opened
        /// </summary>
        string durationString { get; }
    }

    public interface IWMPPlaylist
    {
        void appendItem(IWMPMedia pIWMPMedia);
    }

    public interface IWMPControls
    {
        double currentPosition { get; set; }
        IWMPMedia currentItem { get; }
        void play();
        void pause();
        void stop();
    }

    public interface IWMPSettings
    {
        int volume { get; set; }
    }
}

namespace AxWMPLib
{
    public delegate void _WMPOCXEvents_PlayStateChangeEventHandler(object sender, _WMPOCXEvents_PlayStateChangeEvent e);

    public class _WMPOCXEvents_PlayStateChangeEvent
    {
        public int newState;

        public _WMPOCXEvents_PlayStateChangeEvent(int newState)
        {
            this.newState = newState;
        }
    }

    public class AxWindowsMediaPlayer : Control, ISupportInitialize, IWMPControls, IWMPSettings
    {
        private class Media : IWMPMedia
        {
            public readonly string Url;
            public Audio Audio;

            public Media(string url)
            {
                Url = url;
            }

            public double duration
            {
                get { return Audio == null ? 0 : Audio.Duration; }
            }

            public string durationString
            {
                get
                {
                    int s = (int)duration;
                    return (s / 60).ToString("00") + ":" + (s % 60).ToString("00");
                }
            }
        }

        private class Playlist : IWMPPlaylist
        {
            public Media Item;

            public void appendItem(IWMPMedia pIWMPMedia)
            {
                if (Item == null)
                {
                    Item = (Media)pIWMPMedia;
                }
            }
        }

        private Playlist playlist;
        private Audio opened;
        private WMPPlayState state = WMPPlayState.wmppsUndefined;
        private int vol = 50;

        public event _WMPOCXEvents_PlayStateChangeEventHandler PlayStateChange;

        public AxWindowsMediaPlayer()
        {
            BackColor = Color.Black;
        }

        public AxHost.State OcxState { get; set; }
        public bool enableContextMenu { get; set; }
        public string uiMode { get; set; }

        public IWMPSettings settings
        {
            get { return this; }
        }

        public IWMPControls Ctlcontrols
        {
            get { return this; }
        }

        public WMPPlayState playState
        {
            get { return state; }
        }

        public IWMPPlaylist currentPlaylist
        {
            get { return playlist; }
            set
            {
                Close();
                playlist = (Playlist)value;
            }
        }

        public IWMPMedia currentMedia
        {
            get { return playlist == null ? null : playlist.Item; }
        }

        public IWMPPlaylist newPlaylist(string name, string url)
        {
            return new Playlist();
        }

        public IWMPMedia newMedia(string url)
        {
            return new Media(url);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        #region IWMPSettings, IWMPControls

        int IWMPSettings.volume
        {
            get { return vol; }
            set { vol = Math.Max(0, Math.Min(100, value)); }
        }

        double IWMPControls.currentPosition
        {
            get { return opened == null ? 0 : opened.CurrentPosition; }
            set
            {
                if (opened != null)
                {
                    opened.CurrentPosition = value;
                }
            }
        }

        IWMPMedia IWMPControls.currentItem
        {
            get { return currentMedia; }
        }

        /// <summary>
        /// Opens the current item on first play; a missing file leaves the state as it is.
        /// </summary>
        void IWMPControls.play()
        {
            Media m = playlist == null ? null : playlist.Item;
            if (m == null || (m.Audio == null && !File.Exists(m.Url)))
            {
                return;
            }
            if (m.Audio == null)
            {
                m.Audio = opened = new Audio(m.Url);
                opened.Ending += (s, e) =>
                {
                    SetState(WMPPlayState.wmppsMediaEnded);
                    SetState(WMPPlayState.wmppsStopped);
                };
            }
            opened.Play();
            SetState(WMPPlayState.wmppsPlaying);
        }

        void IWMPControls.pause()
        {
            if (opened != null && state == WMPPlayState.wmppsPlaying)
            {
                opened.Pause();
                SetState(WMPPlayState.wmppsPaused);
            }
        }

        void IWMPControls.stop()
        {
            if (opened != null)
            {
                opened.Stop();
                SetState(WMPPlayState.wmppsStopped);
            }
        }

        #endregion

        private void SetState(WMPPlayState s)
        {
            state = s;
            if (PlayStateChange != null)
            {
                PlayStateChange(this, new _WMPOCXEvents_PlayStateChangeEvent((int)s));
            }
        }

        /// <summary>
        /// Releases the open file, as the control does when its playlist is replaced.
        /// </summary>
        private void Close()
        {
            if (opened != null)
            {
                opened.Dispose();
                opened = null;
            }
            state = WMPPlayState.wmppsUndefined;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Close();
            }
            base.Dispose(disposing);
        }
    }
}
