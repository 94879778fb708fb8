namespace DrateFen.CardProcess
{
    public static class FactoryProcessCard
    {
        /// <summary>PcChargeSim when the card was read by the SIM pad, otherwise the plain PC-Charge processor.</summary>
        public static ICardProcessor getProcessor(Config config)
        {
            if (config.IsSimForced)
                return new PcChargeSim(config);
            return new PcChargeProcessor(config);
        }
    }
}
