/*
 * Guards against repeated taps with a lock flag kept on the implementing object.
 */
using Xamarin.Forms;

namespace SuperDad.Extensions
{
    public static class TapLockMixinExtensions
    {
        /// <summary>
        /// Returns true only when it flips an unlocked flag; later callers get false until
        /// ReleaseTapLock runs.
        /// </summary>
        public static bool AcquireTapLock(this ITapLockMixin obj)
        {
            var vars = obj.TapLockMixinVars;

            if (!vars.Locked)
            {
                vars.Locked = true;
                obj.TapLockMixinVars = vars;
                return vars.Locked;
            }

            return false;
        }

        public static void ReleaseTapLock(this ITapLockMixin obj)
        {
            // Release is unconditional, so calling it without holding the lock still clears the
            // flag.
            var vars = obj.TapLockMixinVars;
            vars.Locked = false;
            obj.TapLockMixinVars = vars;
        }
    }
}
