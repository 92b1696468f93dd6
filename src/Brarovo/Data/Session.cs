using System;
using Brarovo.Framework.Data;

namespace Brarovo.Data
{
    /// <summary>
    /// A cash session of the shift.
    /// </summary>
    public class Session : Entity
    {
        public int Number { get; set; }

        public int CashNumber { get; set; }

        public DateTime? OpenDate { get; set; }

        public User Manager { get; set; }
    }
}
