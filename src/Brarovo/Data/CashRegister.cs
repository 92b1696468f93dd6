/*
 * A cash register, known only by its number.
 */
namespace Brarovo.Data
{
    public class CashRegister
    {
        public int Number { get; set; }
    }
}
