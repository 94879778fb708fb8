using System;
using System.Data;

namespace Esign
{
    /// <summary>Typed data set of the Non Picked Up report (table Rxv_NonPickedUp); the list's columns arrive with the merged rows.</summary>
    public class NonPickedUp : DataSet
    {
        public NonPickedUp()
        {
            DataSetName = "NonPickedUp";
            Tables.Add("Rxv_NonPickedUp");
        }
    }
}
