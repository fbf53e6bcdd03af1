/*
 * Declares an internal class with no state and only an empty constructor.
 */
namespace WELVINIA
{
    class Common
    {
        public Common()
        {
        }

    }
}
