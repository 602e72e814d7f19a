/*
 * Declares a single-method contract through which implementers receive a GenerateSQL.Option
 * update.
 */
namespace IxreZa.SQL
{
    public interface iSQL
    {
        void UpdateOption(GenerateSQL.Option option);
    }
}
