namespace Brarovo.Data
{
    /// <summary>
    /// Readings of one tank; levels are in metres, volumes in litres.
    /// </summary>
    public class TankFindings
    {
        public PetrolVessel Vessel { get; set; }

        public decimal? Level { get; set; }

        public decimal? WaterLevel { get; set; }

        public decimal? Density { get; set; }

        public decimal? Volume { get; set; }

        public decimal? Weight { get; set; }

        public decimal? Temperature { get; set; }

        public decimal? PetrolPrice { get; set; }
    }
}
