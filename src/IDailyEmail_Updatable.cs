/*
 * Declares an empty interface with no members for types to implement.
 */
using System.Windows.Forms;
using Daily_Email.Properties;

namespace Daily_Email
{
    interface IDailyEmail_Updatable
    {
    }
}
