/*
 * Carries one CameraEntity as event data; it is set once in the constructor and can only be read
 * after that.
 */
using System;

namespace Galdafen.CameraManager.Controls.Cameras
{
    public class CameraDropEventArgs:EventArgs
    {
        private CameraEntity _Camera;

        public CameraEntity Camera
        {
            get { return _Camera; }
        }
        public CameraDropEventArgs(CameraEntity came)
        {
            _Camera = came;
        }
    }
}
