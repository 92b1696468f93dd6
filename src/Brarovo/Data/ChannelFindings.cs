namespace Brarovo.Data
{
    /// <summary>
    /// The counter of one fuelling point of a tank.
    /// </summary>
    public class ChannelFindings
    {
        public PetrolVessel Vessel { get; set; }

        public int FuellingPointNumber { get; set; }

        /// <summary>
        /// Счетчик ТРК (литры)
        /// </summary>
        public decimal? TotalVolume { get; set; }
    }
}
