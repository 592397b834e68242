/*
 * Android-only calls that shared code reaches through the dependency service; AndroidMethods
 * implements them.
 */
namespace SuperDad.Interface
{
    public interface IAndroidMethods
    {
        void CloseApp();
    }
}
