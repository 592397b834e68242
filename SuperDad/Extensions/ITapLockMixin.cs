namespace SuperDad.Extensions
{
    /// <summary>
    /// A type that keeps a tap lock, taken and released through TapLockMixinExtensions.
    /// </summary>
    public interface ITapLockMixin
    {
        TapLockMixinVars TapLockMixinVars { get; set; }
    }

    public struct TapLockMixinVars
    {
        public bool Locked;
    }
}
