namespace DrateFen.CardProcess
{
    /// <summary>Sends card requests to the payment server. The card data and amount come from the Config.</summary>
    public interface ICardProcessor
    {
        /// <summary>The card brand of a card number or swipe ("VISA", "MC", "AMEX", "DISC", …), "UnKn" when not known.</summary>
        string GetCardIssuer(string cardText);

        /// <param name="isFSA">An FSA/HRA card: amount is the whole charge, prescriptionAmount the Rx part of it, healthCareAmount the health-care total.</param>
        ProcessResult ProcessCreditCard(bool isFSA, string amount, string prescriptionAmount, string healthCareAmount);

        ProcessResult ProcessDebitCard();

        ProcessResult ProcessReturnCreditCard(bool isFSA, string amount, string prescriptionAmount, string healthCareAmount);

        ProcessResult ProcessReturnDebitCard();

        ProcessResult VoidTransactions(string troutD);

        ProcessResult VoidDebitCardTransactions(string troutD);

        /// <summary>The server's transactions with this TroutD and/or card number; cardType "CreditCard" or "DebitCard".</summary>
        ProcessResult TransactionEnquiry(string card, string troutD, string cardType);

        /// <summary>Closes the server's open batch (approved, not voided, not yet settled); Result "OK", TicketNumber the batch number, AuthAmount its net amount.</summary>
        ProcessResult SettleBatch();
    }
}
