/*
 * Declares a class whose only member is an empty parameterless constructor.
 */
namespace IxreZa.CYLAVAN.Funde.SQLite
{
    public class Database
    {
        public Database()
        {

        }
    }
}
