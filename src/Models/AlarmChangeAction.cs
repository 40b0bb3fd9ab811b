/*
 * Three kinds of change that an alarm notification can report, in declared order.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Ixdalin.Alarms.Client.Models
{
    public enum AlarmChangeAction
    {
        Added,
        Updated,
        Removed
    }
}
