/*
 * Ad media kinds for AdServe.show, reaching Java as lowercase names.
 */
namespace Renbemex.Enum
{
    public enum AdvType
    {
        Image,
        Video
    }
}
