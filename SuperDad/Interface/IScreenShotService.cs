/*
 * A platform service that captures the screen and returns it as bytes.
 */
namespace SuperDad.Interface
{
    public interface IScreenShotService
    {
        byte[] Capture();
    }
}
