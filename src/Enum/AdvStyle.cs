/*
 * Ad layouts that AdServe.show takes, sent to Java in lowercase.
 */
namespace Renbemex.Enum
{
    public enum AdvStyle
    {
        Banner,
        Interstitial
    }
}
