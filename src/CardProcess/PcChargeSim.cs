using System.Collections.Generic;

namespace DrateFen.CardProcess
{
    /// <summary>
    /// The PC-Charge processor for a card read by the SIM pad: the screen only holds the masked
    /// number, so the card number, expiry and name are taken from the pad (UPED). Its results
    /// carry DLLType "Sim", so the caller offers to swipe again.
    /// </summary>
    public class PcChargeSim : PcChargeProcessor
    {
        public SIM.Charge UPED { get; set; }

        public PcChargeSim(Config config)
            : base(config)
        {
        }

        protected override string DLLType
        {
            get { return "Sim"; }
        }

        /// <summary>The pad reads and checks the card itself; its number may come masked.</summary>
        protected override ProcessResult ReadCard(Dictionary<string, string> request)
        {
            if (UPED == null)
                return Invalid("Card Device is not connected..!!", "card");
            string card = (UPED.GetCard ?? "").Trim();
            if (UPED.ErrorCode != 0 || card == "")
                return Invalid("Card could not be read from the Card Device"
                    + (UPED.ErrorDescription == "" ? "" : ": " + UPED.ErrorDescription) + "..!!", "card");
            if ((config.CardHolderName ?? "") == "")
                config.CardHolderName = (UPED.GetMember ?? "").Replace("/", " ").Trim();
            request["entry"] = "pad";
            request["card"] = card;
            request["exp"] = (UPED.GetExpDate ?? "").Trim();
            request["track"] = config.TrackData ?? "";
            return null;
        }
    }
}
