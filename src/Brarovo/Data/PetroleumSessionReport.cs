using System;
using System.Collections.Generic;

namespace Brarovo.Data
{
    /// <summary>
    /// A shift report as it was closed: its chief cashiers and the tank and pump readings.
    /// </summary>
    public class PetroleumSessionReport
    {
        public List<User> Users { get; set; }

        public int Number { get; set; }

        public DateTime Date { get; set; }

        /// <summary>
        /// Tanks of the report; may be null.
        /// </summary>
        public List<PetrolVessel> Vessels { get; set; }

        public List<TankFindings> TanksFindings { get; set; }

        public List<ChannelFindings> ChannelsFindings { get; set; }
    }
}
