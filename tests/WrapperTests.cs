/*
 * Drives each master wrapper through the calls a screen makes, against a live database, and checks
 * what comes back. Each round tags its rows with a seed taken from the clock, so rows from earlier
 * runs can't be mistaken for this run's. The lookup test also removes its records afterwards. A
 * last test checks how a database failure is reported.
 */
using System;
using System.Data;
using Bralerio.AppServices.MediatorLayer.VMGold.MF;
using Bralerio.Shared;
using Npgsql;
using Xunit;

namespace Bralerio.AppServices.Tests
{
    /// <summary>
    /// Each job through the wrappers, as a screen calls them, against the database that start-db.sh
    /// makes.
    /// </summary>
    public class WrapperTests
    {
        #region Helpers
        /// <summary>
        /// Fills every column but the key with a value of its type, unique to this call.
        /// </summary>
        private static void Fill(DataRow row, string keyColumn, int seed)
        {
            // For a seed of 1234 this gives strings "T1234", dates 139 days past the base (1234 %
            // 365), and decimals 58.5 ((1234 % 1000) / 4).
            foreach (DataColumn column in row.Table.Columns)
            {
                // The key is skipped so a blank row keeps its empty key and is saved as an insert.
                if (column.ColumnName == keyColumn)
                    continue;
                if (column.DataType == typeof(string))
                    row[column] = "T" + seed;
                else if (column.DataType == typeof(DateTime))
                    row[column] = new DateTime(2026, 1, 1).AddDays(seed % 365);
                else
                    row[column] = (decimal)(seed % 1000) / 4;
            }
        }

        private static void AssertSameValues(DataRow expected, DataRow actual)
        {
            // Columns are matched by name, so the two rows may belong to different tables, as a
            // refetched row does.
            foreach (DataColumn column in expected.Table.Columns)
                Assert.Equal(expected[column], actual[column.ColumnName]);
        }

        private static bool HasKey(DataTable table, string keyColumn, Object key)
        {
            foreach (DataRow row in table.Rows)
                if (row[keyColumn].Equals(key))
                    return true;
            return false;
        }
        #endregion

        #region Tests
        [Theory]
        [InlineData(typeof(BonusML), "bonus_id", "")]
        [InlineData(typeof(BrokerageML), "brok_comm_id", "broker_code")]
        [InlineData(typeof(DividendML), "dividend_id", "record_date")]
        [InlineData(typeof(FundClassML), "fund_class_id", "class_name")]
        [InlineData(typeof(STPML), "stp_id", "folio_no")]
        [InlineData(typeof(SWPML), "swp_id", "")]
        public void MasterRoundStoresFetchesUpdatesAndDeletes(Type wrapperType, string keyColumn, string sortColumn)
        {
            // The wrappers are called through dynamic, so each call is bound at run time and a
            // wrapper only needs methods with these names.
            dynamic wrapper = Activator.CreateInstance(wrapperType);
            // The mask keeps the low 20 bits, so the seed is never negative and stays at most
            // 1048575.
            int seed = Environment.TickCount & 0xFFFFF;

            DataRow row = wrapper.GetMasterRow();
            // A blank row's key is still empty.
            Assert.Equal(DBNull.Value, row[keyColumn]);
            Fill(row, keyColumn, seed);
            Assert.True(wrapper.SaveMaster(row));
            Object key = row[keyColumn];
            // The key must have been filled in by the database as an int.
            Assert.IsType<int>(key);

            // The empty sort column in two cases covers ordering by the key itself.
            DataTable keys = wrapper.GetMasterKeyData(sortColumn);
            Assert.True(HasKey(keys, keyColumn, key));

            DataRow fetched = wrapper.GetMasterRow(key);
            AssertSameValues(row, fetched);

            // With seed + 1, every value changes, even at wrap points: seed % 1000 of 999 becomes
            // 0, and seed % 365 of 364 becomes 0. So the update has something to write in every
            // column.
            Fill(fetched, keyColumn, seed + 1);
            Assert.True(wrapper.SaveMaster(fetched));
            AssertSameValues(fetched, wrapper.GetMasterRow(key));

            Assert.True(wrapper.DeleteMaster(key));
            // Once the record is gone, a fetch gives null, and a second delete finds nothing and
            // reports false.
            Assert.Null(wrapper.GetMasterRow(key));
            Assert.False(wrapper.DeleteMaster(key));
        }

        [Theory]
        [InlineData(typeof(BrokerageML), "brok_comm_id", "broker_code", "effective_date")]
        [InlineData(typeof(STPML), "stp_id", "folio_no", "start_date")]
        [InlineData(typeof(SWPML), "swp_id", "folio_no", "end_date")]
        public void LookUpGivesTheRecordsThatMatchEveryParameter(Type wrapperType, string keyColumn, string column, string dateColumn)
        {
            dynamic wrapper = Activator.CreateInstance(wrapperType);
            int seed = Environment.TickCount & 0xFFFFF;
            DataRow match = wrapper.GetMasterRow();
            Fill(match, keyColumn, seed);
            wrapper.SaveMaster(match);
            DataRow other = wrapper.GetMasterRow();
            Fill(other, keyColumn, seed);
            // The other row shares every value with match except this date. It is set before any
            // date Fill can produce, so only the date parameter separates the two rows.
            other[dateColumn] = new DateTime(2025, 6, 30);
            wrapper.SaveMaster(other);
            // The finally block deletes both records even when an assertion fails, so they don't
            // linger.
            try
            {
                DBParameters parameters = new DBParameters();
                parameters.Add(column, match[column]);
                parameters.Add(dateColumn, match[dateColumn]);
                DataSet found = wrapper.GetLookUpViewData(parameters);
                Assert.Single(found.Tables);
                // Only match can satisfy both values. Its seeded string keeps it apart from rows
                // of other runs.
                Assert.Single(found.Tables[0].Rows);
                AssertSameValues(match, found.Tables[0].Rows[0]);

                // With no parameters the lookup returns every record, both new ones included.
                DataTable all = wrapper.GetLookUpViewData(new DBParameters()).Tables[0];
                Assert.True(HasKey(all, keyColumn, match[keyColumn]));
                Assert.True(HasKey(all, keyColumn, other[keyColumn]));
            }
            finally
            {
                wrapper.DeleteMaster(match[keyColumn]);
                wrapper.DeleteMaster(other[keyColumn]);
            }
        }

        [Fact]
        public void FrameworkErrorLeavesTheWrapperAsTheApplicationsException()
        {
            BonusML wrapper = new BonusML();

            // Sorting by a column the table lacks makes the database reject the query.
            Exception.Exception error = Assert.Throws<Exception.Exception>(() => wrapper.GetMasterKeyData("no_such_column"));

            PostgresException cause = Assert.IsType<PostgresException>(error.InnerException);
            // The message is a fixed text naming the wrapper method, followed directly by the
            // database's own message with no separator.
            Assert.Equal("SYSTEM EXCEPTION occured in Bralerio.AppServices.MediatorLayer.VMGold.MF.BonusML.GetMasterKeyData()"
                + cause.Message, error.Message);
        }
        #endregion
    }
}
