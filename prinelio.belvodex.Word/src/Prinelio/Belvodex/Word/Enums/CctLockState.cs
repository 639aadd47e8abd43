/*
 * Lock and unlock actions for a content control or its content, numbered 1 to 4.
 */
namespace Prinelio.Belvodex.Word.Enums
{
    public enum CctLockState
    {
        UnlockControl = 1,
        LockControl = 2,
        UnlockContent = 3,
        LockContent = 4
    }
}
