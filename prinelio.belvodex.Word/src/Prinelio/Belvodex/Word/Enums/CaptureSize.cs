/*
 * Three capture resolutions, numbered 1 to 3, from SD up to FullHD.
 */
namespace Prinelio.Belvodex.Word.Enums
{
    public enum CaptureSize
    {
        SD = 1,
        HDready = 2,
        FullHD = 3
    }
}
