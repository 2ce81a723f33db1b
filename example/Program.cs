/*
 * Runs one brokerage commission record through its whole life via BrokerageML and prints each
 * result. A blank row is filled and saved as a new record, listed by key, fetched, changed and
 * saved again, found by a two-value lookup, and deleted. The key that the first save writes into
 * the row ties every later step to the same record, so the steps must run in this order.
 */
using System;
using System.Data;
using Bralerio.AppServices.MediatorLayer.VMGold.MF;
using Bralerio.Shared;

namespace Bralerio.AppServices.Example
{
    /// <summary>
    /// Plays a screen's part once: a brokerage commission master's round through BrokerageML, and a
    /// lookup with DBParameters, printing what came back.
    /// </summary>
    public class Program
    {
        #region Class Method
        public static void Main()
        {
            BrokerageML brokerageML = new BrokerageML();

            // The blank row has the table's columns and an empty key, and the empty key is what
            // makes the next save an insert.
            DataRow brokerageRow = brokerageML.GetMasterRow();
            brokerageRow["scheme_code"] = "EQ-GROWTH";
            brokerageRow["broker_code"] = "BRK-001";
            brokerageRow["commission_pct"] = 1.25m;
            brokerageRow["effective_date"] = new DateTime(2026, 4, 1);
            Console.WriteLine("Saved new record: " + brokerageML.SaveMaster(brokerageRow));
            // This is read after the save because the save puts the database's new key into this
            // same row.
            Object brokCommID = brokerageRow["brok_comm_id"];
            Console.WriteLine("New key: " + brokCommID);

            Console.Write("Keys by broker_code:");
            foreach (DataRow key in brokerageML.GetMasterKeyData("broker_code").Rows)
                Console.Write(" " + key["brok_comm_id"]);
            Console.WriteLine();

            DataRow fetched = brokerageML.GetMasterRow(brokCommID);
            Print("Fetched", fetched);
            fetched["commission_pct"] = 1.5m;
            Console.WriteLine("Saved change: " + brokerageML.SaveMaster(fetched));
            Print("Fetched again", brokerageML.GetMasterRow(brokCommID));

            DBParameters parameters = new DBParameters();
            parameters.Add("scheme_code", "EQ-GROWTH");
            parameters.Add("commission_pct", 1.5m);
            // Every parameter must match. The change above set commission_pct to 1.5, so the new
            // record is among the rows printed, along with any other stored record that has both
            // values.
            foreach (DataRow found in brokerageML.GetLookUpViewData(parameters).Tables[0].Rows)
                Print("Lookup scheme_code=EQ-GROWTH, commission_pct=1.5", found);

            // Deletion comes last because every step above uses this key.
            Console.WriteLine("Deleted: " + brokerageML.DeleteMaster(brokCommID));
        }
        #endregion

        #region Private Method
        private static void Print(string title, DataRow row)
        {
            Console.Write(title + ":");
            foreach (DataColumn column in row.Table.Columns)
                Console.Write(" " + column.ColumnName + "=" + row[column]);
            Console.WriteLine();
        }
        #endregion
    }
}
