namespace Brarovo.Data
{
    /// <summary>
    /// A sales terminal and the cash register it works with.
    /// </summary>
    public class Terminal
    {
        public CashRegister CashRegister { get; set; }
    }
}
