/*
 * Names a serializable string-to-object dictionary type without adding any members.
 */
namespace LandeRex.Helper
{
    public class ParameterList : GHSoft.Collections.SerializableDictionary<string, object>
    {
    }
}
