/*
 * Empty class that declares no members or behaviour.
 */
namespace Renbemex.PayType
{
    public class Param_spec_base
    {
    }
}
