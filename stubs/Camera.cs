// Stand-in for the cameras that the module reaches through OpenCV's VideoCapture: none is reachable here, so frames are drawn by code.
using System.Threading;

internal class Camera {
    // How many cameras are attached: index 0 is the RGB camera, index 1 the IR camera. Only a test lowers it.
    internal static int AttachedCount = 2;
    // A covered lens makes every frame flat. Only a test sets it.
    internal static bool LensCovered;
    private int frameNumber;
    private bool released;
    internal static Camera Open(int index) {
        return ((index >= 0) && (index < AttachedCount)) ? new Camera() : null;
    }
    // A 64 x 48 grey frame at about 30 frames a second: a gradient that moves with the frame number.
    internal byte[] Read() {
        if (released)
        {
            return null;
        }
        Thread.Sleep(33);
        byte[] frame = new byte[64 * 48];
        for (int y = 0; y < 48; y++)
        {
            for (int x = 0; x < 64; x++)
            {
                frame[y * 64 + x] = LensCovered ? (byte)16 : (byte)(x * 2 + y + frameNumber * 4);
            }
        }
        frameNumber++;
        return frame;
    }
    internal void Release() {
        released = true;
    }
}
