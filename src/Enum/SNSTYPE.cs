/*
 * Social network kinds; an SNSPlugin keeps the one it was made with.
 */
namespace Renbemex.Enum
{
    public enum SNSTYPE
    {
        FACEBOOK
    }
}
